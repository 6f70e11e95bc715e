using System;
using System.Windows.Forms;

namespace MDF_Viewer
{
    /// <summary>
    /// Shows the blocks of one MDF file in a property grid. Open reads every block, so the file is
    /// closed right after it.
    /// </summary>
    public partial class MDFPropertyBrowser : Form
    {
        private MDFlib.MDFFile _MDFFile = new MDFlib.MDFFile();

        public MDFPropertyBrowser(string fileName)
        {
            InitializeComponent();
            _MDFFile.Open(fileName);
            _MDFFile.Close();
            Text = fileName;
        }

        private void MDFPropertyBrowser_Load(object sender, EventArgs e)
        {
            propertyGrid1.SelectedObject = _MDFFile;
        }
    }
}
