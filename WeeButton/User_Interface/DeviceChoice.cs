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

        private void buttonWeeTagRF_Click(object sender, EventArgs e)
        {
            // A window whose link could not be opened has closed itself.
            LorneTix window = new LorneTix(Weetag.TypeComm_SansFil.RF);
            if (!window.IsDisposed)
            {
                window.Show();
            }
        }

        private void buttonWeeTagRFID_Click(object sender, EventArgs e)
        {
            // A window whose link could not be opened has closed itself.
            LorneTix window = new LorneTix(Weetag.TypeComm_SansFil.RFID);
            if (!window.IsDisposed)
            {
                window.Show();
            }
        }

        // GarneTec mission dialogs, each modal with the start window as owner.
        private void buttonNewMission_Click(object sender, EventArgs e)
        {
            using (GarneTec.NewMissionForm form = new GarneTec.NewMissionForm())
            {
                form.ShowDialog(this);
            }
        }

        private void buttonAnalyzeMission_Click(object sender, EventArgs e)
        {
            Verdict.Dataloggers.iButtons.iButtonInformation info = GarneTec.General.GetiButtonInformation();
            if (info == null)
            {
                MessageBox.Show(this, "No datalogger found. Please connect a datalogger and try again.");
                return;
            }
            using (GarneTec.AnalyzeMissionForm form = new GarneTec.AnalyzeMissionForm(info))
            {
                form.ShowDialog(this);
            }
        }

        private void buttonOptions_Click(object sender, EventArgs e)
        {
            using (GarneTec.OptionsForm form = new GarneTec.OptionsForm())
            {
                form.ShowDialog(this);
            }
        }
    }
}
