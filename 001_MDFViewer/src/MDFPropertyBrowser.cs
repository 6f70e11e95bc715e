using System;
using System.Windows.Forms;

namespace MDF_Viewer
{
    /// <summary>
    /// Shows the blocks of one MDF file in a property grid. The file stays open while the window
    /// is open.
    /// </summary>
    public partial class MDFPropertyBrowser : Form
    {
        private MDFlib.MDFFile _MDFFile = new MDFlib.MDFFile();

        public MDFPropertyBrowser(string fileName)
        {
            InitializeComponent();
            _MDFFile.Open(fileName);
            Text = fileName;
        }

        private void MDFPropertyBrowser_Load(object sender, EventArgs e)
        {
            propertyGrid1.SelectedObject = _MDFFile;
        }

        private void MDFPropertyBrowser_FormClosed(object sender, FormClosedEventArgs e)
        {
            _MDFFile.Close();
        }
    }
}
