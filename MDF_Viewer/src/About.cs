/*
 * Shows a fixed-size About dialog; OK closes it and, as AcceptButton, also answers Enter.
 */
using System;
using System.Windows.Forms;

namespace MDF_Viewer
{
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
