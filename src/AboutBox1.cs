/*
 * Shows a fixed-size About dialog with logo, product name, version and maker; OK, or Enter through
 * AcceptButton, closes it.
 */
namespace GameOnDev
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class AboutBox1 : Form
    {
        private PictureBox logoPictureBox;
        private Label labelProductName;
        private Label labelVersion;
        private Label labelCompanyName;
        private Button okButton;

        public AboutBox1()
        {
            this.InitializeComponent();
            // This must follow InitializeComponent, which creates the label; it overwrites the
            // placeholder "Version" with the stored CurrentVersion.
            this.labelVersion.Text = String.Format("Version {0}", Properties.Settings.Default.CurrentVersion);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.logoPictureBox = new PictureBox();
            this.labelProductName = new Label();
            this.labelVersion = new Label();
            this.labelCompanyName = new Label();
            this.okButton = new Button();
            ((ISupportInitialize)this.logoPictureBox).BeginInit();
            this.SuspendLayout();
            this.logoPictureBox.Image = Properties.Resources.SmallGameOnDev;
            this.logoPictureBox.Location = new Point(12, 12);
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.Size = new Size(153, 50);
            this.logoPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.logoPictureBox.TabIndex = 0;
            this.logoPictureBox.TabStop = false;
            this.labelProductName.Location = new Point(12, 72);
            this.labelProductName.Name = "labelProductName";
            this.labelProductName.Size = new Size(260, 17);
            this.labelProductName.TabIndex = 1;
            this.labelProductName.Text = "GameOn Developer Toolkit";
            this.labelVersion.Location = new Point(12, 92);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new Size(260, 17);
            this.labelVersion.TabIndex = 2;
            this.labelVersion.Text = "Version";
            this.labelCompanyName.Location = new Point(12, 112);
            this.labelCompanyName.Name = "labelCompanyName";
            this.labelCompanyName.Size = new Size(260, 17);
            this.labelCompanyName.TabIndex = 3;
            this.labelCompanyName.Text = "Quavivo Lorvolio Enterprises";
            this.okButton.Location = new Point(197, 138);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "&OK";
            this.okButton.Click += new EventHandler(this.okButton_Click);
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 173);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.labelCompanyName);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelProductName);
            this.Controls.Add(this.logoPictureBox);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox1";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About GameOn Developer Toolkit";
            ((ISupportInitialize)this.logoPictureBox).EndInit();
            this.ResumeLayout(false);
        }
    }
}
