namespace WeeButton.User_Interface
{
    partial class DebugWindow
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
            this.tabControlLogs = new System.Windows.Forms.TabControl();
            this.tabPageWindow = new System.Windows.Forms.TabPage();
            this.textBoxLogWindow = new System.Windows.Forms.TextBox();
            this.tabPageDetail = new System.Windows.Forms.TabPage();
            this.textBoxLogDetail = new System.Windows.Forms.TextBox();
            this.tabPageCommunication = new System.Windows.Forms.TabPage();
            this.textBoxLogCommunication = new System.Windows.Forms.TextBox();
            this.panelCommands = new System.Windows.Forms.Panel();
            this.checkBoxAutoWeeID = new System.Windows.Forms.CheckBox();
            this.groupBoxDownloadRaw = new System.Windows.Forms.GroupBox();
            this.labelPage = new System.Windows.Forms.Label();
            this.numericUpDownPage = new System.Windows.Forms.NumericUpDown();
            this.buttonDownloadRaw = new System.Windows.Forms.Button();
            this.groupBoxTest = new System.Windows.Forms.GroupBox();
            this.labelTestId = new System.Windows.Forms.Label();
            this.textBoxTestId = new System.Windows.Forms.TextBox();
            this.labelCmd = new System.Windows.Forms.Label();
            this.numericUpDownCmd = new System.Windows.Forms.NumericUpDown();
            this.buttonTest = new System.Windows.Forms.Button();
            this.checkBoxAutoMission = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoCalibrate = new System.Windows.Forms.CheckBox();
            this.buttonCalibrationPage = new System.Windows.Forms.Button();
            this.buttonCalibrationBath = new System.Windows.Forms.Button();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.tabControlLogs.SuspendLayout();
            this.tabPageWindow.SuspendLayout();
            this.tabPageDetail.SuspendLayout();
            this.tabPageCommunication.SuspendLayout();
            this.panelCommands.SuspendLayout();
            this.groupBoxDownloadRaw.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPage)).BeginInit();
            this.groupBoxTest.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCmd)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlLogs
            // 
            this.tabControlLogs.Controls.Add(this.tabPageWindow);
            this.tabControlLogs.Controls.Add(this.tabPageDetail);
            this.tabControlLogs.Controls.Add(this.tabPageCommunication);
            this.tabControlLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlLogs.Location = new System.Drawing.Point(0, 0);
            this.tabControlLogs.Name = "tabControlLogs";
            this.tabControlLogs.SelectedIndex = 0;
            this.tabControlLogs.Size = new System.Drawing.Size(540, 520);
            this.tabControlLogs.TabIndex = 0;
            // 
            // tabPageWindow
            // 
            this.tabPageWindow.Controls.Add(this.textBoxLogWindow);
            this.tabPageWindow.Location = new System.Drawing.Point(4, 22);
            this.tabPageWindow.Name = "tabPageWindow";
            this.tabPageWindow.Size = new System.Drawing.Size(532, 494);
            this.tabPageWindow.TabIndex = 0;
            this.tabPageWindow.Text = "Summary";
            // 
            // textBoxLogWindow
            // 
            this.textBoxLogWindow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxLogWindow.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.textBoxLogWindow.Multiline = true;
            this.textBoxLogWindow.Name = "textBoxLogWindow";
            this.textBoxLogWindow.ReadOnly = true;
            this.textBoxLogWindow.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxLogWindow.WordWrap = false;
            // 
            // tabPageDetail
            // 
            this.tabPageDetail.Controls.Add(this.textBoxLogDetail);
            this.tabPageDetail.Location = new System.Drawing.Point(4, 22);
            this.tabPageDetail.Name = "tabPageDetail";
            this.tabPageDetail.Size = new System.Drawing.Size(532, 494);
            this.tabPageDetail.TabIndex = 1;
            this.tabPageDetail.Text = "Detail";
            // 
            // textBoxLogDetail
            // 
            this.textBoxLogDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxLogDetail.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.textBoxLogDetail.Multiline = true;
            this.textBoxLogDetail.Name = "textBoxLogDetail";
            this.textBoxLogDetail.ReadOnly = true;
            this.textBoxLogDetail.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxLogDetail.WordWrap = false;
            // 
            // tabPageCommunication
            // 
            this.tabPageCommunication.Controls.Add(this.textBoxLogCommunication);
            this.tabPageCommunication.Location = new System.Drawing.Point(4, 22);
            this.tabPageCommunication.Name = "tabPageCommunication";
            this.tabPageCommunication.Size = new System.Drawing.Size(532, 494);
            this.tabPageCommunication.TabIndex = 2;
            this.tabPageCommunication.Text = "Communication";
            // 
            // textBoxLogCommunication
            // 
            this.textBoxLogCommunication.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxLogCommunication.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.textBoxLogCommunication.Multiline = true;
            this.textBoxLogCommunication.Name = "textBoxLogCommunication";
            this.textBoxLogCommunication.ReadOnly = true;
            this.textBoxLogCommunication.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxLogCommunication.WordWrap = false;
            // 
            // panelCommands
            // 
            this.panelCommands.Controls.Add(this.checkBoxAutoWeeID);
            this.panelCommands.Controls.Add(showBattery);
            this.panelCommands.Controls.Add(this.groupBoxDownloadRaw);
            this.panelCommands.Controls.Add(this.groupBoxTest);
            this.panelCommands.Controls.Add(this.checkBoxAutoMission);
            this.panelCommands.Controls.Add(this.checkBoxAutoCalibrate);
            this.panelCommands.Controls.Add(this.buttonCalibrationPage);
            this.panelCommands.Controls.Add(this.buttonCalibrationBath);
            this.panelCommands.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelCommands.Location = new System.Drawing.Point(540, 0);
            this.panelCommands.Name = "panelCommands";
            this.panelCommands.Size = new System.Drawing.Size(220, 520);
            this.panelCommands.TabIndex = 1;
            // 
            // checkBoxAutoWeeID
            // 
            this.checkBoxAutoWeeID.AutoSize = true;
            this.checkBoxAutoWeeID.Location = new System.Drawing.Point(10, 10);
            this.checkBoxAutoWeeID.Name = "checkBoxAutoWeeID";
            this.checkBoxAutoWeeID.TabIndex = 0;
            this.checkBoxAutoWeeID.Text = "Scan for WeeTags by itself";
            this.checkBoxAutoWeeID.CheckedChanged += new System.EventHandler(this.checkBoxAutoWeeID_CheckedChanged);
            // 
            // showBattery
            // 
            showBattery.AutoSize = true;
            showBattery.Location = new System.Drawing.Point(10, 35);
            showBattery.Name = "showBattery";
            showBattery.TabIndex = 1;
            showBattery.Text = "Show battery level";
            // 
            // groupBoxDownloadRaw
            // 
            this.groupBoxDownloadRaw.Controls.Add(this.labelPage);
            this.groupBoxDownloadRaw.Controls.Add(this.numericUpDownPage);
            this.groupBoxDownloadRaw.Controls.Add(this.buttonDownloadRaw);
            this.groupBoxDownloadRaw.Location = new System.Drawing.Point(10, 65);
            this.groupBoxDownloadRaw.Name = "groupBoxDownloadRaw";
            this.groupBoxDownloadRaw.Size = new System.Drawing.Size(200, 80);
            this.groupBoxDownloadRaw.TabIndex = 3;
            this.groupBoxDownloadRaw.TabStop = false;
            this.groupBoxDownloadRaw.Text = "Raw download";
            // 
            // labelPage
            // 
            this.labelPage.AutoSize = true;
            this.labelPage.Location = new System.Drawing.Point(8, 22);
            this.labelPage.Name = "labelPage";
            this.labelPage.Text = "Flash pages 1 to";
            // 
            // numericUpDownPage
            // 
            this.numericUpDownPage.Location = new System.Drawing.Point(120, 20);
            this.numericUpDownPage.Maximum = new decimal(new int[] { 1022, 0, 0, 0 });
            this.numericUpDownPage.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownPage.Name = "numericUpDownPage";
            this.numericUpDownPage.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownPage.TabIndex = 0;
            this.numericUpDownPage.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // buttonDownloadRaw
            // 
            this.buttonDownloadRaw.Location = new System.Drawing.Point(8, 48);
            this.buttonDownloadRaw.Name = "buttonDownloadRaw";
            this.buttonDownloadRaw.Size = new System.Drawing.Size(182, 25);
            this.buttonDownloadRaw.TabIndex = 1;
            this.buttonDownloadRaw.Text = "Download";
            this.buttonDownloadRaw.Click += new System.EventHandler(this.buttonDownloadRaw_Click);
            // 
            // groupBoxTest
            // 
            this.groupBoxTest.Controls.Add(this.labelTestId);
            this.groupBoxTest.Controls.Add(this.textBoxTestId);
            this.groupBoxTest.Controls.Add(this.labelCmd);
            this.groupBoxTest.Controls.Add(this.numericUpDownCmd);
            this.groupBoxTest.Controls.Add(this.buttonTest);
            this.groupBoxTest.Location = new System.Drawing.Point(10, 155);
            this.groupBoxTest.Name = "groupBoxTest";
            this.groupBoxTest.Size = new System.Drawing.Size(200, 105);
            this.groupBoxTest.TabIndex = 4;
            this.groupBoxTest.TabStop = false;
            this.groupBoxTest.Text = "TEST command";
            // 
            // labelTestId
            // 
            this.labelTestId.AutoSize = true;
            this.labelTestId.Location = new System.Drawing.Point(8, 22);
            this.labelTestId.Name = "labelTestId";
            this.labelTestId.Text = "ID (4 characters)";
            // 
            // textBoxTestId
            // 
            this.textBoxTestId.Location = new System.Drawing.Point(120, 20);
            this.textBoxTestId.MaxLength = 4;
            this.textBoxTestId.Name = "textBoxTestId";
            this.textBoxTestId.Size = new System.Drawing.Size(70, 20);
            this.textBoxTestId.TabIndex = 0;
            // 
            // labelCmd
            // 
            this.labelCmd.AutoSize = true;
            this.labelCmd.Location = new System.Drawing.Point(8, 48);
            this.labelCmd.Name = "labelCmd";
            this.labelCmd.Text = "Command";
            // 
            // numericUpDownCmd
            // 
            this.numericUpDownCmd.Location = new System.Drawing.Point(120, 46);
            this.numericUpDownCmd.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDownCmd.Name = "numericUpDownCmd";
            this.numericUpDownCmd.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownCmd.TabIndex = 1;
            // 
            // buttonTest
            // 
            this.buttonTest.Location = new System.Drawing.Point(8, 72);
            this.buttonTest.Name = "buttonTest";
            this.buttonTest.Size = new System.Drawing.Size(182, 25);
            this.buttonTest.TabIndex = 2;
            this.buttonTest.Text = "Send";
            this.buttonTest.Click += new System.EventHandler(this.buttonTest_Click);
            // 
            // checkBoxAutoMission
            // 
            this.checkBoxAutoMission.AutoSize = true;
            this.checkBoxAutoMission.Location = new System.Drawing.Point(10, 270);
            this.checkBoxAutoMission.Name = "checkBoxAutoMission";
            this.checkBoxAutoMission.TabIndex = 5;
            this.checkBoxAutoMission.Text = "Automatic missioning";
            this.checkBoxAutoMission.CheckedChanged += new System.EventHandler(this.checkBoxAutoMission_CheckedChanged);
            // 
            // checkBoxAutoCalibrate
            // 
            this.checkBoxAutoCalibrate.AutoSize = true;
            this.checkBoxAutoCalibrate.Location = new System.Drawing.Point(10, 295);
            this.checkBoxAutoCalibrate.Name = "checkBoxAutoCalibrate";
            this.checkBoxAutoCalibrate.TabIndex = 6;
            this.checkBoxAutoCalibrate.Text = "Automatic calibration";
            this.checkBoxAutoCalibrate.CheckedChanged += new System.EventHandler(this.checkBoxAutoCalibrate_CheckedChanged);
            // 
            // buttonCalibrationPage
            // 
            this.buttonCalibrationPage.Location = new System.Drawing.Point(10, 325);
            this.buttonCalibrationPage.Name = "buttonCalibrationPage";
            this.buttonCalibrationPage.Size = new System.Drawing.Size(200, 25);
            this.buttonCalibrationPage.TabIndex = 7;
            this.buttonCalibrationPage.Text = "Calibration page";
            this.buttonCalibrationPage.Click += new System.EventHandler(this.buttonCalibrationPage_Click);
            // 
            // buttonCalibrationBath
            // 
            this.buttonCalibrationBath.Location = new System.Drawing.Point(10, 360);
            this.buttonCalibrationBath.Name = "buttonCalibrationBath";
            this.buttonCalibrationBath.Size = new System.Drawing.Size(200, 25);
            this.buttonCalibrationBath.TabIndex = 8;
            this.buttonCalibrationBath.Text = "Calibration bath";
            this.buttonCalibrationBath.Click += new System.EventHandler(this.buttonCalibrationBath_Click);
            // 
            // timerRefresh
            // 
            this.timerRefresh.Enabled = true;
            this.timerRefresh.Interval = 500;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // DebugWindow
            // 
            this.ClientSize = new System.Drawing.Size(760, 520);
            this.Controls.Add(this.tabControlLogs);
            this.Controls.Add(this.panelCommands);
            this.Name = "DebugWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Debug";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DebugWindow_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.DebugWindow_VisibleChanged);
            this.tabControlLogs.ResumeLayout(false);
            this.tabPageWindow.ResumeLayout(false);
            this.tabPageWindow.PerformLayout();
            this.tabPageDetail.ResumeLayout(false);
            this.tabPageDetail.PerformLayout();
            this.tabPageCommunication.ResumeLayout(false);
            this.tabPageCommunication.PerformLayout();
            this.panelCommands.ResumeLayout(false);
            this.panelCommands.PerformLayout();
            this.groupBoxDownloadRaw.ResumeLayout(false);
            this.groupBoxDownloadRaw.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPage)).EndInit();
            this.groupBoxTest.ResumeLayout(false);
            this.groupBoxTest.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCmd)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControlLogs;
        private System.Windows.Forms.TabPage tabPageWindow;
        private System.Windows.Forms.TextBox textBoxLogWindow;
        private System.Windows.Forms.TabPage tabPageDetail;
        private System.Windows.Forms.TextBox textBoxLogDetail;
        private System.Windows.Forms.TabPage tabPageCommunication;
        private System.Windows.Forms.TextBox textBoxLogCommunication;
        private System.Windows.Forms.Panel panelCommands;
        private System.Windows.Forms.CheckBox checkBoxAutoWeeID;
        private System.Windows.Forms.GroupBox groupBoxDownloadRaw;
        private System.Windows.Forms.Label labelPage;
        private System.Windows.Forms.NumericUpDown numericUpDownPage;
        private System.Windows.Forms.Button buttonDownloadRaw;
        private System.Windows.Forms.GroupBox groupBoxTest;
        private System.Windows.Forms.Label labelTestId;
        private System.Windows.Forms.TextBox textBoxTestId;
        private System.Windows.Forms.Label labelCmd;
        private System.Windows.Forms.NumericUpDown numericUpDownCmd;
        private System.Windows.Forms.Button buttonTest;
        private System.Windows.Forms.CheckBox checkBoxAutoMission;
        private System.Windows.Forms.CheckBox checkBoxAutoCalibrate;
        private System.Windows.Forms.Button buttonCalibrationPage;
        private System.Windows.Forms.Button buttonCalibrationBath;
        private System.Windows.Forms.Timer timerRefresh;
    }
}
