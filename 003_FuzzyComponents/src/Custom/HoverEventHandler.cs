using System;

namespace Custom
{
    /// <summary>
    /// Delegate to present customized hover events
    /// </summary>
    /// <param name="sender">A sender of the event</param>
    /// <param name="e">Customized hover arguments</param>
    public delegate void HoverEventHandler(object sender, HoverEventArgs e);
}
