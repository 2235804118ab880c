namespace GameOnDev
{
    partial class ImportCustomLibraries
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportCustomLibraries));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.CodeLXLogoText = new System.Windows.Forms.Label();
            this.LXVersionInfo = new System.Windows.Forms.Label();
            this.CoreLibInstall = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.URL = new System.Windows.Forms.TextBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.ActionType = new System.Windows.Forms.ComboBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.Browse = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(384, 13);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(37, 27);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // CodeLXLogoText
            // 
            this.CodeLXLogoText.AutoSize = true;
            this.CodeLXLogoText.Font = new System.Drawing.Font("Segoe UI Semibold", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CodeLXLogoText.ForeColor = System.Drawing.Color.White;
            this.CodeLXLogoText.Location = new System.Drawing.Point(7, 10);
            this.CodeLXLogoText.Name = "CodeLXLogoText";
            this.CodeLXLogoText.Size = new System.Drawing.Size(289, 40);
            this.CodeLXLogoText.TabIndex = 1;
            this.CodeLXLogoText.Text = "LX Package Manager";
            // 
            // LXVersionInfo
            // 
            this.LXVersionInfo.AutoSize = true;
            this.LXVersionInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LXVersionInfo.ForeColor = System.Drawing.Color.White;
            this.LXVersionInfo.Location = new System.Drawing.Point(11, 50);
            this.LXVersionInfo.Name = "LXVersionInfo";
            this.LXVersionInfo.Size = new System.Drawing.Size(99, 16);
            this.LXVersionInfo.TabIndex = 2;
            this.LXVersionInfo.Text = "Current Version";
            // 
            // CoreLibInstall
            // 
            this.CoreLibInstall.AutoSize = true;
            this.CoreLibInstall.ForeColor = System.Drawing.Color.White;
            this.CoreLibInstall.LinkColor = System.Drawing.Color.White;
            this.CoreLibInstall.Location = new System.Drawing.Point(133, 81);
            this.CoreLibInstall.Name = "CoreLibInstall";
            this.CoreLibInstall.Size = new System.Drawing.Size(146, 13);
            this.CoreLibInstall.TabIndex = 3;
            this.CoreLibInstall.TabStop = true;
            this.CoreLibInstall.Text = "Install Core GameOn Libraries";
            this.CoreLibInstall.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.CoreLibInstall_LinkClicked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(7, 81);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 16);
            this.label1.TabIndex = 4;
            this.label1.Text = "Package Manager";
            // 
            // URL
            // 
            this.URL.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.URL.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.URL.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.URL.ForeColor = System.Drawing.Color.Gray;
            this.URL.Location = new System.Drawing.Point(94, 102);
            this.URL.Name = "URL";
            this.URL.Size = new System.Drawing.Size(269, 22);
            this.URL.TabIndex = 5;
            this.URL.Text = "Package Name";
            this.URL.Enter += new System.EventHandler(this.URL_Enter);
            this.URL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.URL_KeyDown);
            this.URL.KeyUp += new System.Windows.Forms.KeyEventHandler(this.URL_KeyUp);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox1.ForeColor = System.Drawing.Color.White;
            this.richTextBox1.Location = new System.Drawing.Point(10, 129);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(413, 91);
            this.richTextBox1.TabIndex = 6;
            this.richTextBox1.Text = "\nCode LX Package Manager\n(C) 2009 - 2020, Bluefin Labs\nStatus: READY\n-----------------------------------------------------------\nProvide a package name, followed by the ENTER key.";
            // 
            // timer1
            // 
            this.timer1.Interval = 1;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(10, 209);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(397, 10);
            this.progressBar1.Step = 75;
            this.progressBar1.TabIndex = 7;
            // 
            // timer2
            // 
            this.timer2.Interval = 10000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Interval = 10000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // ActionType
            // 
            this.ActionType.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ActionType.FormattingEnabled = true;
            this.ActionType.Items.AddRange(new object[] {
            "INSTALL",
            "UNINSTALL",
            "LIST"});
            this.ActionType.Location = new System.Drawing.Point(10, 102);
            this.ActionType.Name = "ActionType";
            this.ActionType.Size = new System.Drawing.Size(78, 21);
            this.ActionType.TabIndex = 8;
            this.ActionType.SelectionChangeCommitted += new System.EventHandler(this.ActionTypeChanged);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::GameOnDev.Properties.Resources.GameOnWhite;
            this.pictureBox2.Location = new System.Drawing.Point(361, 13);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(23, 27);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 9;
            this.pictureBox2.TabStop = false;
            // 
            // Browse
            // 
            this.Browse.Location = new System.Drawing.Point(369, 102);
            this.Browse.Name = "Browse";
            this.Browse.Size = new System.Drawing.Size(54, 22);
            this.Browse.TabIndex = 10;
            this.Browse.Text = "Browse";
            this.Browse.UseVisualStyleBackColor = true;
            this.Browse.Visible = false;
            this.Browse.Click += new System.EventHandler(this.Browse_Click);
            // 
            // ImportCustomLibraries
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(433, 232);
            this.Controls.Add(this.Browse);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.ActionType);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.URL);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CoreLibInstall);
            this.Controls.Add(this.LXVersionInfo);
            this.Controls.Add(this.CodeLXLogoText);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.progressBar1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(449, 271);
            this.MinimumSize = new System.Drawing.Size(449, 271);
            this.Name = "ImportCustomLibraries";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Code LX Package Manager - GameOn Developer Toolkit";
            this.Load += new System.EventHandler(this.ImportCustomLibraries_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label CodeLXLogoText;
        private System.Windows.Forms.Label LXVersionInfo;
        private System.Windows.Forms.LinkLabel CoreLibInstall;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox URL;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.ComboBox ActionType;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Button Browse;
    }
}
