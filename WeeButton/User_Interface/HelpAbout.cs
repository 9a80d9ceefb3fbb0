using System;
using System.Windows.Forms;

namespace WeeButton.User_Interface
{
    /// <summary>
    /// About box of both windows: the program's name and version.
    /// </summary>
    public partial class HelpAbout : Form
    {
        public HelpAbout()
        {
            InitializeComponent();
            labelProduct.Text = Application.ProductName;
            labelVersion.Text = "Version " + Application.ProductVersion;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
