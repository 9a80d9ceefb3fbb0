using System;
using System.Windows.Forms;

using WeeButton.Device;
using WeeButton.Properties;

namespace WeeButton.User_Interface
{
    /// <summary>
    /// Start window: one button for each part of the program, which opens that part's window.
    /// </summary>
    public partial class DeviceChoice : Form
    {
        public DeviceChoice()
        {
            InitializeComponent();
            Text = TextLabels.DEVICECHOICE_TITLE;
            BackgroundImage = Resources.DeviceChoice_Background;
        }

        private void buttonIButton_Click(object sender, EventArgs e)
        {
            IButtonAdapter.Instance_.FindAdapter();
            new IButtonMain().Show();
        }
    }
}
