/*
 * Holds one Code LX text file in a plain text box. Load picks the file from stored settings,
 * ProjectFile remembers its path, and Save writes back to that path or first asks for one.
 * ShowTitle builds the title from ProjectFile after loading and after each save, and closing the
 * window exits the application.
 */
namespace GameOnDev
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// The project editor. It shows the file given on the command line, a Code LX file chosen for an
    /// existing project, or an empty new project, and saves the text back to its file.
    /// </summary>
    public class ProjectEditor : Form
    {
        private const string CodeLXFilter = "Code LX Files (*.clx;*.lxc;*.lxmanifest)|*.clx;*.lxc;*.lxmanifest";
        private MenuStrip EditorMenu;
        private ToolStripMenuItem FileMenu;
        private ToolStripMenuItem SaveProject;
        private TextBox ProjectText;
        /// <summary>
        /// Null means an unsaved new project; SaveProject_Click then asks for a path, and ShowTitle
        /// shows "New Project".
        /// </summary>
        private string ProjectFile;

        public ProjectEditor()
        {
            this.InitializeComponent();
        }

        private void ProjectEditor_Load(object sender, EventArgs e)
        {
            // A file passed on the command line wins over the ExistingProject choice; both
            // settings are compared as the string "True".
            if (Properties.Settings.Default.FileAssociatedStatus == "True")
            {
                this.OpenProject(Properties.Settings.Default.FileAssociated);
            }
            else if (Properties.Settings.Default.ExistingProject == "True")
            {
                OpenFileDialog openDialog = new OpenFileDialog();
                openDialog.Title = "Open Code LX File";
                openDialog.Filter = CodeLXFilter;
                // If the dialog is cancelled, ProjectFile stays null and the editor opens as an
                // empty new project.
                if (openDialog.ShowDialog() == DialogResult.OK)
                {
                    this.OpenProject(openDialog.FileName);
                }
            }
            this.ShowTitle();
        }

        private void OpenProject(string path)
        {
            this.ProjectFile = path;
            this.ProjectText.Text = File.ReadAllText(path);
        }

        private void SaveProject_Click(object sender, EventArgs e)
        {
            if (this.ProjectFile == null)
            {
                SaveFileDialog saveDialog = new SaveFileDialog();
                saveDialog.Title = "Save Code LX File";
                saveDialog.Filter = CodeLXFilter;
                // With DefaultExt, a name typed without an extension, such as "new", is saved as
                // "new.clx".
                saveDialog.DefaultExt = "clx";
                if (saveDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                this.ProjectFile = saveDialog.FileName;
            }
            // Overwrites the whole file with the current text on each save.
            File.WriteAllText(this.ProjectFile, this.ProjectText.Text);
            this.ShowTitle();
        }

        private void ShowTitle()
        {
            string name = this.ProjectFile == null ? "New Project" : Path.GetFileName(this.ProjectFile);
            this.Text = name + " - GameOn Developer Toolkit";
        }

        /// <summary>
        /// The form that opened the editor is hidden, so closing the editor ends the program.
        /// </summary>
        private void ProjectEditor_Closed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        private void InitializeComponent()
        {
            this.EditorMenu = new MenuStrip();
            this.FileMenu = new ToolStripMenuItem();
            this.SaveProject = new ToolStripMenuItem();
            this.ProjectText = new TextBox();
            this.EditorMenu.SuspendLayout();
            this.SuspendLayout();
            this.EditorMenu.Items.AddRange(new ToolStripItem[] { this.FileMenu });
            this.EditorMenu.Location = new Point(0, 0);
            this.EditorMenu.Name = "EditorMenu";
            this.EditorMenu.Size = new Size(784, 24);
            this.EditorMenu.TabIndex = 0;
            this.FileMenu.DropDownItems.AddRange(new ToolStripItem[] { this.SaveProject });
            this.FileMenu.Name = "FileMenu";
            this.FileMenu.Size = new Size(37, 20);
            this.FileMenu.Text = "&File";
            this.SaveProject.Name = "SaveProject";
            this.SaveProject.ShortcutKeys = Keys.Control | Keys.S;
            this.SaveProject.Size = new Size(138, 22);
            this.SaveProject.Text = "&Save";
            this.SaveProject.Click += new EventHandler(this.SaveProject_Click);
            this.ProjectText.AcceptsTab = true;
            this.ProjectText.Dock = DockStyle.Fill;
            this.ProjectText.Font = new Font("Consolas", 9.75f);
            this.ProjectText.Location = new Point(0, 24);
            this.ProjectText.Multiline = true;
            this.ProjectText.Name = "ProjectText";
            this.ProjectText.ScrollBars = ScrollBars.Both;
            this.ProjectText.Size = new Size(784, 437);
            this.ProjectText.TabIndex = 1;
            this.ProjectText.WordWrap = false;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(784, 461);
            this.Controls.Add(this.ProjectText);
            this.Controls.Add(this.EditorMenu);
            this.MainMenuStrip = this.EditorMenu;
            this.Name = "ProjectEditor";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "GameOn Developer Toolkit";
            this.FormClosed += new FormClosedEventHandler(this.ProjectEditor_Closed);
            this.Load += new EventHandler(this.ProjectEditor_Load);
            this.EditorMenu.ResumeLayout(false);
            this.EditorMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
