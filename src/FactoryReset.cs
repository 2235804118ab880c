/*
 * A top-most recovery dialog: Reset clears the stored settings before closing, and every way of
 * closing runs the FormClosed handler, which exits the application.
 */
namespace GameOnDev
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Opened by the -recovery argument. Reset restores the stored settings to their defaults; either
    /// button, like closing the window, ends the program, which the user then starts again.
    /// </summary>
    public class FactoryReset : Form
    {
        private Label ResetMessage;
        private Button ResetSettings;
        private Button CancelReset;

        public FactoryReset()
        {
            this.InitializeComponent();
        }

        private void ResetSettings_Click(object sender, EventArgs e)
        {
            // Runs before Close because closing leads straight to Application.Exit.
            Properties.Settings.Default.Reset();
            this.Close();
        }

        private void CancelReset_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FactoryReset_Closed(object sender, FormClosedEventArgs e)
        {
            // Hooked to FormClosed, so Reset, Cancel and the title-bar close all end here.
            Application.Exit();
        }

        private void InitializeComponent()
        {
            this.ResetMessage = new Label();
            this.ResetSettings = new Button();
            this.CancelReset = new Button();
            this.SuspendLayout();
            this.ResetMessage.Location = new Point(12, 12);
            this.ResetMessage.Name = "ResetMessage";
            this.ResetMessage.Size = new Size(320, 48);
            this.ResetMessage.TabIndex = 0;
            this.ResetMessage.Text = "Recovery restores the stored settings of GameOn Developer Toolkit to their defaults. GameOn Developer Toolkit then closes; start it again to continue.";
            this.ResetSettings.Location = new Point(176, 70);
            this.ResetSettings.Name = "ResetSettings";
            this.ResetSettings.Size = new Size(75, 23);
            this.ResetSettings.TabIndex = 1;
            this.ResetSettings.Text = "Reset";
            this.ResetSettings.UseVisualStyleBackColor = true;
            this.ResetSettings.Click += new EventHandler(this.ResetSettings_Click);
            this.CancelReset.Location = new Point(257, 70);
            this.CancelReset.Name = "CancelReset";
            this.CancelReset.Size = new Size(75, 23);
            this.CancelReset.TabIndex = 2;
            this.CancelReset.Text = "Cancel";
            this.CancelReset.UseVisualStyleBackColor = true;
            this.CancelReset.Click += new EventHandler(this.CancelReset_Click);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(344, 105);
            this.Controls.Add(this.CancelReset);
            this.Controls.Add(this.ResetSettings);
            this.Controls.Add(this.ResetMessage);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FactoryReset";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Recovery - GameOn Developer Toolkit";
            this.TopMost = true;
            this.FormClosed += new FormClosedEventHandler(this.FactoryReset_Closed);
            this.ResumeLayout(false);
        }
    }
}
