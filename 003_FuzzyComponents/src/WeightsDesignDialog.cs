/*
 * Dialog that sets the supports and kernels of all weights at once. The static fields remember the
 * last choices across instances: Load copies them into the controls and OK copies them back.
 */
using System;
using System.Windows.Forms;
using FuzzyMath;

namespace FuzzyComponents
{
    public partial class WeightsDesignDialog : Form
    {
        public FuzzyWeights EditedWeights;

        public static decimal Support = 0.2M;
        public static bool DoNotChangeSupport = false;

        public static decimal Kernel = 0.1M;
        public static bool DoNotChangeKernel = false;


        

        public WeightsDesignDialog()
        {
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The choices are saved even when no weights are set; in that case DialogResult is not
            // set to OK.
            Support = numericSupport.Value;
            Kernel = numericKernel.Value;
            DoNotChangeSupport = radioDoNotModifySupport.Checked;
            DoNotChangeKernel = radioDoNotModifyKernel.Checked;
            if (EditedWeights == null) return;

            if (radioModifySupport.Checked) EditedWeights.SetSupports((double)numericSupport.Value);
            if (radioModifyKernel.Checked) EditedWeights.SetKernels((double)numericKernel.Value);
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void numericSupport_ValueChanged(object sender, EventArgs e)
        {
            // Both spinners call this handler. OK is enabled only while support is at least
            // kernel: support 0.1 with kernel 0.2 disables it and shows the warning label.
            buttonOK.Enabled = numericSupport.Value >= numericKernel.Value;
            labelSupportHasToBeGreater.Visible = !buttonOK.Enabled;
        }

        private void WeightsDesignDialog_Load(object sender, EventArgs e)
        {
            numericSupport.Value = Support;
            numericKernel.Value = Kernel;
            radioDoNotModifySupport.Checked = DoNotChangeSupport;
            radioDoNotModifyKernel.Checked = DoNotChangeKernel;
        }
    }
}
