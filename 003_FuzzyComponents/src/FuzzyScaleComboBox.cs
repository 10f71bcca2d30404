/*
 * A drop-down list of a fuzzy scale's values with a leading unknown entry at index 0, so scale
 * value i sits at index i+1. Selecting or hovering an entry draws its fuzzy number on a FuzzyPanel
 * preview. The preview is added to the parent's controls while the list is open and removed when
 * it closes. A context menu copies the selected number as text, pastes text back through parsing
 * and linguistic approximation, and switches the preview on or off.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Custom;
using FuzzyMath;
using System.Windows.Forms;
using FuzzyComponents.Properties;

namespace FuzzyComponents
{
	public class FuzzyScaleComboBox : MyComboBox
	{
		private FuzzyScale fuzzyScale;
		protected FuzzyPanel Preview;
		/// <summary>
		/// True only while Preview is in Parent.Controls; ShowPreview and HidePreview test it so
		/// the panel is added or removed once.
		/// </summary>
		private bool previewVisible;
		private ToolStripMenuItem showPreviewMenuItem;
		/// <summary>
		/// The user's menu choice, which gates OnDropDown; previewVisible holds the current
		/// on-screen state instead.
		/// </summary>
		private bool showPreview = true;

		public bool PreviewVisible
		{
			get { return previewVisible; }
			set
			{
				if (value) ShowPreview();
				else HidePreview();
			}
		}

		public bool ShowPreviewPanel {
			get { return showPreview; }
			set
			{
				showPreview = value;
				showPreviewMenuItem.Checked = showPreview;
				// Turning the option off while the list is open removes the panel at once instead
				// of at close.
				if (!showPreview && previewVisible) HidePreview();
			}
		}

		[System.ComponentModel.Browsable(false)]
		public FuzzyScale FuzzyScale
		{
			get { return fuzzyScale; }
			set
			{
				fuzzyScale = value;
				ScaleChanged();
			}
		}

		[System.ComponentModel.Browsable(false)]
		public FuzzyNumber SelectedFuzzyNumber
		{
			get 
			{
				try
				{
					// A null selection or a failed cast lands in the catch and yields Unknown.
					return ((NamedFuzzyNumber)SelectedItem).Number;
				}
				catch
				{
					return FuzzyNumber.Unknown;
				}
			}
			set 
			{
				if ((value == null) || value.EqualsUnknown())
				{
					SelectedIndex = 0;
					return;
				}
				if (fuzzyScale == null) return;
				LinguisticApproximation approxer = new LinguisticApproximation(fuzzyScale, value);
				FuzzyScaleItem item = approxer.ComputeSimple();
				// Scale item From maps to From+1 because of the unknown entry; e.g. From 2 selects
				// index 3.
				SelectedIndex = item.From+1;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public FuzzyScaleItem SelectedFuzzyScaleItem
		{
			get
			{
				// The unknown entry gives ind -1, and no selection (-1) gives -2.
				int ind = SelectedIndex - 1;
				return new ExtendedFuzzyScaleItem(fuzzyScale, ind, ind);
			}
			set
			{
				SelectedIndex = value.From + 1;
			}
		}

		public Size PreviewSize
		{
			get { return Preview.Size; }
			set { Preview.Size = value; }
		}

		public Color PreviewColor
		{
			get { return Preview.DefaultColor; }
			set { Preview.DefaultColor = value; }
		}

		public Color PreviewBackColor
		{
			get { return Preview.BackColor; }
			set { Preview.BackColor = value; }
		}

		protected bool PreviewShowNumbers
		{
			get { return Preview.DrawNumbers; }
			set { Preview.DrawNumbers = value; }
		}

		protected Font PreviewNumbersFont
		{
			get { return Preview.NumbersFont; }
			set { Preview.NumbersFont = value; }
		}

		public FuzzyScaleComboBox()
		{
			Preview = new FuzzyPanel();
			Preview.Size = new Size(100, 120);
			Preview.BorderStyle = BorderStyle.Fixed3D;
			Preview.BackColor = Color.White;
			Preview.BorderStyle = BorderStyle.FixedSingle;
			Preview.DefaultColor = Color.Blue;
			Preview.NumbersFont = new Font(FontFamily.GenericSansSerif, 6);
			Preview.BorderSize = 1;
			// fuzzyScale is still null here, so the list holds only the unknown entry.
			ScaleChanged();
		
			if (this.ContextMenuStrip == null)
			{
				// Create default context menu
				this.ContextMenuStrip = new ContextMenuStrip();
			}

			showPreviewMenuItem = new ToolStripMenuItem(Strings.strShowPreview);
			showPreviewMenuItem.Checked = ShowPreviewPanel;
			showPreviewMenuItem.Click += new System.EventHandler(ContextMenuSwitchPreview);

			ToolStripMenuItem copyMenuItem = new ToolStripMenuItem(
				Strings.strCopy, Resources.CopyHS, new EventHandler(ContextMenuCopy));
			ToolStripMenuItem pasteMenuItem = new ToolStripMenuItem(
            Strings.strPaste, Resources.PasteHS, new EventHandler(ContextMenuPaste));

			this.ContextMenuStrip.Items.Add(copyMenuItem);
			this.ContextMenuStrip.Items.Add(pasteMenuItem);
			this.ContextMenuStrip.Items.Add("-");
			this.ContextMenuStrip.Items.Add(showPreviewMenuItem);


			this.DropDownStyle = ComboBoxStyle.DropDownList;
			// Automaticly update the preview
			this.Hover += new HoverEventHandler(ItemHovered);
		}
		public FuzzyScaleComboBox(FuzzyScale FuzzyScale) : this()
		{
			this.FuzzyScale = FuzzyScale;
			this.Hover += new HoverEventHandler(ItemHovered);
		}

		private void ScaleChanged() 
		{
			Items.Clear();
			Items.Add(new NamedFuzzyNumber(Strings.strUnknownValueItem, FuzzyNumber.Unknown));
			// Setting the index raises OnSelectedIndexChanged, which puts Unknown into the
			// preview.
			SelectedIndex = 0;
			if (FuzzyScale == null) return;
			foreach (NamedFuzzyNumber item in FuzzyScale.Values)
			{
				Items.Add(item);
			}
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			try
			{
				// Preview errors are swallowed so a selection change still completes.
				Preview.SetObject(SelectedFuzzyNumber, "");
			}
			catch { }
		}
		private void ItemHovered(object sender, HoverEventArgs e) 
		{
			try
			{
				// The hovered index addresses Items directly, so hovering index 0 previews
				// Unknown.
				FuzzyNumber fz = ((NamedFuzzyNumber)this.Items[e.itemIndex]).Number;
				Preview.SetObject(fz, "");
			}
			catch { }
		}

		public void ShowPreview()
		{
			// With no parent there is nowhere to place the panel, so the call does nothing.
			if (Parent != null) 
			{
				if (previewVisible) return;
				// The preview goes to the right of the list, or to its left when the preview
				// would pass the parent's right edge; e.g. at X 300, width 150, preview width 100
				// and parent width 500, it goes at 300 - preview width.
				int px = Location.X + Size.Width;
				if (Parent.Size.Width < px + PreviewSize.Width)
					px = Location.X - PreviewSize.Width;
				Preview.Location = new Point(
					px, Location.Y);
				Parent.Controls.Add(Preview);
				Preview.BringToFront();
				previewVisible = true;
			}
		}

		public void HidePreview()
		{
			if (!previewVisible) return;
			// Undoes the Controls.Add made in ShowPreview on the same parent.
			Parent.Controls.Remove(Preview);
			previewVisible = false;
		}

		protected override void OnDropDown(EventArgs e)
		{
			base.OnDropDown(e);
			if (showPreview)
				ShowPreview();
		}

		protected override void OnDropDownClosed(EventArgs e)
		{
			base.OnDropDownClosed(e);
			// Closing hides the panel whatever showPreview says.
			HidePreview();
		}

		protected void ContextMenuSwitchPreview(object Sender, EventArgs e)
		{
			if (ShowPreviewPanel)
			{
				ShowPreviewPanel = false;
			}
			else
			{
				ShowPreviewPanel = true;
			}
		}

		protected void ContextMenuCopy(object Sender, EventArgs e)
		{
			// With the unknown entry selected this copies the text of FuzzyNumber.Unknown.
			Clipboard.SetText(SelectedFuzzyNumber.ToString());
		}

		protected void ContextMenuPaste(object Sender, EventArgs e)
		{
			try
			{
				// Parse failures are ignored; a parsed value goes through the SelectedFuzzyNumber
				// setter, which selects the approximated scale entry.
				SelectedFuzzyNumber = FuzzyNumber.Parse(Clipboard.GetText());
			}
			catch { }
		}
	}
}
