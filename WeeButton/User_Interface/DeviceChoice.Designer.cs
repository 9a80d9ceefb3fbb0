namespace WeeButton.User_Interface
{
    partial class DeviceChoice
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
            this.flowLayoutPanelParts = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonIButton = new System.Windows.Forms.Button();
            this.buttonWeeTagRF = new System.Windows.Forms.Button();
            this.buttonWeeTagRFID = new System.Windows.Forms.Button();
            this.flowLayoutPanelParts.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanelParts
            // 
            this.flowLayoutPanelParts.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanelParts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelParts.Name = "flowLayoutPanelParts";
            this.flowLayoutPanelParts.Padding = new System.Windows.Forms.Padding(10);
            this.flowLayoutPanelParts.Controls.Add(this.buttonIButton);
            this.flowLayoutPanelParts.Controls.Add(this.buttonWeeTagRF);
            this.flowLayoutPanelParts.Controls.Add(this.buttonWeeTagRFID);
            // 
            // buttonIButton
            // 
            this.buttonIButton.BackgroundImage = global::WeeButton.Properties.Resources.WiButton;
            this.buttonIButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonIButton.Name = "buttonIButton";
            this.buttonIButton.Size = new System.Drawing.Size(150, 60);
            this.buttonIButton.Text = "iButton";
            this.buttonIButton.Click += new System.EventHandler(this.buttonIButton_Click);
            // 
            // buttonWeeTagRF
            // 
            this.buttonWeeTagRF.BackgroundImage = global::WeeButton.Properties.Resources.WeeTag_RF;
            this.buttonWeeTagRF.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonWeeTagRF.Name = "buttonWeeTagRF";
            this.buttonWeeTagRF.Size = new System.Drawing.Size(150, 60);
            this.buttonWeeTagRF.Text = "WeeTag RF";
            this.buttonWeeTagRF.Click += new System.EventHandler(this.buttonWeeTagRF_Click);
            // 
            // buttonWeeTagRFID
            // 
            this.buttonWeeTagRFID.BackgroundImage = global::WeeButton.Properties.Resources.WeeTag_RFID;
            this.buttonWeeTagRFID.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonWeeTagRFID.Name = "buttonWeeTagRFID";
            this.buttonWeeTagRFID.Size = new System.Drawing.Size(150, 60);
            this.buttonWeeTagRFID.Text = "WeeTag RFID";
            this.buttonWeeTagRFID.Click += new System.EventHandler(this.buttonWeeTagRFID_Click);
            // 
            // buttonNewMission (GarneTec)
            // 
            this.buttonNewMission = new System.Windows.Forms.Button();
            this.buttonNewMission.Name = "buttonNewMission";
            this.buttonNewMission.Size = new System.Drawing.Size(150, 60);
            this.buttonNewMission.Text = "New mission";
            this.buttonNewMission.Click += new System.EventHandler(this.buttonNewMission_Click);
            this.flowLayoutPanelParts.Controls.Add(this.buttonNewMission);
            // 
            // buttonAnalyzeMission (GarneTec)
            // 
            this.buttonAnalyzeMission = new System.Windows.Forms.Button();
            this.buttonAnalyzeMission.Name = "buttonAnalyzeMission";
            this.buttonAnalyzeMission.Size = new System.Drawing.Size(150, 60);
            this.buttonAnalyzeMission.Text = "Analyze mission";
            this.buttonAnalyzeMission.Click += new System.EventHandler(this.buttonAnalyzeMission_Click);
            this.flowLayoutPanelParts.Controls.Add(this.buttonAnalyzeMission);
            // 
            // buttonOptions (GarneTec)
            // 
            this.buttonOptions = new System.Windows.Forms.Button();
            this.buttonOptions.Name = "buttonOptions";
            this.buttonOptions.Size = new System.Drawing.Size(150, 60);
            this.buttonOptions.Text = "Options";
            this.buttonOptions.Click += new System.EventHandler(this.buttonOptions_Click);
            this.flowLayoutPanelParts.Controls.Add(this.buttonOptions);
            // 
            // DeviceChoice
            // 
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(520, 260);
            this.Controls.Add(this.flowLayoutPanelParts);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "DeviceChoice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.flowLayoutPanelParts.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelParts;
        private System.Windows.Forms.Button buttonIButton;
        private System.Windows.Forms.Button buttonWeeTagRF;
        private System.Windows.Forms.Button buttonWeeTagRFID;
        private System.Windows.Forms.Button buttonNewMission;
        private System.Windows.Forms.Button buttonAnalyzeMission;
        private System.Windows.Forms.Button buttonOptions;
    }
}
