/*
 * Modal dialog showing a fixed product name, a resource picture and a version line filled at
 * construction from Settings.GetProgramVersion. Its OK button serves as both accept and cancel
 * button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fuzzy
{
    /// <summary>
    /// Shows the program's name, version and picture.
    /// </summary>
    public class AboutBox : Form
    {
        private PictureBox pictureBox;
        private Label labelProductName;
        private Label labelVersion;
        private Button okButton;

        public AboutBox()
        {
            InitializeComponent();
            this.labelVersion.Text = "Version " + Settings.GetProgramVersion();
        }

        private void InitializeComponent()
        {
            this.pictureBox = new PictureBox();
            this.labelProductName = new Label();
            this.labelVersion = new Label();
            this.okButton = new Button();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.Image = Properties.Resources.AboutDialogImage;
            this.pictureBox.Location = new Point(12, 12);
            this.pictureBox.Size = new Size(128, 128);
            this.pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox.TabStop = false;
            // 
            // labelProductName
            // 
            this.labelProductName.AutoSize = true;
            this.labelProductName.Font = new Font(this.Font.FontFamily, 14F, FontStyle.Bold);
            this.labelProductName.Location = new Point(156, 20);
            this.labelProductName.Text = "Fuzzy";
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new Point(158, 60);
            // 
            // okButton
            // 
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(257, 117);
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            // 
            // AboutBox
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.okButton;
            this.ClientSize = new Size(344, 152);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.labelProductName);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About Fuzzy";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
