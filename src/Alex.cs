namespace GameOnDev
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Opened by MainForm's hidden "Alex's Easter Egg" button. Nothing says what else it shows.
    /// </summary>
    public class Alex : Form
    {
        public Alex()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 161);
            this.Name = "Alex";
            this.Text = "Alex's Easter Egg";
            this.ResumeLayout(false);
        }
    }
}
