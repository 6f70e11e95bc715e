/*
 * Runs the MDI main window. Opened MDF files are collected as Datalog entries on the New Chart
 * split button, and picking one opens a ChildForm chart for that file inside this window. The
 * Tools menu opens the CSV export form and a property browser, and the Window menu arranges the
 * open child windows.
 */
using System;
using System.Windows.Forms;


namespace MDF_Viewer
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Path of the most recently opened MDF file; opening another file replaces it.
        /// </summary>
        private String _DBFile;
        public String DBFile
        {
            get { return _DBFile; }
            set { _DBFile = value; }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            ChildForm newMdiChild = new ChildForm();

            // Set the Parent Form of the Child window.
            newMdiChild.MdiParent = this;
            // Display the new form.
            newMdiChild.Show();
        }

        private void toolStripSplitButton1_DropDownItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {
            // Each item added by the open-file handler carries its Datalog in Tag, and this cast
            // expects that. Picking the same entry again opens another ChildForm with the same
            // Datalog.
            Datalog log = (Datalog)e.ClickedItem.Tag;
            // Create a new instance of the child form.
            ChildForm newMdiChild = new ChildForm();
            // Make it a child of this MDI form before showing it.
            newMdiChild.MdiParent = this;
            newMdiChild.DataLog = log;
            newMdiChild.Text = log.FileName;
            newMdiChild.Show();
        }

        private void tileHorizonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void tileVerticallyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }

        private void cascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.Cascade);
        }

        private void openMDFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "MDF files (*.dat, *.mdf)|*.dat;*.mdf|  All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 0;
            // Clearing FileName keeps the dialog from proposing the previous name or the
            // designer's default name.
            openFileDialog1.FileName = "";
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                _DBFile = openFileDialog1.FileName;

                // A new entry is added on every open, even when the same file is already listed.
                ToolStripItem newItem = toolStripSplitButton1.DropDownItems.Add(openFileDialog1.FileName);
                Datalog log = new Datalog(openFileDialog1.FileName, "MDF");
                newItem.Tag = log;

            }
        }

        private void exportMDFToCSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportMDF mdf = new ExportMDF();
            // Shown modeless and not as an MDI child, so it runs alongside the main window.
            mdf.Show();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Modal; the using block disposes the form once the dialog closes.
            using (About form = new About())
            {
                form.ShowDialog();
            }

        }

        private void mDFPropertyBrowserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "MDF files (*.dat, *.mdf)|*.dat;*.mdf|  All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 0;
            openFileDialog1.FileName = "";
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Create a new instance of the child form.
                MDFPropertyBrowser newMdiChild = new MDFPropertyBrowser(openFileDialog1.FileName);
                // Make it a child of this MDI form before showing it.
                newMdiChild.MdiParent = this;
                newMdiChild.Show();
            }
        }
    }
}
