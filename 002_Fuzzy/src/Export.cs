/*
 * Dialog whose public radio buttons the caller reads after it closes, to choose the CSV value
 * format and the encoding. Each group starts with its first option checked, and OK or Cancel sets
 * the dialog result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fuzzy
{
    /// <summary>
    /// Asks how the alternatives' values are written to the CSV file and in which encoding.
    /// </summary>
    public class Export : Form
    {
        public RadioButton radioFormatFuzzyNumber;
        public RadioButton radioFormatLinguistic;
        public RadioButton radioFormatScaleItem;
        public RadioButton radioFormatScaleItemName;
        public RadioButton radioEncodingDefault;
        public RadioButton radioEncodingUTF8;
        public RadioButton radioEncodingUnicode;
        private GroupBox groupBoxFormat;
        private GroupBox groupBoxEncoding;
        private Button buttonOK;
        private Button buttonCancel;

        public Export()
        {
            InitializeComponent();
        }

        private RadioButton NewRadio(GroupBox box, string text, int index)
        {
            RadioButton radio = new RadioButton();
            radio.AutoSize = true;
            // Stacks the buttons 24 pixels apart inside their group box, so index 3 lands at y =
            // 22 + 72 = 94.
            radio.Location = new Point(12, 22 + 24 * index);
            radio.TabIndex = index;
            radio.Text = text;
            box.Controls.Add(radio);
            return radio;
        }

        private void InitializeComponent()
        {
            this.groupBoxFormat = new GroupBox();
            this.groupBoxEncoding = new GroupBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // groupBoxFormat
            // 
            this.groupBoxFormat.Location = new Point(12, 12);
            this.groupBoxFormat.Size = new Size(300, 122);
            this.groupBoxFormat.TabIndex = 0;
            this.groupBoxFormat.Text = "Values of qualitative criteria";
            this.radioFormatLinguistic = NewRadio(this.groupBoxFormat, "Linguistic description", 0);
            this.radioFormatScaleItemName = NewRadio(this.groupBoxFormat, "Names of scale items (e.g. good-very good)", 1);
            this.radioFormatScaleItem = NewRadio(this.groupBoxFormat, "Numbers of scale items (e.g. 2-3)", 2);
            this.radioFormatFuzzyNumber = NewRadio(this.groupBoxFormat, "Fuzzy numbers", 3);
            this.radioFormatLinguistic.Checked = true;
            // 
            // groupBoxEncoding
            // 
            this.groupBoxEncoding.Location = new Point(12, 142);
            this.groupBoxEncoding.Size = new Size(300, 98);
            this.groupBoxEncoding.TabIndex = 1;
            this.groupBoxEncoding.Text = "Encoding";
            this.radioEncodingDefault = NewRadio(this.groupBoxEncoding, "System default", 0);
            this.radioEncodingUTF8 = NewRadio(this.groupBoxEncoding, "UTF-8", 1);
            this.radioEncodingUnicode = NewRadio(this.groupBoxEncoding, "Unicode (UTF-16)", 2);
            this.radioEncodingDefault.Checked = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(156, 250);
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(237, 250);
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            // 
            // Export
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(324, 285);
            this.Controls.Add(this.groupBoxFormat);
            this.Controls.Add(this.groupBoxEncoding);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Export alternatives";
            this.ResumeLayout(false);
        }
    }
}
