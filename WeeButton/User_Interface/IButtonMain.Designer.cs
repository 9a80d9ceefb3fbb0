namespace WeeButton.User_Interface
{
    partial class IButtonMain
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IButtonMain));
            this.Calibration = new System.Windows.Forms.MenuStrip();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.françaisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.espaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.portugueseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripiButtonMenuCelsius = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripiButtonMenuFahr = new System.Windows.Forms.ToolStripMenuItem();
            this.openRodLayout = new System.Windows.Forms.ToolStripMenuItem();
            this.openLayoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeRodLayout = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.websiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.storeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fAQToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.usersManualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RodCalibrationToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonMinimize = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBoxPubImages = new System.Windows.Forms.PictureBox();
            this.timerChangePub = new System.Windows.Forms.Timer(this.components);
            this.buttonStop = new System.Windows.Forms.RadioButton();
            this.buttonDownload = new System.Windows.Forms.RadioButton();
            this.buttonMission = new System.Windows.Forms.RadioButton();
            this.listBoxDevices = new System.Windows.Forms.ListBox();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.deviceBoxLabel = new System.Windows.Forms.Label();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.cb23HumidityLowRes = new System.Windows.Forms.CheckBox();
            this.cb23HumidityHighRes = new System.Windows.Forms.CheckBox();
            this.checkBox23EnableHighAlarmHumi = new System.Windows.Forms.CheckBox();
            this.checkBox23EnableLowAlarmHumi = new System.Windows.Forms.CheckBox();
            this.textBox23HumiHighAlarm = new System.Windows.Forms.TextBox();
            this.textBox23HumiLowAlarm = new System.Windows.Forms.TextBox();
            this.checkBox23HumiSamp = new System.Windows.Forms.CheckBox();
            this.cb23TempLowRes = new System.Windows.Forms.CheckBox();
            this.checkBox23suta = new System.Windows.Forms.CheckBox();
            this.cb23TempHighRes = new System.Windows.Forms.CheckBox();
            this.textBox23TempHighAlarm = new System.Windows.Forms.TextBox();
            this.textBox23TempLowAlarm = new System.Windows.Forms.TextBox();
            this.checkBox23TempSamp = new System.Windows.Forms.CheckBox();
            this.lbl23EndDateHour = new System.Windows.Forms.Label();
            this.lbl23EndMissionDate = new System.Windows.Forms.Label();
            this.dateTime23Date = new System.Windows.Forms.DateTimePicker();
            this.dateTime23Time = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox23SR = new System.Windows.Forms.TextBox();
            this.checkBox23RollOver = new System.Windows.Forms.CheckBox();
            this.checkBox23SynchClock = new System.Windows.Forms.CheckBox();
            this.checkBox22SUTA = new System.Windows.Forms.CheckBox();
            this.label22HighAlarm = new System.Windows.Forms.Label();
            this.label22LowAlarm = new System.Windows.Forms.Label();
            this.textBox22HighAlarm = new System.Windows.Forms.TextBox();
            this.textBox22LowAlarm = new System.Windows.Forms.TextBox();
            this.checkBox22Alarm = new System.Windows.Forms.CheckBox();
            this.checkBox22Samp = new System.Windows.Forms.CheckBox();
            this.lbl22EndDateHour = new System.Windows.Forms.Label();
            this.lbl22EndMissionDate = new System.Windows.Forms.Label();
            this.cb22TempHighRes = new System.Windows.Forms.CheckBox();
            this.cb22TempLowRes = new System.Windows.Forms.CheckBox();
            this.dateTime22Date = new System.Windows.Forms.DateTimePicker();
            this.dateTime22Time = new System.Windows.Forms.DateTimePicker();
            this.textBox22SR = new System.Windows.Forms.TextBox();
            this.checkBox22Rollover = new System.Windows.Forms.CheckBox();
            this.checkBox22SynchClock = new System.Windows.Forms.CheckBox();
            this.label21HighAlarm = new System.Windows.Forms.Label();
            this.label21LowAlarm = new System.Windows.Forms.Label();
            this.label21Sec = new System.Windows.Forms.Label();
            this.label21Min = new System.Windows.Forms.Label();
            this.label21Hour = new System.Windows.Forms.Label();
            this.label21DayOfWeek = new System.Windows.Forms.Label();
            this.textBox21Sec = new System.Windows.Forms.TextBox();
            this.textBox21HighAlarm = new System.Windows.Forms.TextBox();
            this.textBox21Min = new System.Windows.Forms.TextBox();
            this.textBox21LowAlarm = new System.Windows.Forms.TextBox();
            this.textBox21Hour = new System.Windows.Forms.TextBox();
            this.textBox21Day = new System.Windows.Forms.TextBox();
            this.radioButton21Week = new System.Windows.Forms.RadioButton();
            this.radioButton21Day = new System.Windows.Forms.RadioButton();
            this.radioButton21Hour = new System.Windows.Forms.RadioButton();
            this.radioButton21Min = new System.Windows.Forms.RadioButton();
            this.radioButton21Sec = new System.Windows.Forms.RadioButton();
            this.checkBoxEnableAlarm = new System.Windows.Forms.CheckBox();
            this.checkBox21RollOver = new System.Windows.Forms.CheckBox();
            this.lbl21EndDateHour = new System.Windows.Forms.Label();
            this.lbl21EndMissionDate = new System.Windows.Forms.Label();
            this.dateTime21Time = new System.Windows.Forms.DateTimePicker();
            this.dateTime21Date = new System.Windows.Forms.DateTimePicker();
            this.startsOn21 = new System.Windows.Forms.Label();
            this.label21SR = new System.Windows.Forms.Label();
            this.textBox21SR = new System.Windows.Forms.TextBox();
            this.checkBox21SynchClock = new System.Windows.Forms.CheckBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.labelMissionStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusMissioning = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.timerDateTimeUpdate = new System.Windows.Forms.Timer(this.components);
            this.listBoxStopStatus = new System.Windows.Forms.ListBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btn21DownloadTxt = new System.Windows.Forms.Button();
            this.btn21DownloadXlsx = new System.Windows.Forms.Button();
            this.richTextBoxDescriptionFree = new System.Windows.Forms.RichTextBox();
            this.panelIbuttonMission21 = new System.Windows.Forms.Panel();
            this.alarmConfig = new System.Windows.Forms.Label();
            this.AlarmOn21 = new System.Windows.Forms.Label();
            this.frequency = new System.Windows.Forms.Label();
            this.buttonInitiateMission21 = new System.Windows.Forms.Button();
            this.second21 = new System.Windows.Forms.Label();
            this.startTime21 = new System.Windows.Forms.Label();
            this.panelIbuttonMission22 = new System.Windows.Forms.Panel();
            this.missionChannelTemp22 = new System.Windows.Forms.Label();
            this.startTime22 = new System.Windows.Forms.Label();
            this.startsOn22 = new System.Windows.Forms.Label();
            this.second22 = new System.Windows.Forms.Label();
            this.sampleRate22 = new System.Windows.Forms.Label();
            this.buttonInitiateMission22 = new System.Windows.Forms.Button();
            this.panelIbuttonMission23 = new System.Windows.Forms.Panel();
            this.missionChannelHum23 = new System.Windows.Forms.Label();
            this.missionChannelTemp23 = new System.Windows.Forms.Label();
            this.checkBox23EnableLowAlarmTemp = new System.Windows.Forms.CheckBox();
            this.checkBox23EnableHighAlarmTemp = new System.Windows.Forms.CheckBox();
            this.startTime23 = new System.Windows.Forms.Label();
            this.startsOn23 = new System.Windows.Forms.Label();
            this.second23 = new System.Windows.Forms.Label();
            this.sampleRate23 = new System.Windows.Forms.Label();
            this.buttonInitiateMission23 = new System.Windows.Forms.Button();
            this.btn22DownloadXlsx = new System.Windows.Forms.Button();
            this.btn22DownloadTxt = new System.Windows.Forms.Button();
            this.btn23DownloadXlsx = new System.Windows.Forms.Button();
            this.btn23DownloadTxt = new System.Windows.Forms.Button();
            this.statusLabel1 = new System.Windows.Forms.Label();
            this.statusLabel2 = new System.Windows.Forms.Label();
            this.selectedDeviceName = new System.Windows.Forms.Label();
            this.selectedDeviceCode = new System.Windows.Forms.Label();
            this.panelRodiButtonList = new System.Windows.Forms.Panel();
            this.topOfRod = new System.Windows.Forms.Label();
            this.buttonArrow10 = new System.Windows.Forms.Button();
            this.buttonArrow9 = new System.Windows.Forms.Button();
            this.buttonArrow8 = new System.Windows.Forms.Button();
            this.buttonArrow7 = new System.Windows.Forms.Button();
            this.buttonArrow6 = new System.Windows.Forms.Button();
            this.buttonArrow5 = new System.Windows.Forms.Button();
            this.buttonArrow4 = new System.Windows.Forms.Button();
            this.buttonArrow3 = new System.Windows.Forms.Button();
            this.buttonArrow2 = new System.Windows.Forms.Button();
            this.buttonArrow1 = new System.Windows.Forms.Button();
            this.realTimeView = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lblRodDeviceList = new System.Windows.Forms.Label();
            this.pbRodiButton3 = new System.Windows.Forms.ProgressBar();
            this.pbRodiButton1 = new System.Windows.Forms.ProgressBar();
            this.lblRodiButton_1 = new System.Windows.Forms.Label();
            this.pbRodiButton2 = new System.Windows.Forms.ProgressBar();
            this.lblRodiButton_2 = new System.Windows.Forms.Label();
            this.lblRodiButton_3 = new System.Windows.Forms.Label();
            this.pbRodiButton4 = new System.Windows.Forms.ProgressBar();
            this.lblRodiButton_4 = new System.Windows.Forms.Label();
            this.lbiButtonSN7 = new System.Windows.Forms.Label();
            this.lblNo9 = new System.Windows.Forms.Label();
            this.lbiButtonSN6 = new System.Windows.Forms.Label();
            this.pbRodiButton5 = new System.Windows.Forms.ProgressBar();
            this.lbiButtonSN5 = new System.Windows.Forms.Label();
            this.lblNo10 = new System.Windows.Forms.Label();
            this.lbiButtonSN4 = new System.Windows.Forms.Label();
            this.lblRodiButton_5 = new System.Windows.Forms.Label();
            this.lbiButtonSN8 = new System.Windows.Forms.Label();
            this.lblNo5 = new System.Windows.Forms.Label();
            this.lbiButtonSN3 = new System.Windows.Forms.Label();
            this.pbRodiButton6 = new System.Windows.Forms.ProgressBar();
            this.lbiButtonSN9 = new System.Windows.Forms.Label();
            this.lblNo6 = new System.Windows.Forms.Label();
            this.lbiButtonSN2 = new System.Windows.Forms.Label();
            this.lblRodiButton_6 = new System.Windows.Forms.Label();
            this.lbiButtonSN10 = new System.Windows.Forms.Label();
            this.lblNo7 = new System.Windows.Forms.Label();
            this.lbiButtonSN1 = new System.Windows.Forms.Label();
            this.pbRodiButton8 = new System.Windows.Forms.ProgressBar();
            this.lblRodiButton_7 = new System.Windows.Forms.Label();
            this.lblNo8 = new System.Windows.Forms.Label();
            this.pbRodiButton7 = new System.Windows.Forms.ProgressBar();
            this.lblRodiButton_8 = new System.Windows.Forms.Label();
            this.lblNo2 = new System.Windows.Forms.Label();
            this.lblRodiButton_10 = new System.Windows.Forms.Label();
            this.pbRodiButton9 = new System.Windows.Forms.ProgressBar();
            this.lblNo1 = new System.Windows.Forms.Label();
            this.lblNo3 = new System.Windows.Forms.Label();
            this.pbRodiButton10 = new System.Windows.Forms.ProgressBar();
            this.lblRodiButton_9 = new System.Windows.Forms.Label();
            this.lblNo4 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.menuStrip2 = new System.Windows.Forms.MenuStrip();
            this.realTimeMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.activateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateDatabaseButton = new System.Windows.Forms.Button();
            this.dateTextBox = new System.Windows.Forms.TextBox();
            this.iButtonsTextBox = new System.Windows.Forms.TextBox();
            this.rodIdTextBox = new System.Windows.Forms.TextBox();
            this.dateLabel = new System.Windows.Forms.Label();
            this.rodIdLabel = new System.Windows.Forms.Label();
            this.iButtonsLabel = new System.Windows.Forms.Label();
            this.contactLabel = new System.Windows.Forms.Label();
            this.adressLabel = new System.Windows.Forms.Label();
            this.nameLabel = new System.Windows.Forms.Label();
            this.contactTextBox = new System.Windows.Forms.TextBox();
            this.adressTextBox = new System.Windows.Forms.TextBox();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.statusStripRod = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelRod = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.Temperature22Plot = new NPlot.Windows.PlotSurface2D();
            this.Temperature21Plot = new NPlot.Windows.PlotSurface2D();
            this.panelRodNoInfo = new System.Windows.Forms.Panel();
            this.buttonRefreshRod = new System.Windows.Forms.RadioButton();
            this.buttonDownloadRod = new System.Windows.Forms.Button();
            this.closeGraph21 = new System.Windows.Forms.Button();
            this.closeGraph22 = new System.Windows.Forms.Button();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.progressLabel = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.Calibration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPubImages)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.panelIbuttonMission21.SuspendLayout();
            this.panelIbuttonMission22.SuspendLayout();
            this.panelIbuttonMission23.SuspendLayout();
            this.panelRodiButtonList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.menuStrip2.SuspendLayout();
            this.statusStripRod.SuspendLayout();
            this.panelRodNoInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // Calibration
            // 
            this.Calibration.BackColor = System.Drawing.Color.Transparent;
            this.Calibration.Dock = System.Windows.Forms.DockStyle.None;
            this.Calibration.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Calibration.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem,
            this.openRodLayout,
            this.helpToolStripMenuItem,
            this.RodCalibrationToolStripMenu});
            this.Calibration.Location = new System.Drawing.Point(0, 29);
            this.Calibration.Name = "Calibration";
            this.Calibration.Size = new System.Drawing.Size(364, 24);
            this.Calibration.TabIndex = 1;
            this.Calibration.Text = "RodCalibration";
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.languageToolStripMenuItem,
            this.unitsToolStripMenuItem});
            this.optionsToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 9F);
            this.optionsToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.optionsToolStripMenuItem.Text = "Options";
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englisToolStripMenuItem,
            this.françaisToolStripMenuItem,
            this.espaToolStripMenuItem,
            this.portugueseToolStripMenuItem});
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            this.languageToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.languageToolStripMenuItem.Text = "Language";
            // 
            // englisToolStripMenuItem
            // 
            this.englisToolStripMenuItem.Name = "englisToolStripMenuItem";
            this.englisToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.englisToolStripMenuItem.Text = "English";
            this.englisToolStripMenuItem.Click += new System.EventHandler(this.englisToolStripMenuItem_Click);
            // 
            // françaisToolStripMenuItem
            // 
            this.françaisToolStripMenuItem.Name = "françaisToolStripMenuItem";
            this.françaisToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.françaisToolStripMenuItem.Text = "Français";
            this.françaisToolStripMenuItem.Click += new System.EventHandler(this.françaisToolStripMenuItem_Click);
            // 
            // espaToolStripMenuItem
            // 
            this.espaToolStripMenuItem.Name = "espaToolStripMenuItem";
            this.espaToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.espaToolStripMenuItem.Text = "Español";
            this.espaToolStripMenuItem.Click += new System.EventHandler(this.espaToolStripMenuItem_Click);
            // 
            // portugueseToolStripMenuItem
            // 
            this.portugueseToolStripMenuItem.Name = "portugueseToolStripMenuItem";
            this.portugueseToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.portugueseToolStripMenuItem.Text = "Português";
            this.portugueseToolStripMenuItem.Click += new System.EventHandler(this.portugueseToolStripMenuItem_Click);
            // 
            // unitsToolStripMenuItem
            // 
            this.unitsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripiButtonMenuCelsius,
            this.toolStripiButtonMenuFahr});
            this.unitsToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 9F);
            this.unitsToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.unitsToolStripMenuItem.Name = "unitsToolStripMenuItem";
            this.unitsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.unitsToolStripMenuItem.Text = "Units";
            // 
            // toolStripiButtonMenuCelsius
            // 
            this.toolStripiButtonMenuCelsius.Checked = true;
            this.toolStripiButtonMenuCelsius.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripiButtonMenuCelsius.Name = "toolStripiButtonMenuCelsius";
            this.toolStripiButtonMenuCelsius.Size = new System.Drawing.Size(136, 22);
            this.toolStripiButtonMenuCelsius.Text = "Celsius ";
            this.toolStripiButtonMenuCelsius.Click += new System.EventHandler(this.toolStripMenuCelsius_Click);
            // 
            // toolStripiButtonMenuFahr
            // 
            this.toolStripiButtonMenuFahr.Name = "toolStripiButtonMenuFahr";
            this.toolStripiButtonMenuFahr.Size = new System.Drawing.Size(136, 22);
            this.toolStripiButtonMenuFahr.Text = "Fahrenheit ";
            this.toolStripiButtonMenuFahr.Click += new System.EventHandler(this.toolStripMenuFahr_Click);
            // 
            // openRodLayout
            // 
            this.openRodLayout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openLayoutToolStripMenuItem,
            this.closeRodLayout});
            this.openRodLayout.Font = new System.Drawing.Font("Tahoma", 9F);
            this.openRodLayout.ForeColor = System.Drawing.Color.White;
            this.openRodLayout.Name = "openRodLayout";
            this.openRodLayout.Size = new System.Drawing.Size(86, 20);
            this.openRodLayout.Text = "Sensor Rods";
            // 
            // openLayoutToolStripMenuItem
            // 
            this.openLayoutToolStripMenuItem.Name = "openLayoutToolStripMenuItem";
            this.openLayoutToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.openLayoutToolStripMenuItem.Text = "SensorRod Control Panel";
            this.openLayoutToolStripMenuItem.Click += new System.EventHandler(this.sensorRodsToolStripMenuItem_Click);
            // 
            // closeRodLayout
            // 
            this.closeRodLayout.Name = "closeRodLayout";
            this.closeRodLayout.Size = new System.Drawing.Size(208, 22);
            this.closeRodLayout.Text = "iButton Control Panel";
            this.closeRodLayout.Click += new System.EventHandler(this.closeLayoutToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.websiteToolStripMenuItem,
            this.storeToolStripMenuItem,
            this.fAQToolStripMenuItem,
            this.usersManualToolStripMenuItem});
            this.helpToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 9F);
            this.helpToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // websiteToolStripMenuItem
            // 
            this.websiteToolStripMenuItem.Name = "websiteToolStripMenuItem";
            this.websiteToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.websiteToolStripMenuItem.Text = "Website";
            this.websiteToolStripMenuItem.Click += new System.EventHandler(this.websiteToolStripMenuItem_Click);
            // 
            // storeToolStripMenuItem
            // 
            this.storeToolStripMenuItem.Name = "storeToolStripMenuItem";
            this.storeToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.storeToolStripMenuItem.Text = "Store";
            this.storeToolStripMenuItem.Click += new System.EventHandler(this.storeToolStripMenuItem_Click);
            // 
            // fAQToolStripMenuItem
            // 
            this.fAQToolStripMenuItem.Name = "fAQToolStripMenuItem";
            this.fAQToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.fAQToolStripMenuItem.Text = "FAQ";
            this.fAQToolStripMenuItem.Click += new System.EventHandler(this.fAQToolStripMenuItem_Click);
            // 
            // usersManualToolStripMenuItem
            // 
            this.usersManualToolStripMenuItem.Name = "usersManualToolStripMenuItem";
            this.usersManualToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.usersManualToolStripMenuItem.Text = "User\'s Manual";
            this.usersManualToolStripMenuItem.Click += new System.EventHandler(this.iButtonUserManualToolStripMenuItem_Click);
            // 
            // RodCalibrationToolStripMenu
            // 
            this.RodCalibrationToolStripMenu.Font = new System.Drawing.Font("Tahoma", 9F);
            this.RodCalibrationToolStripMenu.ForeColor = System.Drawing.Color.White;
            this.RodCalibrationToolStripMenu.Name = "RodCalibrationToolStripMenu";
            this.RodCalibrationToolStripMenu.Size = new System.Drawing.Size(74, 20);
            this.RodCalibrationToolStripMenu.Text = "Calibration";
            this.RodCalibrationToolStripMenu.Visible = false;
            this.RodCalibrationToolStripMenu.Click += new System.EventHandler(this.RodCalibrationToolStripMenu_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(433, 3);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(85, 19);
            this.labelTitle.TabIndex = 62;
            this.labelTitle.Text = "WeeButton";
            this.labelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LorneTix_MouseDown);
            // 
            // buttonClose
            // 
            this.buttonClose.BackColor = System.Drawing.Color.Transparent;
            this.buttonClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonClose.BackgroundImage")));
            this.buttonClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonClose.FlatAppearance.BorderSize = 0;
            this.buttonClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClose.Location = new System.Drawing.Point(912, 5);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(29, 18);
            this.buttonClose.TabIndex = 61;
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
            this.buttonClose.MouseEnter += new System.EventHandler(this.buttonClose_MouseEnter);
            this.buttonClose.MouseLeave += new System.EventHandler(this.buttonClose_MouseLeave);
            // 
            // buttonMinimize
            // 
            this.buttonMinimize.BackColor = System.Drawing.Color.Transparent;
            this.buttonMinimize.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonMinimize.BackgroundImage")));
            this.buttonMinimize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonMinimize.FlatAppearance.BorderSize = 0;
            this.buttonMinimize.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonMinimize.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonMinimize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMinimize.Location = new System.Drawing.Point(877, 5);
            this.buttonMinimize.Name = "buttonMinimize";
            this.buttonMinimize.Size = new System.Drawing.Size(29, 18);
            this.buttonMinimize.TabIndex = 60;
            this.buttonMinimize.UseVisualStyleBackColor = false;
            this.buttonMinimize.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Application_Minimize_MouseClick);
            this.buttonMinimize.MouseEnter += new System.EventHandler(this.buttonMinimize_MouseEnter);
            this.buttonMinimize.MouseLeave += new System.EventHandler(this.buttonMinimize_MouseLeave);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = global::WeeButton.Properties.Resources.weebutton_24x24;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(3, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.TabIndex = 59;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBoxPubImages
            // 
            this.pictureBoxPubImages.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxPubImages.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxPubImages.Location = new System.Drawing.Point(15, 312);
            this.pictureBoxPubImages.Name = "pictureBoxPubImages";
            this.pictureBoxPubImages.Size = new System.Drawing.Size(431, 392);
            this.pictureBoxPubImages.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxPubImages.TabIndex = 63;
            this.pictureBoxPubImages.TabStop = false;
            // 
            // timerChangePub
            // 
            this.timerChangePub.Interval = 8000;
            this.timerChangePub.Tick += new System.EventHandler(this.System_timerChangePub_Tick);
            // 
            // buttonStop
            // 
            this.buttonStop.Appearance = System.Windows.Forms.Appearance.Button;
            this.buttonStop.BackColor = System.Drawing.Color.Transparent;
            this.buttonStop.BackgroundImage = global::WeeButton.Properties.Resources.Bouton_Stop;
            this.buttonStop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonStop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonStop.FlatAppearance.BorderSize = 0;
            this.buttonStop.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonStop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonStop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonStop.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonStop.ForeColor = System.Drawing.SystemColors.Control;
            this.buttonStop.Location = new System.Drawing.Point(647, 280);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(120, 120);
            this.buttonStop.TabIndex = 65;
            this.buttonStop.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonStop.UseVisualStyleBackColor = false;
            this.buttonStop.Click += new System.EventHandler(this.buttonStopOneIButton_Click);
            this.buttonStop.MouseEnter += new System.EventHandler(this.Application_Controls_Stop_MouseEnter);
            this.buttonStop.MouseLeave += new System.EventHandler(this.Application_Controls_Stop_MouseLeave);
            // 
            // buttonDownload
            // 
            this.buttonDownload.Appearance = System.Windows.Forms.Appearance.Button;
            this.buttonDownload.BackColor = System.Drawing.Color.Transparent;
            this.buttonDownload.BackgroundImage = global::WeeButton.Properties.Resources.Bouton_Download;
            this.buttonDownload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonDownload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonDownload.FlatAppearance.BorderSize = 0;
            this.buttonDownload.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonDownload.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonDownload.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonDownload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDownload.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDownload.ForeColor = System.Drawing.SystemColors.Control;
            this.buttonDownload.Location = new System.Drawing.Point(790, 280);
            this.buttonDownload.Name = "buttonDownload";
            this.buttonDownload.Size = new System.Drawing.Size(120, 120);
            this.buttonDownload.TabIndex = 66;
            this.buttonDownload.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonDownload.UseVisualStyleBackColor = false;
            this.buttonDownload.Click += new System.EventHandler(this.downloadToolStripMenuItem_Click);
            this.buttonDownload.MouseEnter += new System.EventHandler(this.Application_Controls_Download_MouseEnter);
            this.buttonDownload.MouseLeave += new System.EventHandler(this.Application_Controls_Download_MouseLeave);
            // 
            // buttonMission
            // 
            this.buttonMission.Appearance = System.Windows.Forms.Appearance.Button;
            this.buttonMission.BackColor = System.Drawing.Color.Transparent;
            this.buttonMission.BackgroundImage = global::WeeButton.Properties.Resources.Bouton_Mission;
            this.buttonMission.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonMission.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonMission.FlatAppearance.BorderSize = 0;
            this.buttonMission.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonMission.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonMission.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonMission.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMission.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonMission.ForeColor = System.Drawing.SystemColors.Control;
            this.buttonMission.Location = new System.Drawing.Point(504, 280);
            this.buttonMission.Name = "buttonMission";
            this.buttonMission.Size = new System.Drawing.Size(120, 120);
            this.buttonMission.TabIndex = 64;
            this.buttonMission.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonMission.UseVisualStyleBackColor = false;
            this.buttonMission.Click += new System.EventHandler(this.missionToolStripMenuItem_Click);
            this.buttonMission.MouseEnter += new System.EventHandler(this.Application_Controls_Mission_MouseEnter);
            this.buttonMission.MouseLeave += new System.EventHandler(this.Application_Controls_Mission_MouseLeave);
            // 
            // listBoxDevices
            // 
            this.listBoxDevices.BackColor = System.Drawing.Color.White;
            this.listBoxDevices.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBoxDevices.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBoxDevices.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxDevices.ForeColor = System.Drawing.Color.Black;
            this.listBoxDevices.FormattingEnabled = true;
            this.listBoxDevices.IntegralHeight = false;
            this.listBoxDevices.ItemHeight = 16;
            this.listBoxDevices.Location = new System.Drawing.Point(15, 86);
            this.listBoxDevices.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.listBoxDevices.Name = "listBoxDevices";
            this.listBoxDevices.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxDevices.Size = new System.Drawing.Size(371, 175);
            this.listBoxDevices.TabIndex = 67;
            this.listBoxDevices.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBoxDevices_DrawItem);
            this.listBoxDevices.SelectedIndexChanged += new System.EventHandler(this.listBoxDevices_SelectedIndexChanged);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.BackColor = System.Drawing.Color.White;
            this.buttonRefresh.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRefresh.BackgroundImage")));
            this.buttonRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRefresh.ForeColor = System.Drawing.Color.White;
            this.buttonRefresh.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonRefresh.Location = new System.Drawing.Point(409, 227);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(34, 34);
            this.buttonRefresh.TabIndex = 68;
            this.buttonRefresh.UseVisualStyleBackColor = false;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // deviceBoxLabel
            // 
            this.deviceBoxLabel.AutoSize = true;
            this.deviceBoxLabel.BackColor = System.Drawing.Color.Transparent;
            this.deviceBoxLabel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deviceBoxLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.deviceBoxLabel.Location = new System.Drawing.Point(12, 67);
            this.deviceBoxLabel.Name = "deviceBoxLabel";
            this.deviceBoxLabel.Size = new System.Drawing.Size(243, 18);
            this.deviceBoxLabel.TabIndex = 69;
            this.deviceBoxLabel.Text = "SELECT  Devices Serial Number";
            // 
            // timerRefresh
            // 
            this.timerRefresh.Enabled = true;
            this.timerRefresh.Interval = 1000;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // cb23HumidityLowRes
            // 
            this.cb23HumidityLowRes.AutoCheck = false;
            this.cb23HumidityLowRes.AutoSize = true;
            this.cb23HumidityLowRes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cb23HumidityLowRes.Location = new System.Drawing.Point(5, 283);
            this.cb23HumidityLowRes.Name = "cb23HumidityLowRes";
            this.cb23HumidityLowRes.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cb23HumidityLowRes.Size = new System.Drawing.Size(136, 17);
            this.cb23HumidityLowRes.TabIndex = 14;
            this.cb23HumidityLowRes.Text = "Low Resolution (0.6%)";
            this.cb23HumidityLowRes.UseVisualStyleBackColor = true;
            this.cb23HumidityLowRes.Click += new System.EventHandler(this.cb23HumidityLowRes_CheckedChanged);
            // 
            // cb23HumidityHighRes
            // 
            this.cb23HumidityHighRes.AutoCheck = false;
            this.cb23HumidityHighRes.AutoSize = true;
            this.cb23HumidityHighRes.Checked = true;
            this.cb23HumidityHighRes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb23HumidityHighRes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cb23HumidityHighRes.Location = new System.Drawing.Point(5, 301);
            this.cb23HumidityHighRes.Name = "cb23HumidityHighRes";
            this.cb23HumidityHighRes.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cb23HumidityHighRes.Size = new System.Drawing.Size(144, 17);
            this.cb23HumidityHighRes.TabIndex = 15;
            this.cb23HumidityHighRes.Text = "High Resolution (0.04%)";
            this.cb23HumidityHighRes.UseVisualStyleBackColor = true;
            this.cb23HumidityHighRes.Click += new System.EventHandler(this.cb23HumidityHighRes_CheckedChanged);
            // 
            // checkBox23EnableHighAlarmHumi
            // 
            this.checkBox23EnableHighAlarmHumi.AutoSize = true;
            this.checkBox23EnableHighAlarmHumi.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox23EnableHighAlarmHumi.Location = new System.Drawing.Point(170, 301);
            this.checkBox23EnableHighAlarmHumi.Name = "checkBox23EnableHighAlarmHumi";
            this.checkBox23EnableHighAlarmHumi.Size = new System.Drawing.Size(109, 17);
            this.checkBox23EnableHighAlarmHumi.TabIndex = 11;
            this.checkBox23EnableHighAlarmHumi.Text = "High Alarm (%) : ";
            this.checkBox23EnableHighAlarmHumi.UseVisualStyleBackColor = true;
            // 
            // checkBox23EnableLowAlarmHumi
            // 
            this.checkBox23EnableLowAlarmHumi.AutoSize = true;
            this.checkBox23EnableLowAlarmHumi.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox23EnableLowAlarmHumi.Location = new System.Drawing.Point(170, 283);
            this.checkBox23EnableLowAlarmHumi.Name = "checkBox23EnableLowAlarmHumi";
            this.checkBox23EnableLowAlarmHumi.Size = new System.Drawing.Size(107, 17);
            this.checkBox23EnableLowAlarmHumi.TabIndex = 10;
            this.checkBox23EnableLowAlarmHumi.Text = "Low Alarm (%) : ";
            this.checkBox23EnableLowAlarmHumi.UseVisualStyleBackColor = true;
            // 
            // textBox23HumiHighAlarm
            // 
            this.textBox23HumiHighAlarm.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox23HumiHighAlarm.Location = new System.Drawing.Point(307, 303);
            this.textBox23HumiHighAlarm.Name = "textBox23HumiHighAlarm";
            this.textBox23HumiHighAlarm.Size = new System.Drawing.Size(40, 14);
            this.textBox23HumiHighAlarm.TabIndex = 5;
            this.textBox23HumiHighAlarm.Text = "90";
            this.textBox23HumiHighAlarm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox23HumiLowAlarm
            // 
            this.textBox23HumiLowAlarm.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox23HumiLowAlarm.Location = new System.Drawing.Point(307, 283);
            this.textBox23HumiLowAlarm.Name = "textBox23HumiLowAlarm";
            this.textBox23HumiLowAlarm.Size = new System.Drawing.Size(40, 14);
            this.textBox23HumiLowAlarm.TabIndex = 4;
            this.textBox23HumiLowAlarm.Text = "10.0";
            this.textBox23HumiLowAlarm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // checkBox23HumiSamp
            // 
            this.checkBox23HumiSamp.AutoSize = true;
            this.checkBox23HumiSamp.Checked = true;
            this.checkBox23HumiSamp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox23HumiSamp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox23HumiSamp.Location = new System.Drawing.Point(5, 265);
            this.checkBox23HumiSamp.Name = "checkBox23HumiSamp";
            this.checkBox23HumiSamp.Size = new System.Drawing.Size(103, 17);
            this.checkBox23HumiSamp.TabIndex = 0;
            this.checkBox23HumiSamp.Text = "Enable Sampling";
            this.checkBox23HumiSamp.UseVisualStyleBackColor = true;
            this.checkBox23HumiSamp.CheckedChanged += new System.EventHandler(this.textBox23SR_TextChanged);
            // 
            // cb23TempLowRes
            // 
            this.cb23TempLowRes.AutoCheck = false;
            this.cb23TempLowRes.AutoSize = true;
            this.cb23TempLowRes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cb23TempLowRes.Location = new System.Drawing.Point(5, 179);
            this.cb23TempLowRes.Name = "cb23TempLowRes";
            this.cb23TempLowRes.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cb23TempLowRes.Size = new System.Drawing.Size(218, 17);
            this.cb23TempLowRes.TabIndex = 12;
            this.cb23TempLowRes.Text = "Low Resolution (0.5°C, up to 8196 logs)";
            this.cb23TempLowRes.UseVisualStyleBackColor = true;
            this.cb23TempLowRes.Click += new System.EventHandler(this.cb23TempLowRes_CheckedChanged);
            // 
            // checkBox23suta
            // 
            this.checkBox23suta.AutoSize = true;
            this.checkBox23suta.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox23suta.Location = new System.Drawing.Point(258, 162);
            this.checkBox23suta.Name = "checkBox23suta";
            this.checkBox23suta.Size = new System.Drawing.Size(182, 17);
            this.checkBox23suta.TabIndex = 8;
            this.checkBox23suta.Text = "Start Mission Upon Alarm Trigger";
            this.checkBox23suta.UseVisualStyleBackColor = true;
            // 
            // cb23TempHighRes
            // 
            this.cb23TempHighRes.AutoCheck = false;
            this.cb23TempHighRes.AutoSize = true;
            this.cb23TempHighRes.Checked = true;
            this.cb23TempHighRes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb23TempHighRes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cb23TempHighRes.Location = new System.Drawing.Point(5, 196);
            this.cb23TempHighRes.Name = "cb23TempHighRes";
            this.cb23TempHighRes.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cb23TempHighRes.Size = new System.Drawing.Size(238, 17);
            this.cb23TempHighRes.TabIndex = 13;
            this.cb23TempHighRes.Text = "High Resolution (0.0625°C, up to 4098 logs)";
            this.cb23TempHighRes.UseVisualStyleBackColor = true;
            this.cb23TempHighRes.Click += new System.EventHandler(this.cb23TempHighRes_CheckedChanged);
            // 
            // textBox23TempHighAlarm
            // 
            this.textBox23TempHighAlarm.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox23TempHighAlarm.Location = new System.Drawing.Point(397, 198);
            this.textBox23TempHighAlarm.Name = "textBox23TempHighAlarm";
            this.textBox23TempHighAlarm.Size = new System.Drawing.Size(40, 14);
            this.textBox23TempHighAlarm.TabIndex = 3;
            this.textBox23TempHighAlarm.Text = "70.0";
            this.textBox23TempHighAlarm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox23TempLowAlarm
            // 
            this.textBox23TempLowAlarm.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox23TempLowAlarm.Location = new System.Drawing.Point(397, 181);
            this.textBox23TempLowAlarm.Name = "textBox23TempLowAlarm";
            this.textBox23TempLowAlarm.Size = new System.Drawing.Size(40, 14);
            this.textBox23TempLowAlarm.TabIndex = 2;
            this.textBox23TempLowAlarm.Text = "0";
            this.textBox23TempLowAlarm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // checkBox23TempSamp
            // 
            this.checkBox23TempSamp.AutoSize = true;
            this.checkBox23TempSamp.Checked = true;
            this.checkBox23TempSamp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox23TempSamp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox23TempSamp.Location = new System.Drawing.Point(5, 162);
            this.checkBox23TempSamp.Name = "checkBox23TempSamp";
            this.checkBox23TempSamp.Size = new System.Drawing.Size(103, 17);
            this.checkBox23TempSamp.TabIndex = 0;
            this.checkBox23TempSamp.Text = "Enable Sampling";
            this.checkBox23TempSamp.UseVisualStyleBackColor = true;
            this.checkBox23TempSamp.CheckedChanged += new System.EventHandler(this.textBox23SR_TextChanged);
            // 
            // lbl23EndDateHour
            // 
            this.lbl23EndDateHour.AutoSize = true;
            this.lbl23EndDateHour.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl23EndDateHour.ForeColor = System.Drawing.Color.White;
            this.lbl23EndDateHour.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl23EndDateHour.Location = new System.Drawing.Point(163, 92);
            this.lbl23EndDateHour.Name = "lbl23EndDateHour";
            this.lbl23EndDateHour.Size = new System.Drawing.Size(93, 13);
            this.lbl23EndDateHour.TabIndex = 13;
            this.lbl23EndDateHour.Text = "lbl23EndDateHour";
            // 
            // lbl23EndMissionDate
            // 
            this.lbl23EndMissionDate.AutoSize = true;
            this.lbl23EndMissionDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl23EndMissionDate.ForeColor = System.Drawing.Color.White;
            this.lbl23EndMissionDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl23EndMissionDate.Location = new System.Drawing.Point(3, 92);
            this.lbl23EndMissionDate.Name = "lbl23EndMissionDate";
            this.lbl23EndMissionDate.Size = new System.Drawing.Size(150, 13);
            this.lbl23EndMissionDate.TabIndex = 12;
            this.lbl23EndMissionDate.Text = "Approximative end date :";
            // 
            // dateTime23Date
            // 
            this.dateTime23Date.Location = new System.Drawing.Point(5, 33);
            this.dateTime23Date.Name = "dateTime23Date";
            this.dateTime23Date.Size = new System.Drawing.Size(166, 21);
            this.dateTime23Date.TabIndex = 8;
            this.dateTime23Date.ValueChanged += new System.EventHandler(this.textBox23SR_TextChanged);
            // 
            // dateTime23Time
            // 
            this.dateTime23Time.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTime23Time.Location = new System.Drawing.Point(187, 34);
            this.dateTime23Time.Name = "dateTime23Time";
            this.dateTime23Time.ShowUpDown = true;
            this.dateTime23Time.Size = new System.Drawing.Size(137, 21);
            this.dateTime23Time.TabIndex = 9;
            this.dateTime23Time.ValueChanged += new System.EventHandler(this.textBox23SR_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(108, 94);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0, 13);
            this.label4.TabIndex = 6;
            // 
            // textBox23SR
            // 
            this.textBox23SR.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox23SR.Location = new System.Drawing.Point(201, 66);
            this.textBox23SR.Name = "textBox23SR";
            this.textBox23SR.Size = new System.Drawing.Size(60, 14);
            this.textBox23SR.TabIndex = 2;
            this.textBox23SR.Text = "60";
            this.textBox23SR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox23SR.TextChanged += new System.EventHandler(this.textBox23SR_TextChanged);
            // 
            // checkBox23RollOver
            // 
            this.checkBox23RollOver.AutoSize = true;
            this.checkBox23RollOver.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox23RollOver.Location = new System.Drawing.Point(328, 63);
            this.checkBox23RollOver.Name = "checkBox23RollOver";
            this.checkBox23RollOver.Size = new System.Drawing.Size(103, 17);
            this.checkBox23RollOver.TabIndex = 1;
            this.checkBox23RollOver.Text = "Enable Rollover ";
            this.checkBox23RollOver.UseVisualStyleBackColor = true;
            // 
            // checkBox23SynchClock
            // 
            this.checkBox23SynchClock.AutoSize = true;
            this.checkBox23SynchClock.Checked = true;
            this.checkBox23SynchClock.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox23SynchClock.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox23SynchClock.Location = new System.Drawing.Point(330, 39);
            this.checkBox23SynchClock.Name = "checkBox23SynchClock";
            this.checkBox23SynchClock.Size = new System.Drawing.Size(112, 17);
            this.checkBox23SynchClock.TabIndex = 0;
            this.checkBox23SynchClock.Text = "Synchronize Clock";
            this.checkBox23SynchClock.UseVisualStyleBackColor = true;
            // 
            // checkBox22SUTA
            // 
            this.checkBox22SUTA.AutoSize = true;
            this.checkBox22SUTA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox22SUTA.Location = new System.Drawing.Point(7, 249);
            this.checkBox22SUTA.Name = "checkBox22SUTA";
            this.checkBox22SUTA.Size = new System.Drawing.Size(182, 17);
            this.checkBox22SUTA.TabIndex = 8;
            this.checkBox22SUTA.Text = "Start Mission Upon Alarm Trigger";
            this.checkBox22SUTA.UseVisualStyleBackColor = true;
            // 
            // label22HighAlarm
            // 
            this.label22HighAlarm.AutoSize = true;
            this.label22HighAlarm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label22HighAlarm.Location = new System.Drawing.Point(22, 289);
            this.label22HighAlarm.Name = "label22HighAlarm";
            this.label22HighAlarm.Size = new System.Drawing.Size(88, 13);
            this.label22HighAlarm.TabIndex = 5;
            this.label22HighAlarm.Text = "High Alarm (°C) :";
            this.label22HighAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label22LowAlarm
            // 
            this.label22LowAlarm.AutoSize = true;
            this.label22LowAlarm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label22LowAlarm.Location = new System.Drawing.Point(22, 272);
            this.label22LowAlarm.Name = "label22LowAlarm";
            this.label22LowAlarm.Size = new System.Drawing.Size(86, 13);
            this.label22LowAlarm.TabIndex = 4;
            this.label22LowAlarm.Text = "Low Alarm (°C) :";
            this.label22LowAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox22HighAlarm
            // 
            this.textBox22HighAlarm.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox22HighAlarm.Location = new System.Drawing.Point(149, 289);
            this.textBox22HighAlarm.Name = "textBox22HighAlarm";
            this.textBox22HighAlarm.Size = new System.Drawing.Size(40, 14);
            this.textBox22HighAlarm.TabIndex = 3;
            this.textBox22HighAlarm.Text = "80";
            this.textBox22HighAlarm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox22LowAlarm
            // 
            this.textBox22LowAlarm.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox22LowAlarm.Location = new System.Drawing.Point(149, 272);
            this.textBox22LowAlarm.Name = "textBox22LowAlarm";
            this.textBox22LowAlarm.Size = new System.Drawing.Size(40, 14);
            this.textBox22LowAlarm.TabIndex = 2;
            this.textBox22LowAlarm.Text = "0";
            this.textBox22LowAlarm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // checkBox22Alarm
            // 
            this.checkBox22Alarm.AutoSize = true;
            this.checkBox22Alarm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox22Alarm.Location = new System.Drawing.Point(7, 182);
            this.checkBox22Alarm.Name = "checkBox22Alarm";
            this.checkBox22Alarm.Size = new System.Drawing.Size(88, 17);
            this.checkBox22Alarm.TabIndex = 1;
            this.checkBox22Alarm.Text = "Enable Alarm";
            this.checkBox22Alarm.UseVisualStyleBackColor = true;
            // 
            // checkBox22Samp
            // 
            this.checkBox22Samp.AutoSize = true;
            this.checkBox22Samp.Checked = true;
            this.checkBox22Samp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox22Samp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox22Samp.Location = new System.Drawing.Point(7, 165);
            this.checkBox22Samp.Name = "checkBox22Samp";
            this.checkBox22Samp.Size = new System.Drawing.Size(103, 17);
            this.checkBox22Samp.TabIndex = 0;
            this.checkBox22Samp.Text = "Enable Sampling";
            this.checkBox22Samp.UseVisualStyleBackColor = true;
            // 
            // lbl22EndDateHour
            // 
            this.lbl22EndDateHour.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl22EndDateHour.AutoSize = true;
            this.lbl22EndDateHour.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl22EndDateHour.ForeColor = System.Drawing.Color.White;
            this.lbl22EndDateHour.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl22EndDateHour.Location = new System.Drawing.Point(163, 104);
            this.lbl22EndDateHour.Name = "lbl22EndDateHour";
            this.lbl22EndDateHour.Size = new System.Drawing.Size(50, 13);
            this.lbl22EndDateHour.TabIndex = 13;
            this.lbl22EndDateHour.Text = "end date";
            this.lbl22EndDateHour.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl22EndMissionDate
            // 
            this.lbl22EndMissionDate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl22EndMissionDate.AutoSize = true;
            this.lbl22EndMissionDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl22EndMissionDate.ForeColor = System.Drawing.Color.White;
            this.lbl22EndMissionDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl22EndMissionDate.Location = new System.Drawing.Point(9, 105);
            this.lbl22EndMissionDate.Name = "lbl22EndMissionDate";
            this.lbl22EndMissionDate.Size = new System.Drawing.Size(150, 13);
            this.lbl22EndMissionDate.TabIndex = 12;
            this.lbl22EndMissionDate.Text = "Approximative end date :";
            this.lbl22EndMissionDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb22TempHighRes
            // 
            this.cb22TempHighRes.AutoCheck = false;
            this.cb22TempHighRes.AutoSize = true;
            this.cb22TempHighRes.Checked = true;
            this.cb22TempHighRes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb22TempHighRes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cb22TempHighRes.Location = new System.Drawing.Point(7, 216);
            this.cb22TempHighRes.Name = "cb22TempHighRes";
            this.cb22TempHighRes.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cb22TempHighRes.Size = new System.Drawing.Size(238, 17);
            this.cb22TempHighRes.TabIndex = 8;
            this.cb22TempHighRes.Text = "High Resolution (0.0625°C, up to 4098 logs)";
            this.cb22TempHighRes.UseVisualStyleBackColor = true;
            this.cb22TempHighRes.Click += new System.EventHandler(this.cb22TempHighRes_CheckedChanged);
            // 
            // cb22TempLowRes
            // 
            this.cb22TempLowRes.AutoCheck = false;
            this.cb22TempLowRes.AutoSize = true;
            this.cb22TempLowRes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cb22TempLowRes.Location = new System.Drawing.Point(7, 199);
            this.cb22TempLowRes.Name = "cb22TempLowRes";
            this.cb22TempLowRes.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cb22TempLowRes.Size = new System.Drawing.Size(218, 17);
            this.cb22TempLowRes.TabIndex = 7;
            this.cb22TempLowRes.Text = "Low Resolution (0.5°C, up to 8196 logs)";
            this.cb22TempLowRes.UseVisualStyleBackColor = true;
            this.cb22TempLowRes.Click += new System.EventHandler(this.cb22TempLowRes_CheckedChanged);
            // 
            // dateTime22Date
            // 
            this.dateTime22Date.Location = new System.Drawing.Point(7, 36);
            this.dateTime22Date.Name = "dateTime22Date";
            this.dateTime22Date.RightToLeftLayout = true;
            this.dateTime22Date.Size = new System.Drawing.Size(152, 21);
            this.dateTime22Date.TabIndex = 6;
            this.dateTime22Date.ValueChanged += new System.EventHandler(this.textBox22SR_TextChanged);
            // 
            // dateTime22Time
            // 
            this.dateTime22Time.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTime22Time.Location = new System.Drawing.Point(169, 36);
            this.dateTime22Time.Name = "dateTime22Time";
            this.dateTime22Time.ShowUpDown = true;
            this.dateTime22Time.Size = new System.Drawing.Size(137, 21);
            this.dateTime22Time.TabIndex = 5;
            this.dateTime22Time.ValueChanged += new System.EventHandler(this.textBox22SR_TextChanged);
            // 
            // textBox22SR
            // 
            this.textBox22SR.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox22SR.Location = new System.Drawing.Point(192, 68);
            this.textBox22SR.Name = "textBox22SR";
            this.textBox22SR.Size = new System.Drawing.Size(62, 14);
            this.textBox22SR.TabIndex = 4;
            this.textBox22SR.Text = "60";
            this.textBox22SR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox22SR.TextChanged += new System.EventHandler(this.textBox22SR_TextChanged);
            // 
            // checkBox22Rollover
            // 
            this.checkBox22Rollover.AutoSize = true;
            this.checkBox22Rollover.FlatAppearance.BorderSize = 0;
            this.checkBox22Rollover.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox22Rollover.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox22Rollover.Location = new System.Drawing.Point(312, 67);
            this.checkBox22Rollover.Name = "checkBox22Rollover";
            this.checkBox22Rollover.Size = new System.Drawing.Size(100, 17);
            this.checkBox22Rollover.TabIndex = 1;
            this.checkBox22Rollover.Text = "Enable Rollover";
            this.checkBox22Rollover.UseVisualStyleBackColor = true;
            // 
            // checkBox22SynchClock
            // 
            this.checkBox22SynchClock.AutoSize = true;
            this.checkBox22SynchClock.Checked = true;
            this.checkBox22SynchClock.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox22SynchClock.FlatAppearance.BorderSize = 0;
            this.checkBox22SynchClock.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox22SynchClock.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox22SynchClock.Location = new System.Drawing.Point(312, 40);
            this.checkBox22SynchClock.Name = "checkBox22SynchClock";
            this.checkBox22SynchClock.Size = new System.Drawing.Size(112, 17);
            this.checkBox22SynchClock.TabIndex = 0;
            this.checkBox22SynchClock.Text = "Synchronize Clock";
            this.checkBox22SynchClock.UseVisualStyleBackColor = true;
            // 
            // label21HighAlarm
            // 
            this.label21HighAlarm.AutoSize = true;
            this.label21HighAlarm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label21HighAlarm.Location = new System.Drawing.Point(310, 170);
            this.label21HighAlarm.Name = "label21HighAlarm";
            this.label21HighAlarm.Size = new System.Drawing.Size(88, 13);
            this.label21HighAlarm.TabIndex = 11;
            this.label21HighAlarm.Text = "High Alarm (°C) :";
            this.label21HighAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label21LowAlarm
            // 
            this.label21LowAlarm.AutoSize = true;
            this.label21LowAlarm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label21LowAlarm.Location = new System.Drawing.Point(159, 170);
            this.label21LowAlarm.Name = "label21LowAlarm";
            this.label21LowAlarm.Size = new System.Drawing.Size(86, 13);
            this.label21LowAlarm.TabIndex = 10;
            this.label21LowAlarm.Text = "Low Alarm (°C) :";
            this.label21LowAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label21Sec
            // 
            this.label21Sec.AutoSize = true;
            this.label21Sec.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label21Sec.Location = new System.Drawing.Point(47, 297);
            this.label21Sec.Name = "label21Sec";
            this.label21Sec.Size = new System.Drawing.Size(42, 13);
            this.label21Sec.TabIndex = 7;
            this.label21Sec.Text = "Second";
            this.label21Sec.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label21Min
            // 
            this.label21Min.AutoSize = true;
            this.label21Min.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label21Min.Location = new System.Drawing.Point(52, 272);
            this.label21Min.Name = "label21Min";
            this.label21Min.Size = new System.Drawing.Size(39, 13);
            this.label21Min.TabIndex = 6;
            this.label21Min.Text = "Minute";
            this.label21Min.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label21Hour
            // 
            this.label21Hour.AutoSize = true;
            this.label21Hour.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label21Hour.Location = new System.Drawing.Point(60, 247);
            this.label21Hour.Name = "label21Hour";
            this.label21Hour.Size = new System.Drawing.Size(30, 13);
            this.label21Hour.TabIndex = 5;
            this.label21Hour.Text = "Hour";
            this.label21Hour.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label21DayOfWeek
            // 
            this.label21DayOfWeek.AutoSize = true;
            this.label21DayOfWeek.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label21DayOfWeek.Location = new System.Drawing.Point(12, 224);
            this.label21DayOfWeek.Name = "label21DayOfWeek";
            this.label21DayOfWeek.Size = new System.Drawing.Size(79, 13);
            this.label21DayOfWeek.TabIndex = 4;
            this.label21DayOfWeek.Text = "Day (1 = Sun.)";
            this.label21DayOfWeek.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox21Sec
            // 
            this.textBox21Sec.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox21Sec.Location = new System.Drawing.Point(97, 299);
            this.textBox21Sec.Name = "textBox21Sec";
            this.textBox21Sec.Size = new System.Drawing.Size(38, 14);
            this.textBox21Sec.TabIndex = 3;
            this.textBox21Sec.Text = "0";
            this.textBox21Sec.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox21HighAlarm
            // 
            this.textBox21HighAlarm.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox21HighAlarm.Location = new System.Drawing.Point(408, 170);
            this.textBox21HighAlarm.Name = "textBox21HighAlarm";
            this.textBox21HighAlarm.Size = new System.Drawing.Size(45, 14);
            this.textBox21HighAlarm.TabIndex = 5;
            this.textBox21HighAlarm.Text = "80";
            this.textBox21HighAlarm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox21Min
            // 
            this.textBox21Min.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox21Min.Location = new System.Drawing.Point(97, 274);
            this.textBox21Min.Name = "textBox21Min";
            this.textBox21Min.Size = new System.Drawing.Size(38, 14);
            this.textBox21Min.TabIndex = 2;
            this.textBox21Min.Text = "0";
            this.textBox21Min.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox21LowAlarm
            // 
            this.textBox21LowAlarm.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox21LowAlarm.Location = new System.Drawing.Point(249, 170);
            this.textBox21LowAlarm.Name = "textBox21LowAlarm";
            this.textBox21LowAlarm.Size = new System.Drawing.Size(45, 14);
            this.textBox21LowAlarm.TabIndex = 4;
            this.textBox21LowAlarm.Text = "-15";
            this.textBox21LowAlarm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox21Hour
            // 
            this.textBox21Hour.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox21Hour.Location = new System.Drawing.Point(97, 249);
            this.textBox21Hour.Name = "textBox21Hour";
            this.textBox21Hour.Size = new System.Drawing.Size(38, 14);
            this.textBox21Hour.TabIndex = 1;
            this.textBox21Hour.Text = "0";
            this.textBox21Hour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox21Day
            // 
            this.textBox21Day.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox21Day.Location = new System.Drawing.Point(97, 224);
            this.textBox21Day.Name = "textBox21Day";
            this.textBox21Day.Size = new System.Drawing.Size(38, 14);
            this.textBox21Day.TabIndex = 0;
            this.textBox21Day.Text = "1";
            this.textBox21Day.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // radioButton21Week
            // 
            this.radioButton21Week.AutoSize = true;
            this.radioButton21Week.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton21Week.Location = new System.Drawing.Point(199, 297);
            this.radioButton21Week.Name = "radioButton21Week";
            this.radioButton21Week.Size = new System.Drawing.Size(83, 17);
            this.radioButton21Week.TabIndex = 4;
            this.radioButton21Week.Text = "Every Week";
            this.radioButton21Week.UseVisualStyleBackColor = true;
            // 
            // radioButton21Day
            // 
            this.radioButton21Day.AutoSize = true;
            this.radioButton21Day.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton21Day.Location = new System.Drawing.Point(199, 278);
            this.radioButton21Day.Name = "radioButton21Day";
            this.radioButton21Day.Size = new System.Drawing.Size(75, 17);
            this.radioButton21Day.TabIndex = 3;
            this.radioButton21Day.Text = "Every Day";
            this.radioButton21Day.UseVisualStyleBackColor = true;
            // 
            // radioButton21Hour
            // 
            this.radioButton21Hour.AutoSize = true;
            this.radioButton21Hour.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton21Hour.Location = new System.Drawing.Point(199, 260);
            this.radioButton21Hour.Name = "radioButton21Hour";
            this.radioButton21Hour.Size = new System.Drawing.Size(79, 17);
            this.radioButton21Hour.TabIndex = 2;
            this.radioButton21Hour.Text = "Every Hour";
            this.radioButton21Hour.UseVisualStyleBackColor = true;
            // 
            // radioButton21Min
            // 
            this.radioButton21Min.AutoSize = true;
            this.radioButton21Min.Checked = true;
            this.radioButton21Min.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.radioButton21Min.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton21Min.Location = new System.Drawing.Point(199, 242);
            this.radioButton21Min.Name = "radioButton21Min";
            this.radioButton21Min.Size = new System.Drawing.Size(88, 17);
            this.radioButton21Min.TabIndex = 1;
            this.radioButton21Min.TabStop = true;
            this.radioButton21Min.Text = "Every Minute";
            this.radioButton21Min.UseVisualStyleBackColor = true;
            // 
            // radioButton21Sec
            // 
            this.radioButton21Sec.AutoSize = true;
            this.radioButton21Sec.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton21Sec.Location = new System.Drawing.Point(199, 224);
            this.radioButton21Sec.Name = "radioButton21Sec";
            this.radioButton21Sec.Size = new System.Drawing.Size(91, 17);
            this.radioButton21Sec.TabIndex = 0;
            this.radioButton21Sec.Text = "Every Second";
            this.radioButton21Sec.UseVisualStyleBackColor = true;
            // 
            // checkBoxEnableAlarm
            // 
            this.checkBoxEnableAlarm.AutoSize = true;
            this.checkBoxEnableAlarm.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxEnableAlarm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxEnableAlarm.Location = new System.Drawing.Point(12, 169);
            this.checkBoxEnableAlarm.Name = "checkBoxEnableAlarm";
            this.checkBoxEnableAlarm.Size = new System.Drawing.Size(116, 17);
            this.checkBoxEnableAlarm.TabIndex = 0;
            this.checkBoxEnableAlarm.Text = "Enable Clock Alarm";
            this.checkBoxEnableAlarm.UseVisualStyleBackColor = true;
            // 
            // checkBox21RollOver
            // 
            this.checkBox21RollOver.AutoSize = true;
            this.checkBox21RollOver.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox21RollOver.ForeColor = System.Drawing.Color.White;
            this.checkBox21RollOver.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox21RollOver.Location = new System.Drawing.Point(296, 65);
            this.checkBox21RollOver.Name = "checkBox21RollOver";
            this.checkBox21RollOver.Size = new System.Drawing.Size(100, 17);
            this.checkBox21RollOver.TabIndex = 1;
            this.checkBox21RollOver.Text = "Enable Rollover";
            this.checkBox21RollOver.UseVisualStyleBackColor = true;
            // 
            // lbl21EndDateHour
            // 
            this.lbl21EndDateHour.AutoSize = true;
            this.lbl21EndDateHour.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl21EndDateHour.ForeColor = System.Drawing.Color.White;
            this.lbl21EndDateHour.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl21EndDateHour.Location = new System.Drawing.Point(182, 97);
            this.lbl21EndDateHour.Name = "lbl21EndDateHour";
            this.lbl21EndDateHour.Size = new System.Drawing.Size(81, 13);
            this.lbl21EndDateHour.TabIndex = 11;
            this.lbl21EndDateHour.Text = "lblEndDateHour";
            // 
            // lbl21EndMissionDate
            // 
            this.lbl21EndMissionDate.AutoSize = true;
            this.lbl21EndMissionDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl21EndMissionDate.ForeColor = System.Drawing.Color.White;
            this.lbl21EndMissionDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl21EndMissionDate.Location = new System.Drawing.Point(12, 97);
            this.lbl21EndMissionDate.Name = "lbl21EndMissionDate";
            this.lbl21EndMissionDate.Size = new System.Drawing.Size(150, 13);
            this.lbl21EndMissionDate.TabIndex = 10;
            this.lbl21EndMissionDate.Text = "Approximative end date :";
            // 
            // dateTime21Time
            // 
            this.dateTime21Time.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTime21Time.Location = new System.Drawing.Point(171, 30);
            this.dateTime21Time.Name = "dateTime21Time";
            this.dateTime21Time.ShowUpDown = true;
            this.dateTime21Time.Size = new System.Drawing.Size(119, 21);
            this.dateTime21Time.TabIndex = 9;
            this.dateTime21Time.ValueChanged += new System.EventHandler(this.textBox21SR_TextChanged);
            // 
            // dateTime21Date
            // 
            this.dateTime21Date.Location = new System.Drawing.Point(12, 30);
            this.dateTime21Date.Name = "dateTime21Date";
            this.dateTime21Date.Size = new System.Drawing.Size(147, 21);
            this.dateTime21Date.TabIndex = 8;
            this.dateTime21Date.ValueChanged += new System.EventHandler(this.textBox21SR_TextChanged);
            // 
            // startsOn21
            // 
            this.startsOn21.AutoSize = true;
            this.startsOn21.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.startsOn21.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.startsOn21.Location = new System.Drawing.Point(9, 14);
            this.startsOn21.Name = "startsOn21";
            this.startsOn21.Size = new System.Drawing.Size(68, 13);
            this.startsOn21.TabIndex = 7;
            this.startsOn21.Text = "Starts on  :";
            this.startsOn21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label21SR
            // 
            this.label21SR.AutoSize = true;
            this.label21SR.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21SR.ForeColor = System.Drawing.Color.White;
            this.label21SR.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label21SR.Location = new System.Drawing.Point(12, 67);
            this.label21SR.Name = "label21SR";
            this.label21SR.Size = new System.Drawing.Size(85, 13);
            this.label21SR.TabIndex = 6;
            this.label21SR.Text = "Sample Rate :";
            this.label21SR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox21SR
            // 
            this.textBox21SR.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox21SR.Location = new System.Drawing.Point(179, 67);
            this.textBox21SR.Name = "textBox21SR";
            this.textBox21SR.Size = new System.Drawing.Size(55, 14);
            this.textBox21SR.TabIndex = 2;
            this.textBox21SR.Text = "1";
            this.textBox21SR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox21SR.TextChanged += new System.EventHandler(this.textBox21SR_TextChanged);
            // 
            // checkBox21SynchClock
            // 
            this.checkBox21SynchClock.AutoSize = true;
            this.checkBox21SynchClock.Checked = true;
            this.checkBox21SynchClock.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox21SynchClock.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox21SynchClock.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox21SynchClock.Location = new System.Drawing.Point(296, 32);
            this.checkBox21SynchClock.Name = "checkBox21SynchClock";
            this.checkBox21SynchClock.Size = new System.Drawing.Size(112, 17);
            this.checkBox21SynchClock.TabIndex = 0;
            this.checkBox21SynchClock.Text = "Synchronize Clock";
            this.checkBox21SynchClock.UseVisualStyleBackColor = true;
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.statusStrip1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelMissionStatus,
            this.toolStripStatusMissioning,
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 713);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 10, 0);
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip1.Size = new System.Drawing.Size(950, 22);
            this.statusStrip1.TabIndex = 71;
            this.statusStrip1.Visible = false;
            // 
            // labelMissionStatus
            // 
            this.labelMissionStatus.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.labelMissionStatus.ForeColor = System.Drawing.Color.OrangeRed;
            this.labelMissionStatus.Name = "labelMissionStatus";
            this.labelMissionStatus.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripStatusMissioning
            // 
            this.toolStripStatusMissioning.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.toolStripStatusMissioning.ForeColor = System.Drawing.Color.OrangeRed;
            this.toolStripStatusMissioning.Name = "toolStripStatusMissioning";
            this.toolStripStatusMissioning.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.ForeColor = System.Drawing.Color.Black;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(130, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // timerDateTimeUpdate
            // 
            this.timerDateTimeUpdate.Interval = 1000;
            this.timerDateTimeUpdate.Tick += new System.EventHandler(this.timerDateTimeUpdate_Tick);
            // 
            // listBoxStopStatus
            // 
            this.listBoxStopStatus.BackColor = System.Drawing.Color.White;
            this.listBoxStopStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBoxStopStatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBoxStopStatus.Enabled = false;
            this.listBoxStopStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxStopStatus.FormattingEnabled = true;
            this.listBoxStopStatus.IntegralHeight = false;
            this.listBoxStopStatus.ItemHeight = 16;
            this.listBoxStopStatus.Location = new System.Drawing.Point(386, 86);
            this.listBoxStopStatus.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.listBoxStopStatus.Name = "listBoxStopStatus";
            this.listBoxStopStatus.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.listBoxStopStatus.Size = new System.Drawing.Size(57, 175);
            this.listBoxStopStatus.TabIndex = 72;
            this.listBoxStopStatus.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBoxStopStatus_DrawItem);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(387, 67);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(44, 16);
            this.lblStatus.TabIndex = 73;
            this.lblStatus.Text = "Status";
            // 
            // btn21DownloadTxt
            // 
            this.btn21DownloadTxt.BackColor = System.Drawing.Color.Transparent;
            this.btn21DownloadTxt.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn21DownloadTxt.BackgroundImage")));
            this.btn21DownloadTxt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn21DownloadTxt.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.btn21DownloadTxt.FlatAppearance.BorderSize = 0;
            this.btn21DownloadTxt.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn21DownloadTxt.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn21DownloadTxt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn21DownloadTxt.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn21DownloadTxt.ForeColor = System.Drawing.Color.Transparent;
            this.btn21DownloadTxt.Location = new System.Drawing.Point(711, 608);
            this.btn21DownloadTxt.Name = "btn21DownloadTxt";
            this.btn21DownloadTxt.Size = new System.Drawing.Size(123, 78);
            this.btn21DownloadTxt.TabIndex = 3;
            this.btn21DownloadTxt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btn21DownloadTxt.UseVisualStyleBackColor = false;
            this.btn21DownloadTxt.Click += new System.EventHandler(this.btn21DownloadTxt_Click);
            this.btn21DownloadTxt.MouseEnter += new System.EventHandler(this.btn21DownloadTxt_MouseEnter);
            this.btn21DownloadTxt.MouseLeave += new System.EventHandler(this.btn21DownloadTxt_MouseLeave);
            // 
            // btn21DownloadXlsx
            // 
            this.btn21DownloadXlsx.BackColor = System.Drawing.Color.Transparent;
            this.btn21DownloadXlsx.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn21DownloadXlsx.BackgroundImage")));
            this.btn21DownloadXlsx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn21DownloadXlsx.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.btn21DownloadXlsx.FlatAppearance.BorderSize = 0;
            this.btn21DownloadXlsx.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn21DownloadXlsx.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn21DownloadXlsx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn21DownloadXlsx.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn21DownloadXlsx.ForeColor = System.Drawing.Color.Transparent;
            this.btn21DownloadXlsx.Location = new System.Drawing.Point(582, 605);
            this.btn21DownloadXlsx.Name = "btn21DownloadXlsx";
            this.btn21DownloadXlsx.Size = new System.Drawing.Size(123, 78);
            this.btn21DownloadXlsx.TabIndex = 1;
            this.btn21DownloadXlsx.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btn21DownloadXlsx.UseVisualStyleBackColor = false;
            this.btn21DownloadXlsx.Click += new System.EventHandler(this.button21Download_Click);
            this.btn21DownloadXlsx.MouseEnter += new System.EventHandler(this.btn21DownloadXlsx_MouseEnter);
            this.btn21DownloadXlsx.MouseLeave += new System.EventHandler(this.btn21DownloadXlsx_MouseLeave);
            // 
            // richTextBoxDescriptionFree
            // 
            this.richTextBoxDescriptionFree.BackColor = System.Drawing.Color.White;
            this.richTextBoxDescriptionFree.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxDescriptionFree.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.richTextBoxDescriptionFree.ForeColor = System.Drawing.Color.DimGray;
            this.richTextBoxDescriptionFree.Location = new System.Drawing.Point(474, 86);
            this.richTextBoxDescriptionFree.Name = "richTextBoxDescriptionFree";
            this.richTextBoxDescriptionFree.Size = new System.Drawing.Size(456, 175);
            this.richTextBoxDescriptionFree.TabIndex = 77;
            this.richTextBoxDescriptionFree.Text = "";
            // 
            // panelIbuttonMission21
            // 
            this.panelIbuttonMission21.BackColor = System.Drawing.Color.Transparent;
            this.panelIbuttonMission21.Controls.Add(this.alarmConfig);
            this.panelIbuttonMission21.Controls.Add(this.AlarmOn21);
            this.panelIbuttonMission21.Controls.Add(this.frequency);
            this.panelIbuttonMission21.Controls.Add(this.buttonInitiateMission21);
            this.panelIbuttonMission21.Controls.Add(this.second21);
            this.panelIbuttonMission21.Controls.Add(this.startTime21);
            this.panelIbuttonMission21.Controls.Add(this.lbl21EndMissionDate);
            this.panelIbuttonMission21.Controls.Add(this.label21HighAlarm);
            this.panelIbuttonMission21.Controls.Add(this.checkBoxEnableAlarm);
            this.panelIbuttonMission21.Controls.Add(this.radioButton21Week);
            this.panelIbuttonMission21.Controls.Add(this.label21DayOfWeek);
            this.panelIbuttonMission21.Controls.Add(this.textBox21Day);
            this.panelIbuttonMission21.Controls.Add(this.checkBox21RollOver);
            this.panelIbuttonMission21.Controls.Add(this.label21LowAlarm);
            this.panelIbuttonMission21.Controls.Add(this.checkBox21SynchClock);
            this.panelIbuttonMission21.Controls.Add(this.textBox21Hour);
            this.panelIbuttonMission21.Controls.Add(this.label21SR);
            this.panelIbuttonMission21.Controls.Add(this.textBox21LowAlarm);
            this.panelIbuttonMission21.Controls.Add(this.radioButton21Min);
            this.panelIbuttonMission21.Controls.Add(this.label21Sec);
            this.panelIbuttonMission21.Controls.Add(this.radioButton21Day);
            this.panelIbuttonMission21.Controls.Add(this.textBox21Min);
            this.panelIbuttonMission21.Controls.Add(this.lbl21EndDateHour);
            this.panelIbuttonMission21.Controls.Add(this.textBox21HighAlarm);
            this.panelIbuttonMission21.Controls.Add(this.radioButton21Sec);
            this.panelIbuttonMission21.Controls.Add(this.radioButton21Hour);
            this.panelIbuttonMission21.Controls.Add(this.label21Min);
            this.panelIbuttonMission21.Controls.Add(this.dateTime21Time);
            this.panelIbuttonMission21.Controls.Add(this.textBox21Sec);
            this.panelIbuttonMission21.Controls.Add(this.textBox21SR);
            this.panelIbuttonMission21.Controls.Add(this.label21Hour);
            this.panelIbuttonMission21.Controls.Add(this.startsOn21);
            this.panelIbuttonMission21.Controls.Add(this.dateTime21Date);
            this.panelIbuttonMission21.ForeColor = System.Drawing.Color.White;
            this.panelIbuttonMission21.Location = new System.Drawing.Point(465, 392);
            this.panelIbuttonMission21.Name = "panelIbuttonMission21";
            this.panelIbuttonMission21.Size = new System.Drawing.Size(477, 341);
            this.panelIbuttonMission21.TabIndex = 78;
            // 
            // alarmConfig
            // 
            this.alarmConfig.AutoSize = true;
            this.alarmConfig.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.alarmConfig.Location = new System.Drawing.Point(136, 130);
            this.alarmConfig.Name = "alarmConfig";
            this.alarmConfig.Size = new System.Drawing.Size(187, 17);
            this.alarmConfig.TabIndex = 19;
            this.alarmConfig.Text = "ALARM CONFIGURATION";
            // 
            // AlarmOn21
            // 
            this.AlarmOn21.AutoSize = true;
            this.AlarmOn21.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.AlarmOn21.Location = new System.Drawing.Point(12, 203);
            this.AlarmOn21.Name = "AlarmOn21";
            this.AlarmOn21.Size = new System.Drawing.Size(65, 13);
            this.AlarmOn21.TabIndex = 18;
            this.AlarmOn21.Text = "ALARM ON";
            // 
            // frequency
            // 
            this.frequency.AutoSize = true;
            this.frequency.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.frequency.Location = new System.Drawing.Point(196, 203);
            this.frequency.Name = "frequency";
            this.frequency.Size = new System.Drawing.Size(70, 13);
            this.frequency.TabIndex = 17;
            this.frequency.Text = "FREQUENCY";
            // 
            // buttonInitiateMission21
            // 
            this.buttonInitiateMission21.BackColor = System.Drawing.Color.Transparent;
            this.buttonInitiateMission21.BackgroundImage = global::WeeButton.Properties.Resources.Bouton_LaunchMission;
            this.buttonInitiateMission21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonInitiateMission21.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonInitiateMission21.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonInitiateMission21.FlatAppearance.BorderSize = 0;
            this.buttonInitiateMission21.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonInitiateMission21.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonInitiateMission21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonInitiateMission21.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonInitiateMission21.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.buttonInitiateMission21.Location = new System.Drawing.Point(351, 224);
            this.buttonInitiateMission21.Name = "buttonInitiateMission21";
            this.buttonInitiateMission21.Size = new System.Drawing.Size(100, 96);
            this.buttonInitiateMission21.TabIndex = 16;
            this.buttonInitiateMission21.UseVisualStyleBackColor = false;
            this.buttonInitiateMission21.Click += new System.EventHandler(this.buttonInitiateMission21_Click);
            this.buttonInitiateMission21.MouseEnter += new System.EventHandler(this.buttonInitiateMission21_MouseEnter);
            this.buttonInitiateMission21.MouseLeave += new System.EventHandler(this.buttonInitiateMission21_MouseLeave);
            // 
            // second21
            // 
            this.second21.AutoSize = true;
            this.second21.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.second21.Location = new System.Drawing.Point(239, 68);
            this.second21.Name = "second21";
            this.second21.Size = new System.Drawing.Size(35, 13);
            this.second21.TabIndex = 13;
            this.second21.Text = "(min.)";
            // 
            // startTime21
            // 
            this.startTime21.AutoSize = true;
            this.startTime21.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.startTime21.Location = new System.Drawing.Point(170, 17);
            this.startTime21.Name = "startTime21";
            this.startTime21.Size = new System.Drawing.Size(73, 13);
            this.startTime21.TabIndex = 12;
            this.startTime21.Text = "Start Time :";
            // 
            // panelIbuttonMission22
            // 
            this.panelIbuttonMission22.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.panelIbuttonMission22.BackColor = System.Drawing.Color.Transparent;
            this.panelIbuttonMission22.Controls.Add(this.missionChannelTemp22);
            this.panelIbuttonMission22.Controls.Add(this.startTime22);
            this.panelIbuttonMission22.Controls.Add(this.startsOn22);
            this.panelIbuttonMission22.Controls.Add(this.second22);
            this.panelIbuttonMission22.Controls.Add(this.sampleRate22);
            this.panelIbuttonMission22.Controls.Add(this.checkBox22SUTA);
            this.panelIbuttonMission22.Controls.Add(this.buttonInitiateMission22);
            this.panelIbuttonMission22.Controls.Add(this.label22HighAlarm);
            this.panelIbuttonMission22.Controls.Add(this.lbl22EndDateHour);
            this.panelIbuttonMission22.Controls.Add(this.label22LowAlarm);
            this.panelIbuttonMission22.Controls.Add(this.lbl22EndMissionDate);
            this.panelIbuttonMission22.Controls.Add(this.textBox22HighAlarm);
            this.panelIbuttonMission22.Controls.Add(this.textBox22LowAlarm);
            this.panelIbuttonMission22.Controls.Add(this.cb22TempHighRes);
            this.panelIbuttonMission22.Controls.Add(this.checkBox22Alarm);
            this.panelIbuttonMission22.Controls.Add(this.cb22TempLowRes);
            this.panelIbuttonMission22.Controls.Add(this.checkBox22Samp);
            this.panelIbuttonMission22.Controls.Add(this.dateTime22Date);
            this.panelIbuttonMission22.Controls.Add(this.checkBox22SynchClock);
            this.panelIbuttonMission22.Controls.Add(this.dateTime22Time);
            this.panelIbuttonMission22.Controls.Add(this.checkBox22Rollover);
            this.panelIbuttonMission22.Controls.Add(this.textBox22SR);
            this.panelIbuttonMission22.Location = new System.Drawing.Point(468, 395);
            this.panelIbuttonMission22.Name = "panelIbuttonMission22";
            this.panelIbuttonMission22.Size = new System.Drawing.Size(474, 338);
            this.panelIbuttonMission22.TabIndex = 79;
            // 
            // missionChannelTemp22
            // 
            this.missionChannelTemp22.AutoSize = true;
            this.missionChannelTemp22.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.missionChannelTemp22.Location = new System.Drawing.Point(181, 132);
            this.missionChannelTemp22.Name = "missionChannelTemp22";
            this.missionChannelTemp22.Size = new System.Drawing.Size(114, 17);
            this.missionChannelTemp22.TabIndex = 22;
            this.missionChannelTemp22.Text = "TEMPERATURE";
            // 
            // startTime22
            // 
            this.startTime22.AutoSize = true;
            this.startTime22.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.startTime22.Location = new System.Drawing.Point(165, 20);
            this.startTime22.Name = "startTime22";
            this.startTime22.Size = new System.Drawing.Size(73, 13);
            this.startTime22.TabIndex = 21;
            this.startTime22.Text = "Start Time :";
            // 
            // startsOn22
            // 
            this.startsOn22.AutoSize = true;
            this.startsOn22.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.startsOn22.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.startsOn22.Location = new System.Drawing.Point(7, 20);
            this.startsOn22.Name = "startsOn22";
            this.startsOn22.Size = new System.Drawing.Size(65, 13);
            this.startsOn22.TabIndex = 20;
            this.startsOn22.Text = "Starts on :";
            this.startsOn22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // second22
            // 
            this.second22.AutoSize = true;
            this.second22.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.second22.Location = new System.Drawing.Point(260, 68);
            this.second22.Name = "second22";
            this.second22.Size = new System.Drawing.Size(35, 13);
            this.second22.TabIndex = 19;
            this.second22.Text = "(sec.)";
            // 
            // sampleRate22
            // 
            this.sampleRate22.AutoSize = true;
            this.sampleRate22.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sampleRate22.ForeColor = System.Drawing.Color.White;
            this.sampleRate22.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.sampleRate22.Location = new System.Drawing.Point(10, 68);
            this.sampleRate22.Name = "sampleRate22";
            this.sampleRate22.Size = new System.Drawing.Size(85, 13);
            this.sampleRate22.TabIndex = 18;
            this.sampleRate22.Text = "Sample Rate :";
            this.sampleRate22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonInitiateMission22
            // 
            this.buttonInitiateMission22.BackColor = System.Drawing.Color.Transparent;
            this.buttonInitiateMission22.BackgroundImage = global::WeeButton.Properties.Resources.Bouton_LaunchMission;
            this.buttonInitiateMission22.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonInitiateMission22.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonInitiateMission22.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonInitiateMission22.FlatAppearance.BorderSize = 0;
            this.buttonInitiateMission22.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonInitiateMission22.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonInitiateMission22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonInitiateMission22.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonInitiateMission22.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.buttonInitiateMission22.Location = new System.Drawing.Point(350, 206);
            this.buttonInitiateMission22.Name = "buttonInitiateMission22";
            this.buttonInitiateMission22.Size = new System.Drawing.Size(99, 101);
            this.buttonInitiateMission22.TabIndex = 17;
            this.buttonInitiateMission22.UseVisualStyleBackColor = false;
            this.buttonInitiateMission22.Click += new System.EventHandler(this.buttonInitiateMission22_Click);
            this.buttonInitiateMission22.MouseEnter += new System.EventHandler(this.buttonInitiateMission22_MouseEnter);
            this.buttonInitiateMission22.MouseLeave += new System.EventHandler(this.buttonInitiateMission22_MouseLeave);
            // 
            // panelIbuttonMission23
            // 
            this.panelIbuttonMission23.BackColor = System.Drawing.Color.Transparent;
            this.panelIbuttonMission23.Controls.Add(this.missionChannelHum23);
            this.panelIbuttonMission23.Controls.Add(this.missionChannelTemp23);
            this.panelIbuttonMission23.Controls.Add(this.checkBox23EnableLowAlarmTemp);
            this.panelIbuttonMission23.Controls.Add(this.checkBox23EnableHighAlarmTemp);
            this.panelIbuttonMission23.Controls.Add(this.startTime23);
            this.panelIbuttonMission23.Controls.Add(this.startsOn23);
            this.panelIbuttonMission23.Controls.Add(this.second23);
            this.panelIbuttonMission23.Controls.Add(this.sampleRate23);
            this.panelIbuttonMission23.Controls.Add(this.buttonInitiateMission23);
            this.panelIbuttonMission23.Controls.Add(this.cb23HumidityLowRes);
            this.panelIbuttonMission23.Controls.Add(this.cb23HumidityHighRes);
            this.panelIbuttonMission23.Controls.Add(this.cb23TempLowRes);
            this.panelIbuttonMission23.Controls.Add(this.checkBox23EnableHighAlarmHumi);
            this.panelIbuttonMission23.Controls.Add(this.lbl23EndDateHour);
            this.panelIbuttonMission23.Controls.Add(this.checkBox23EnableLowAlarmHumi);
            this.panelIbuttonMission23.Controls.Add(this.checkBox23suta);
            this.panelIbuttonMission23.Controls.Add(this.textBox23SR);
            this.panelIbuttonMission23.Controls.Add(this.cb23TempHighRes);
            this.panelIbuttonMission23.Controls.Add(this.textBox23HumiHighAlarm);
            this.panelIbuttonMission23.Controls.Add(this.lbl23EndMissionDate);
            this.panelIbuttonMission23.Controls.Add(this.textBox23HumiLowAlarm);
            this.panelIbuttonMission23.Controls.Add(this.checkBox23HumiSamp);
            this.panelIbuttonMission23.Controls.Add(this.checkBox23SynchClock);
            this.panelIbuttonMission23.Controls.Add(this.checkBox23RollOver);
            this.panelIbuttonMission23.Controls.Add(this.textBox23TempHighAlarm);
            this.panelIbuttonMission23.Controls.Add(this.dateTime23Date);
            this.panelIbuttonMission23.Controls.Add(this.textBox23TempLowAlarm);
            this.panelIbuttonMission23.Controls.Add(this.checkBox23TempSamp);
            this.panelIbuttonMission23.Controls.Add(this.dateTime23Time);
            this.panelIbuttonMission23.Controls.Add(this.label4);
            this.panelIbuttonMission23.Location = new System.Drawing.Point(472, 395);
            this.panelIbuttonMission23.Name = "panelIbuttonMission23";
            this.panelIbuttonMission23.Size = new System.Drawing.Size(468, 338);
            this.panelIbuttonMission23.TabIndex = 80;
            // 
            // missionChannelHum23
            // 
            this.missionChannelHum23.AutoSize = true;
            this.missionChannelHum23.BackColor = System.Drawing.Color.Transparent;
            this.missionChannelHum23.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.missionChannelHum23.Location = new System.Drawing.Point(167, 236);
            this.missionChannelHum23.Name = "missionChannelHum23";
            this.missionChannelHum23.Size = new System.Drawing.Size(83, 17);
            this.missionChannelHum23.TabIndex = 26;
            this.missionChannelHum23.Text = "HUMIDITY";
            // 
            // missionChannelTemp23
            // 
            this.missionChannelTemp23.AutoSize = true;
            this.missionChannelTemp23.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.missionChannelTemp23.Location = new System.Drawing.Point(149, 133);
            this.missionChannelTemp23.Name = "missionChannelTemp23";
            this.missionChannelTemp23.Size = new System.Drawing.Size(114, 17);
            this.missionChannelTemp23.TabIndex = 25;
            this.missionChannelTemp23.Text = "TEMPERATURE";
            // 
            // checkBox23EnableLowAlarmTemp
            // 
            this.checkBox23EnableLowAlarmTemp.AutoSize = true;
            this.checkBox23EnableLowAlarmTemp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox23EnableLowAlarmTemp.Location = new System.Drawing.Point(258, 179);
            this.checkBox23EnableLowAlarmTemp.Name = "checkBox23EnableLowAlarmTemp";
            this.checkBox23EnableLowAlarmTemp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBox23EnableLowAlarmTemp.Size = new System.Drawing.Size(105, 17);
            this.checkBox23EnableLowAlarmTemp.TabIndex = 24;
            this.checkBox23EnableLowAlarmTemp.Text = "Low Alarm (°C) :";
            this.checkBox23EnableLowAlarmTemp.UseVisualStyleBackColor = true;
            // 
            // checkBox23EnableHighAlarmTemp
            // 
            this.checkBox23EnableHighAlarmTemp.AutoSize = true;
            this.checkBox23EnableHighAlarmTemp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox23EnableHighAlarmTemp.Location = new System.Drawing.Point(258, 196);
            this.checkBox23EnableHighAlarmTemp.Name = "checkBox23EnableHighAlarmTemp";
            this.checkBox23EnableHighAlarmTemp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBox23EnableHighAlarmTemp.Size = new System.Drawing.Size(107, 17);
            this.checkBox23EnableHighAlarmTemp.TabIndex = 23;
            this.checkBox23EnableHighAlarmTemp.Text = "High Alarm (°C) :";
            this.checkBox23EnableHighAlarmTemp.UseVisualStyleBackColor = true;
            // 
            // startTime23
            // 
            this.startTime23.AutoSize = true;
            this.startTime23.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.startTime23.Location = new System.Drawing.Point(187, 16);
            this.startTime23.Name = "startTime23";
            this.startTime23.Size = new System.Drawing.Size(76, 13);
            this.startTime23.TabIndex = 22;
            this.startTime23.Text = "Start Time  :";
            // 
            // startsOn23
            // 
            this.startsOn23.AutoSize = true;
            this.startsOn23.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.startsOn23.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.startsOn23.Location = new System.Drawing.Point(2, 17);
            this.startsOn23.Name = "startsOn23";
            this.startsOn23.Size = new System.Drawing.Size(68, 13);
            this.startsOn23.TabIndex = 21;
            this.startsOn23.Text = "Starts on  :";
            this.startsOn23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // second23
            // 
            this.second23.AutoSize = true;
            this.second23.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.second23.Location = new System.Drawing.Point(267, 67);
            this.second23.Name = "second23";
            this.second23.Size = new System.Drawing.Size(35, 13);
            this.second23.TabIndex = 20;
            this.second23.Text = "(sec.)";
            // 
            // sampleRate23
            // 
            this.sampleRate23.AutoSize = true;
            this.sampleRate23.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sampleRate23.ForeColor = System.Drawing.Color.White;
            this.sampleRate23.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.sampleRate23.Location = new System.Drawing.Point(5, 68);
            this.sampleRate23.Name = "sampleRate23";
            this.sampleRate23.Size = new System.Drawing.Size(85, 13);
            this.sampleRate23.TabIndex = 19;
            this.sampleRate23.Text = "Sample Rate :";
            this.sampleRate23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonInitiateMission23
            // 
            this.buttonInitiateMission23.BackColor = System.Drawing.Color.Transparent;
            this.buttonInitiateMission23.BackgroundImage = global::WeeButton.Properties.Resources.Bouton_LaunchMission;
            this.buttonInitiateMission23.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonInitiateMission23.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonInitiateMission23.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonInitiateMission23.FlatAppearance.BorderSize = 0;
            this.buttonInitiateMission23.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonInitiateMission23.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonInitiateMission23.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonInitiateMission23.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonInitiateMission23.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.buttonInitiateMission23.Location = new System.Drawing.Point(367, 236);
            this.buttonInitiateMission23.Name = "buttonInitiateMission23";
            this.buttonInitiateMission23.Size = new System.Drawing.Size(87, 90);
            this.buttonInitiateMission23.TabIndex = 18;
            this.buttonInitiateMission23.UseVisualStyleBackColor = false;
            this.buttonInitiateMission23.Click += new System.EventHandler(this.buttonInitiateMission23_Click);
            this.buttonInitiateMission23.MouseEnter += new System.EventHandler(this.buttonInitiateMission23_MouseEnter);
            this.buttonInitiateMission23.MouseLeave += new System.EventHandler(this.buttonInitiateMission23_MouseLeave);
            // 
            // btn22DownloadXlsx
            // 
            this.btn22DownloadXlsx.BackColor = System.Drawing.Color.Transparent;
            this.btn22DownloadXlsx.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn22DownloadXlsx.BackgroundImage")));
            this.btn22DownloadXlsx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn22DownloadXlsx.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.btn22DownloadXlsx.FlatAppearance.BorderSize = 0;
            this.btn22DownloadXlsx.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn22DownloadXlsx.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn22DownloadXlsx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn22DownloadXlsx.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn22DownloadXlsx.ForeColor = System.Drawing.Color.Transparent;
            this.btn22DownloadXlsx.Location = new System.Drawing.Point(582, 607);
            this.btn22DownloadXlsx.Name = "btn22DownloadXlsx";
            this.btn22DownloadXlsx.Size = new System.Drawing.Size(123, 78);
            this.btn22DownloadXlsx.TabIndex = 81;
            this.btn22DownloadXlsx.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btn22DownloadXlsx.UseVisualStyleBackColor = false;
            this.btn22DownloadXlsx.Click += new System.EventHandler(this.button22Download_Click);
            this.btn22DownloadXlsx.MouseEnter += new System.EventHandler(this.btn22DownloadXlsx_MouseEnter);
            this.btn22DownloadXlsx.MouseLeave += new System.EventHandler(this.btn22DownloadXlsx_MouseLeave);
            // 
            // btn22DownloadTxt
            // 
            this.btn22DownloadTxt.BackColor = System.Drawing.Color.Transparent;
            this.btn22DownloadTxt.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn22DownloadTxt.BackgroundImage")));
            this.btn22DownloadTxt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn22DownloadTxt.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.btn22DownloadTxt.FlatAppearance.BorderSize = 0;
            this.btn22DownloadTxt.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn22DownloadTxt.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn22DownloadTxt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn22DownloadTxt.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn22DownloadTxt.ForeColor = System.Drawing.Color.Transparent;
            this.btn22DownloadTxt.Location = new System.Drawing.Point(711, 607);
            this.btn22DownloadTxt.Name = "btn22DownloadTxt";
            this.btn22DownloadTxt.Size = new System.Drawing.Size(123, 78);
            this.btn22DownloadTxt.TabIndex = 82;
            this.btn22DownloadTxt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btn22DownloadTxt.UseVisualStyleBackColor = false;
            this.btn22DownloadTxt.Click += new System.EventHandler(this.btn22DownloadTxt_Click);
            this.btn22DownloadTxt.MouseEnter += new System.EventHandler(this.btn22DownloadTxt_MouseEnter);
            this.btn22DownloadTxt.MouseLeave += new System.EventHandler(this.btn22DownloadTxt_MouseLeave);
            // 
            // btn23DownloadXlsx
            // 
            this.btn23DownloadXlsx.BackColor = System.Drawing.Color.Transparent;
            this.btn23DownloadXlsx.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn23DownloadXlsx.BackgroundImage")));
            this.btn23DownloadXlsx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn23DownloadXlsx.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.btn23DownloadXlsx.FlatAppearance.BorderSize = 0;
            this.btn23DownloadXlsx.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn23DownloadXlsx.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn23DownloadXlsx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn23DownloadXlsx.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn23DownloadXlsx.ForeColor = System.Drawing.Color.Transparent;
            this.btn23DownloadXlsx.Location = new System.Drawing.Point(582, 609);
            this.btn23DownloadXlsx.Name = "btn23DownloadXlsx";
            this.btn23DownloadXlsx.Size = new System.Drawing.Size(123, 78);
            this.btn23DownloadXlsx.TabIndex = 83;
            this.btn23DownloadXlsx.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btn23DownloadXlsx.UseVisualStyleBackColor = false;
            this.btn23DownloadXlsx.Click += new System.EventHandler(this.button23Download_Click);
            this.btn23DownloadXlsx.MouseEnter += new System.EventHandler(this.btn23DownloadXlsx_MouseEnter);
            this.btn23DownloadXlsx.MouseLeave += new System.EventHandler(this.btn23DownloadXlsx_MouseLeave);
            // 
            // btn23DownloadTxt
            // 
            this.btn23DownloadTxt.BackColor = System.Drawing.Color.Transparent;
            this.btn23DownloadTxt.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn23DownloadTxt.BackgroundImage")));
            this.btn23DownloadTxt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn23DownloadTxt.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.btn23DownloadTxt.FlatAppearance.BorderSize = 0;
            this.btn23DownloadTxt.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn23DownloadTxt.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn23DownloadTxt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn23DownloadTxt.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn23DownloadTxt.ForeColor = System.Drawing.Color.Transparent;
            this.btn23DownloadTxt.Location = new System.Drawing.Point(711, 608);
            this.btn23DownloadTxt.Name = "btn23DownloadTxt";
            this.btn23DownloadTxt.Size = new System.Drawing.Size(123, 78);
            this.btn23DownloadTxt.TabIndex = 84;
            this.btn23DownloadTxt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btn23DownloadTxt.UseVisualStyleBackColor = false;
            this.btn23DownloadTxt.Click += new System.EventHandler(this.btn23DownloadTxt_Click);
            this.btn23DownloadTxt.MouseEnter += new System.EventHandler(this.btn23DownloadTxt_MouseEnter);
            this.btn23DownloadTxt.MouseLeave += new System.EventHandler(this.btn23DownloadTxt_MouseLeave);
            // 
            // statusLabel1
            // 
            this.statusLabel1.BackColor = System.Drawing.Color.Transparent;
            this.statusLabel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.statusLabel1.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusLabel1.Location = new System.Drawing.Point(469, 486);
            this.statusLabel1.Name = "statusLabel1";
            this.statusLabel1.Size = new System.Drawing.Size(481, 34);
            this.statusLabel1.TabIndex = 85;
            this.statusLabel1.Text = "statusReport1";
            this.statusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // statusLabel2
            // 
            this.statusLabel2.BackColor = System.Drawing.Color.Transparent;
            this.statusLabel2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.statusLabel2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusLabel2.Location = new System.Drawing.Point(469, 532);
            this.statusLabel2.Name = "statusLabel2";
            this.statusLabel2.Size = new System.Drawing.Size(481, 63);
            this.statusLabel2.TabIndex = 86;
            this.statusLabel2.Text = "statusReport2";
            this.statusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // selectedDeviceName
            // 
            this.selectedDeviceName.AutoSize = true;
            this.selectedDeviceName.BackColor = System.Drawing.Color.Transparent;
            this.selectedDeviceName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.selectedDeviceName.ForeColor = System.Drawing.Color.White;
            this.selectedDeviceName.Location = new System.Drawing.Point(504, 67);
            this.selectedDeviceName.Name = "selectedDeviceName";
            this.selectedDeviceName.Size = new System.Drawing.Size(51, 18);
            this.selectedDeviceName.TabIndex = 87;
            this.selectedDeviceName.Text = "Name";
            // 
            // selectedDeviceCode
            // 
            this.selectedDeviceCode.AutoSize = true;
            this.selectedDeviceCode.BackColor = System.Drawing.Color.Transparent;
            this.selectedDeviceCode.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.selectedDeviceCode.Location = new System.Drawing.Point(656, 65);
            this.selectedDeviceCode.Name = "selectedDeviceCode";
            this.selectedDeviceCode.Size = new System.Drawing.Size(45, 18);
            this.selectedDeviceCode.TabIndex = 88;
            this.selectedDeviceCode.Text = "Code";
            // 
            // panelRodiButtonList
            // 
            this.panelRodiButtonList.BackColor = System.Drawing.Color.Transparent;
            this.panelRodiButtonList.Controls.Add(this.topOfRod);
            this.panelRodiButtonList.Controls.Add(this.buttonArrow10);
            this.panelRodiButtonList.Controls.Add(this.buttonArrow9);
            this.panelRodiButtonList.Controls.Add(this.buttonArrow8);
            this.panelRodiButtonList.Controls.Add(this.buttonArrow7);
            this.panelRodiButtonList.Controls.Add(this.buttonArrow6);
            this.panelRodiButtonList.Controls.Add(this.buttonArrow5);
            this.panelRodiButtonList.Controls.Add(this.buttonArrow4);
            this.panelRodiButtonList.Controls.Add(this.buttonArrow3);
            this.panelRodiButtonList.Controls.Add(this.buttonArrow2);
            this.panelRodiButtonList.Controls.Add(this.buttonArrow1);
            this.panelRodiButtonList.Controls.Add(this.realTimeView);
            this.panelRodiButtonList.Controls.Add(this.label19);
            this.panelRodiButtonList.Controls.Add(this.lblRodDeviceList);
            this.panelRodiButtonList.Controls.Add(this.pbRodiButton3);
            this.panelRodiButtonList.Controls.Add(this.pbRodiButton1);
            this.panelRodiButtonList.Controls.Add(this.lblRodiButton_1);
            this.panelRodiButtonList.Controls.Add(this.pbRodiButton2);
            this.panelRodiButtonList.Controls.Add(this.lblRodiButton_2);
            this.panelRodiButtonList.Controls.Add(this.lblRodiButton_3);
            this.panelRodiButtonList.Controls.Add(this.pbRodiButton4);
            this.panelRodiButtonList.Controls.Add(this.lblRodiButton_4);
            this.panelRodiButtonList.Controls.Add(this.lbiButtonSN7);
            this.panelRodiButtonList.Controls.Add(this.lblNo9);
            this.panelRodiButtonList.Controls.Add(this.lbiButtonSN6);
            this.panelRodiButtonList.Controls.Add(this.pbRodiButton5);
            this.panelRodiButtonList.Controls.Add(this.lbiButtonSN5);
            this.panelRodiButtonList.Controls.Add(this.lblNo10);
            this.panelRodiButtonList.Controls.Add(this.lbiButtonSN4);
            this.panelRodiButtonList.Controls.Add(this.lblRodiButton_5);
            this.panelRodiButtonList.Controls.Add(this.lbiButtonSN8);
            this.panelRodiButtonList.Controls.Add(this.lblNo5);
            this.panelRodiButtonList.Controls.Add(this.lbiButtonSN3);
            this.panelRodiButtonList.Controls.Add(this.pbRodiButton6);
            this.panelRodiButtonList.Controls.Add(this.lbiButtonSN9);
            this.panelRodiButtonList.Controls.Add(this.lblNo6);
            this.panelRodiButtonList.Controls.Add(this.lbiButtonSN2);
            this.panelRodiButtonList.Controls.Add(this.lblRodiButton_6);
            this.panelRodiButtonList.Controls.Add(this.lbiButtonSN10);
            this.panelRodiButtonList.Controls.Add(this.lblNo7);
            this.panelRodiButtonList.Controls.Add(this.lbiButtonSN1);
            this.panelRodiButtonList.Controls.Add(this.pbRodiButton8);
            this.panelRodiButtonList.Controls.Add(this.lblRodiButton_7);
            this.panelRodiButtonList.Controls.Add(this.lblNo8);
            this.panelRodiButtonList.Controls.Add(this.pbRodiButton7);
            this.panelRodiButtonList.Controls.Add(this.lblRodiButton_8);
            this.panelRodiButtonList.Controls.Add(this.lblNo2);
            this.panelRodiButtonList.Controls.Add(this.lblRodiButton_10);
            this.panelRodiButtonList.Controls.Add(this.pbRodiButton9);
            this.panelRodiButtonList.Controls.Add(this.lblNo1);
            this.panelRodiButtonList.Controls.Add(this.lblNo3);
            this.panelRodiButtonList.Controls.Add(this.pbRodiButton10);
            this.panelRodiButtonList.Controls.Add(this.lblRodiButton_9);
            this.panelRodiButtonList.Controls.Add(this.lblNo4);
            this.panelRodiButtonList.Controls.Add(this.pictureBox2);
            this.panelRodiButtonList.Location = new System.Drawing.Point(511, 33);
            this.panelRodiButtonList.Name = "panelRodiButtonList";
            this.panelRodiButtonList.Size = new System.Drawing.Size(410, 252);
            this.panelRodiButtonList.TabIndex = 89;
            // 
            // topOfRod
            // 
            this.topOfRod.AutoSize = true;
            this.topOfRod.BackColor = System.Drawing.Color.Transparent;
            this.topOfRod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.topOfRod.ForeColor = System.Drawing.Color.White;
            this.topOfRod.Location = new System.Drawing.Point(6, 15);
            this.topOfRod.Name = "topOfRod";
            this.topOfRod.Size = new System.Drawing.Size(25, 13);
            this.topOfRod.TabIndex = 133;
            this.topOfRod.Text = "Top";
            // 
            // buttonArrow10
            // 
            this.buttonArrow10.BackColor = System.Drawing.Color.Transparent;
            this.buttonArrow10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonArrow10.BackgroundImage")));
            this.buttonArrow10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonArrow10.FlatAppearance.BorderSize = 0;
            this.buttonArrow10.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonArrow10.ForeColor = System.Drawing.Color.Black;
            this.buttonArrow10.Location = new System.Drawing.Point(372, 208);
            this.buttonArrow10.Name = "buttonArrow10";
            this.buttonArrow10.Size = new System.Drawing.Size(23, 19);
            this.buttonArrow10.TabIndex = 143;
            this.buttonArrow10.UseVisualStyleBackColor = false;
            this.buttonArrow10.Click += new System.EventHandler(this.buttonArrow10_Click);
            // 
            // buttonArrow9
            // 
            this.buttonArrow9.BackColor = System.Drawing.Color.Transparent;
            this.buttonArrow9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonArrow9.BackgroundImage")));
            this.buttonArrow9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonArrow9.FlatAppearance.BorderSize = 0;
            this.buttonArrow9.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonArrow9.ForeColor = System.Drawing.Color.Black;
            this.buttonArrow9.Location = new System.Drawing.Point(372, 191);
            this.buttonArrow9.Name = "buttonArrow9";
            this.buttonArrow9.Size = new System.Drawing.Size(23, 19);
            this.buttonArrow9.TabIndex = 142;
            this.buttonArrow9.UseVisualStyleBackColor = false;
            this.buttonArrow9.Click += new System.EventHandler(this.buttonArrow9_Click);
            // 
            // buttonArrow8
            // 
            this.buttonArrow8.BackColor = System.Drawing.Color.Transparent;
            this.buttonArrow8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonArrow8.BackgroundImage")));
            this.buttonArrow8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonArrow8.FlatAppearance.BorderSize = 0;
            this.buttonArrow8.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonArrow8.ForeColor = System.Drawing.Color.Black;
            this.buttonArrow8.Location = new System.Drawing.Point(372, 174);
            this.buttonArrow8.Name = "buttonArrow8";
            this.buttonArrow8.Size = new System.Drawing.Size(23, 19);
            this.buttonArrow8.TabIndex = 141;
            this.buttonArrow8.UseVisualStyleBackColor = false;
            this.buttonArrow8.Click += new System.EventHandler(this.buttonArrow8_Click);
            // 
            // buttonArrow7
            // 
            this.buttonArrow7.BackColor = System.Drawing.Color.Transparent;
            this.buttonArrow7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonArrow7.BackgroundImage")));
            this.buttonArrow7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonArrow7.FlatAppearance.BorderSize = 0;
            this.buttonArrow7.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonArrow7.ForeColor = System.Drawing.Color.Black;
            this.buttonArrow7.Location = new System.Drawing.Point(372, 157);
            this.buttonArrow7.Name = "buttonArrow7";
            this.buttonArrow7.Size = new System.Drawing.Size(23, 19);
            this.buttonArrow7.TabIndex = 140;
            this.buttonArrow7.UseVisualStyleBackColor = false;
            this.buttonArrow7.Click += new System.EventHandler(this.buttonArrow7_Click);
            // 
            // buttonArrow6
            // 
            this.buttonArrow6.BackColor = System.Drawing.Color.Transparent;
            this.buttonArrow6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonArrow6.BackgroundImage")));
            this.buttonArrow6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonArrow6.FlatAppearance.BorderSize = 0;
            this.buttonArrow6.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonArrow6.ForeColor = System.Drawing.Color.Black;
            this.buttonArrow6.Location = new System.Drawing.Point(372, 140);
            this.buttonArrow6.Name = "buttonArrow6";
            this.buttonArrow6.Size = new System.Drawing.Size(23, 19);
            this.buttonArrow6.TabIndex = 139;
            this.buttonArrow6.UseVisualStyleBackColor = false;
            this.buttonArrow6.Click += new System.EventHandler(this.buttonArrow6_Click);
            // 
            // buttonArrow5
            // 
            this.buttonArrow5.BackColor = System.Drawing.Color.Transparent;
            this.buttonArrow5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonArrow5.BackgroundImage")));
            this.buttonArrow5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonArrow5.FlatAppearance.BorderSize = 0;
            this.buttonArrow5.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonArrow5.ForeColor = System.Drawing.Color.Black;
            this.buttonArrow5.Location = new System.Drawing.Point(372, 123);
            this.buttonArrow5.Name = "buttonArrow5";
            this.buttonArrow5.Size = new System.Drawing.Size(23, 19);
            this.buttonArrow5.TabIndex = 138;
            this.buttonArrow5.UseVisualStyleBackColor = false;
            this.buttonArrow5.Click += new System.EventHandler(this.buttonArrow5_Click);
            // 
            // buttonArrow4
            // 
            this.buttonArrow4.BackColor = System.Drawing.Color.Transparent;
            this.buttonArrow4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonArrow4.BackgroundImage")));
            this.buttonArrow4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonArrow4.FlatAppearance.BorderSize = 0;
            this.buttonArrow4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonArrow4.ForeColor = System.Drawing.Color.Black;
            this.buttonArrow4.Location = new System.Drawing.Point(372, 106);
            this.buttonArrow4.Name = "buttonArrow4";
            this.buttonArrow4.Size = new System.Drawing.Size(23, 19);
            this.buttonArrow4.TabIndex = 137;
            this.buttonArrow4.UseVisualStyleBackColor = false;
            this.buttonArrow4.Click += new System.EventHandler(this.buttonArrow4_Click);
            // 
            // buttonArrow3
            // 
            this.buttonArrow3.BackColor = System.Drawing.Color.Transparent;
            this.buttonArrow3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonArrow3.BackgroundImage")));
            this.buttonArrow3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonArrow3.FlatAppearance.BorderSize = 0;
            this.buttonArrow3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonArrow3.ForeColor = System.Drawing.Color.Black;
            this.buttonArrow3.Location = new System.Drawing.Point(372, 89);
            this.buttonArrow3.Name = "buttonArrow3";
            this.buttonArrow3.Size = new System.Drawing.Size(23, 19);
            this.buttonArrow3.TabIndex = 136;
            this.buttonArrow3.UseVisualStyleBackColor = false;
            this.buttonArrow3.Click += new System.EventHandler(this.buttonArrow3_Click);
            // 
            // buttonArrow2
            // 
            this.buttonArrow2.BackColor = System.Drawing.Color.Transparent;
            this.buttonArrow2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonArrow2.BackgroundImage")));
            this.buttonArrow2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonArrow2.FlatAppearance.BorderSize = 0;
            this.buttonArrow2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonArrow2.ForeColor = System.Drawing.Color.Black;
            this.buttonArrow2.Location = new System.Drawing.Point(372, 72);
            this.buttonArrow2.Name = "buttonArrow2";
            this.buttonArrow2.Size = new System.Drawing.Size(23, 19);
            this.buttonArrow2.TabIndex = 135;
            this.buttonArrow2.UseVisualStyleBackColor = false;
            this.buttonArrow2.Click += new System.EventHandler(this.buttonArrow2_Click);
            // 
            // buttonArrow1
            // 
            this.buttonArrow1.BackColor = System.Drawing.Color.Transparent;
            this.buttonArrow1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonArrow1.BackgroundImage")));
            this.buttonArrow1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonArrow1.FlatAppearance.BorderSize = 0;
            this.buttonArrow1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonArrow1.ForeColor = System.Drawing.Color.Black;
            this.buttonArrow1.Location = new System.Drawing.Point(372, 55);
            this.buttonArrow1.Name = "buttonArrow1";
            this.buttonArrow1.Size = new System.Drawing.Size(23, 19);
            this.buttonArrow1.TabIndex = 134;
            this.buttonArrow1.UseVisualStyleBackColor = false;
            this.buttonArrow1.Click += new System.EventHandler(this.buttonArrow1_Click);
            // 
            // realTimeView
            // 
            this.realTimeView.AutoSize = true;
            this.realTimeView.BackColor = System.Drawing.Color.Transparent;
            this.realTimeView.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.realTimeView.ForeColor = System.Drawing.Color.White;
            this.realTimeView.Location = new System.Drawing.Point(122, 34);
            this.realTimeView.Name = "realTimeView";
            this.realTimeView.Size = new System.Drawing.Size(78, 13);
            this.realTimeView.TabIndex = 120;
            this.realTimeView.Text = "Real Time View";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.ForeColor = System.Drawing.Color.White;
            this.label19.Location = new System.Drawing.Point(202, 34);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(15, 13);
            this.label19.TabIndex = 121;
            this.label19.Text = "--";
            // 
            // lblRodDeviceList
            // 
            this.lblRodDeviceList.AutoSize = true;
            this.lblRodDeviceList.BackColor = System.Drawing.Color.Transparent;
            this.lblRodDeviceList.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRodDeviceList.ForeColor = System.Drawing.Color.White;
            this.lblRodDeviceList.Location = new System.Drawing.Point(247, 34);
            this.lblRodDeviceList.Name = "lblRodDeviceList";
            this.lblRodDeviceList.Size = new System.Drawing.Size(80, 13);
            this.lblRodDeviceList.TabIndex = 107;
            this.lblRodDeviceList.Text = "Rod Device List";
            // 
            // pbRodiButton3
            // 
            this.pbRodiButton3.BackColor = System.Drawing.Color.White;
            this.pbRodiButton3.ForeColor = System.Drawing.Color.Gainsboro;
            this.pbRodiButton3.Location = new System.Drawing.Point(120, 89);
            this.pbRodiButton3.Name = "pbRodiButton3";
            this.pbRodiButton3.Size = new System.Drawing.Size(121, 16);
            this.pbRodiButton3.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbRodiButton3.TabIndex = 93;
            // 
            // pbRodiButton1
            // 
            this.pbRodiButton1.BackColor = System.Drawing.Color.White;
            this.pbRodiButton1.ForeColor = System.Drawing.Color.Gainsboro;
            this.pbRodiButton1.Location = new System.Drawing.Point(120, 55);
            this.pbRodiButton1.Name = "pbRodiButton1";
            this.pbRodiButton1.Size = new System.Drawing.Size(121, 16);
            this.pbRodiButton1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbRodiButton1.TabIndex = 89;
            // 
            // lblRodiButton_1
            // 
            this.lblRodiButton_1.AutoSize = true;
            this.lblRodiButton_1.BackColor = System.Drawing.Color.Transparent;
            this.lblRodiButton_1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRodiButton_1.ForeColor = System.Drawing.Color.DimGray;
            this.lblRodiButton_1.Location = new System.Drawing.Point(66, 58);
            this.lblRodiButton_1.Name = "lblRodiButton_1";
            this.lblRodiButton_1.Size = new System.Drawing.Size(28, 13);
            this.lblRodiButton_1.TabIndex = 90;
            this.lblRodiButton_1.Text = "0 °C";
            // 
            // pbRodiButton2
            // 
            this.pbRodiButton2.BackColor = System.Drawing.Color.White;
            this.pbRodiButton2.ForeColor = System.Drawing.Color.Gainsboro;
            this.pbRodiButton2.Location = new System.Drawing.Point(120, 72);
            this.pbRodiButton2.Name = "pbRodiButton2";
            this.pbRodiButton2.Size = new System.Drawing.Size(121, 16);
            this.pbRodiButton2.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbRodiButton2.TabIndex = 91;
            // 
            // lblRodiButton_2
            // 
            this.lblRodiButton_2.AutoSize = true;
            this.lblRodiButton_2.BackColor = System.Drawing.Color.Transparent;
            this.lblRodiButton_2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRodiButton_2.ForeColor = System.Drawing.Color.DimGray;
            this.lblRodiButton_2.Location = new System.Drawing.Point(66, 75);
            this.lblRodiButton_2.Name = "lblRodiButton_2";
            this.lblRodiButton_2.Size = new System.Drawing.Size(28, 13);
            this.lblRodiButton_2.TabIndex = 92;
            this.lblRodiButton_2.Text = "0 °C";
            // 
            // lblRodiButton_3
            // 
            this.lblRodiButton_3.AutoSize = true;
            this.lblRodiButton_3.BackColor = System.Drawing.Color.Transparent;
            this.lblRodiButton_3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRodiButton_3.ForeColor = System.Drawing.Color.DimGray;
            this.lblRodiButton_3.Location = new System.Drawing.Point(66, 92);
            this.lblRodiButton_3.Name = "lblRodiButton_3";
            this.lblRodiButton_3.Size = new System.Drawing.Size(28, 13);
            this.lblRodiButton_3.TabIndex = 94;
            this.lblRodiButton_3.Text = "0 °C";
            // 
            // pbRodiButton4
            // 
            this.pbRodiButton4.BackColor = System.Drawing.Color.White;
            this.pbRodiButton4.ForeColor = System.Drawing.Color.Gainsboro;
            this.pbRodiButton4.Location = new System.Drawing.Point(120, 106);
            this.pbRodiButton4.Name = "pbRodiButton4";
            this.pbRodiButton4.Size = new System.Drawing.Size(121, 16);
            this.pbRodiButton4.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbRodiButton4.TabIndex = 95;
            // 
            // lblRodiButton_4
            // 
            this.lblRodiButton_4.AutoSize = true;
            this.lblRodiButton_4.BackColor = System.Drawing.Color.Transparent;
            this.lblRodiButton_4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRodiButton_4.ForeColor = System.Drawing.Color.DimGray;
            this.lblRodiButton_4.Location = new System.Drawing.Point(66, 109);
            this.lblRodiButton_4.Name = "lblRodiButton_4";
            this.lblRodiButton_4.Size = new System.Drawing.Size(28, 13);
            this.lblRodiButton_4.TabIndex = 96;
            this.lblRodiButton_4.Text = "0 °C";
            // 
            // lbiButtonSN7
            // 
            this.lbiButtonSN7.AutoSize = true;
            this.lbiButtonSN7.BackColor = System.Drawing.Color.Transparent;
            this.lbiButtonSN7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbiButtonSN7.ForeColor = System.Drawing.Color.DimGray;
            this.lbiButtonSN7.Location = new System.Drawing.Point(247, 160);
            this.lbiButtonSN7.Name = "lbiButtonSN7";
            this.lbiButtonSN7.Size = new System.Drawing.Size(61, 13);
            this.lbiButtonSN7.TabIndex = 116;
            this.lbiButtonSN7.Text = "iButton # 7";
            // 
            // lblNo9
            // 
            this.lblNo9.AutoSize = true;
            this.lblNo9.BackColor = System.Drawing.Color.Transparent;
            this.lblNo9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNo9.ForeColor = System.Drawing.Color.DarkGray;
            this.lblNo9.Location = new System.Drawing.Point(31, 194);
            this.lblNo9.Name = "lblNo9";
            this.lblNo9.Size = new System.Drawing.Size(23, 13);
            this.lblNo9.TabIndex = 132;
            this.lblNo9.Text = "#9";
            // 
            // lbiButtonSN6
            // 
            this.lbiButtonSN6.AutoSize = true;
            this.lbiButtonSN6.BackColor = System.Drawing.Color.Transparent;
            this.lbiButtonSN6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbiButtonSN6.ForeColor = System.Drawing.Color.DimGray;
            this.lbiButtonSN6.Location = new System.Drawing.Point(247, 143);
            this.lbiButtonSN6.Name = "lbiButtonSN6";
            this.lbiButtonSN6.Size = new System.Drawing.Size(61, 13);
            this.lbiButtonSN6.TabIndex = 115;
            this.lbiButtonSN6.Text = "iButton # 6";
            // 
            // pbRodiButton5
            // 
            this.pbRodiButton5.BackColor = System.Drawing.Color.White;
            this.pbRodiButton5.ForeColor = System.Drawing.Color.Gainsboro;
            this.pbRodiButton5.Location = new System.Drawing.Point(120, 123);
            this.pbRodiButton5.Name = "pbRodiButton5";
            this.pbRodiButton5.Size = new System.Drawing.Size(121, 16);
            this.pbRodiButton5.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbRodiButton5.TabIndex = 97;
            // 
            // lbiButtonSN5
            // 
            this.lbiButtonSN5.AutoSize = true;
            this.lbiButtonSN5.BackColor = System.Drawing.Color.Transparent;
            this.lbiButtonSN5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbiButtonSN5.ForeColor = System.Drawing.Color.DimGray;
            this.lbiButtonSN5.Location = new System.Drawing.Point(247, 126);
            this.lbiButtonSN5.Name = "lbiButtonSN5";
            this.lbiButtonSN5.Size = new System.Drawing.Size(61, 13);
            this.lbiButtonSN5.TabIndex = 114;
            this.lbiButtonSN5.Text = "iButton # 5";
            // 
            // lblNo10
            // 
            this.lblNo10.AutoSize = true;
            this.lblNo10.BackColor = System.Drawing.Color.Transparent;
            this.lblNo10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNo10.ForeColor = System.Drawing.Color.DarkGray;
            this.lblNo10.Location = new System.Drawing.Point(30, 211);
            this.lblNo10.Name = "lblNo10";
            this.lblNo10.Size = new System.Drawing.Size(30, 13);
            this.lblNo10.TabIndex = 131;
            this.lblNo10.Text = "#10";
            // 
            // lbiButtonSN4
            // 
            this.lbiButtonSN4.AutoSize = true;
            this.lbiButtonSN4.BackColor = System.Drawing.Color.Transparent;
            this.lbiButtonSN4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbiButtonSN4.ForeColor = System.Drawing.Color.DimGray;
            this.lbiButtonSN4.Location = new System.Drawing.Point(247, 109);
            this.lbiButtonSN4.Name = "lbiButtonSN4";
            this.lbiButtonSN4.Size = new System.Drawing.Size(61, 13);
            this.lbiButtonSN4.TabIndex = 113;
            this.lbiButtonSN4.Text = "iButton # 4";
            // 
            // lblRodiButton_5
            // 
            this.lblRodiButton_5.AutoSize = true;
            this.lblRodiButton_5.BackColor = System.Drawing.Color.Transparent;
            this.lblRodiButton_5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRodiButton_5.ForeColor = System.Drawing.Color.DimGray;
            this.lblRodiButton_5.Location = new System.Drawing.Point(66, 126);
            this.lblRodiButton_5.Name = "lblRodiButton_5";
            this.lblRodiButton_5.Size = new System.Drawing.Size(28, 13);
            this.lblRodiButton_5.TabIndex = 98;
            this.lblRodiButton_5.Text = "0 °C";
            // 
            // lbiButtonSN8
            // 
            this.lbiButtonSN8.AutoSize = true;
            this.lbiButtonSN8.BackColor = System.Drawing.Color.Transparent;
            this.lbiButtonSN8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbiButtonSN8.ForeColor = System.Drawing.Color.DimGray;
            this.lbiButtonSN8.Location = new System.Drawing.Point(247, 177);
            this.lbiButtonSN8.Name = "lbiButtonSN8";
            this.lbiButtonSN8.Size = new System.Drawing.Size(61, 13);
            this.lbiButtonSN8.TabIndex = 117;
            this.lbiButtonSN8.Text = "iButton # 8";
            // 
            // lblNo5
            // 
            this.lblNo5.AutoSize = true;
            this.lblNo5.BackColor = System.Drawing.Color.Transparent;
            this.lblNo5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNo5.ForeColor = System.Drawing.Color.DarkGray;
            this.lblNo5.Location = new System.Drawing.Point(31, 126);
            this.lblNo5.Name = "lblNo5";
            this.lblNo5.Size = new System.Drawing.Size(23, 13);
            this.lblNo5.TabIndex = 130;
            this.lblNo5.Text = "#5";
            // 
            // lbiButtonSN3
            // 
            this.lbiButtonSN3.AutoSize = true;
            this.lbiButtonSN3.BackColor = System.Drawing.Color.Transparent;
            this.lbiButtonSN3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbiButtonSN3.ForeColor = System.Drawing.Color.DimGray;
            this.lbiButtonSN3.Location = new System.Drawing.Point(247, 92);
            this.lbiButtonSN3.MaximumSize = new System.Drawing.Size(240, 13);
            this.lbiButtonSN3.Name = "lbiButtonSN3";
            this.lbiButtonSN3.Size = new System.Drawing.Size(61, 13);
            this.lbiButtonSN3.TabIndex = 112;
            this.lbiButtonSN3.Text = "iButton # 3";
            // 
            // pbRodiButton6
            // 
            this.pbRodiButton6.BackColor = System.Drawing.Color.White;
            this.pbRodiButton6.ForeColor = System.Drawing.Color.Gainsboro;
            this.pbRodiButton6.Location = new System.Drawing.Point(120, 140);
            this.pbRodiButton6.Name = "pbRodiButton6";
            this.pbRodiButton6.Size = new System.Drawing.Size(121, 16);
            this.pbRodiButton6.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbRodiButton6.TabIndex = 99;
            // 
            // lbiButtonSN9
            // 
            this.lbiButtonSN9.AutoSize = true;
            this.lbiButtonSN9.BackColor = System.Drawing.Color.Transparent;
            this.lbiButtonSN9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbiButtonSN9.ForeColor = System.Drawing.Color.DimGray;
            this.lbiButtonSN9.Location = new System.Drawing.Point(247, 194);
            this.lbiButtonSN9.Name = "lbiButtonSN9";
            this.lbiButtonSN9.Size = new System.Drawing.Size(61, 13);
            this.lbiButtonSN9.TabIndex = 118;
            this.lbiButtonSN9.Text = "iButton # 9";
            // 
            // lblNo6
            // 
            this.lblNo6.AutoSize = true;
            this.lblNo6.BackColor = System.Drawing.Color.Transparent;
            this.lblNo6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNo6.ForeColor = System.Drawing.Color.DarkGray;
            this.lblNo6.Location = new System.Drawing.Point(31, 143);
            this.lblNo6.Name = "lblNo6";
            this.lblNo6.Size = new System.Drawing.Size(23, 13);
            this.lblNo6.TabIndex = 129;
            this.lblNo6.Text = "#6";
            // 
            // lbiButtonSN2
            // 
            this.lbiButtonSN2.AutoSize = true;
            this.lbiButtonSN2.BackColor = System.Drawing.Color.Transparent;
            this.lbiButtonSN2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbiButtonSN2.ForeColor = System.Drawing.Color.DimGray;
            this.lbiButtonSN2.Location = new System.Drawing.Point(247, 75);
            this.lbiButtonSN2.MaximumSize = new System.Drawing.Size(220, 13);
            this.lbiButtonSN2.Name = "lbiButtonSN2";
            this.lbiButtonSN2.Size = new System.Drawing.Size(61, 13);
            this.lbiButtonSN2.TabIndex = 111;
            this.lbiButtonSN2.Text = "iButton # 2";
            // 
            // lblRodiButton_6
            // 
            this.lblRodiButton_6.AutoSize = true;
            this.lblRodiButton_6.BackColor = System.Drawing.Color.Transparent;
            this.lblRodiButton_6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRodiButton_6.ForeColor = System.Drawing.Color.DimGray;
            this.lblRodiButton_6.Location = new System.Drawing.Point(66, 143);
            this.lblRodiButton_6.Name = "lblRodiButton_6";
            this.lblRodiButton_6.Size = new System.Drawing.Size(28, 13);
            this.lblRodiButton_6.TabIndex = 100;
            this.lblRodiButton_6.Text = "0 °C";
            // 
            // lbiButtonSN10
            // 
            this.lbiButtonSN10.AutoSize = true;
            this.lbiButtonSN10.BackColor = System.Drawing.Color.Transparent;
            this.lbiButtonSN10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbiButtonSN10.ForeColor = System.Drawing.Color.DimGray;
            this.lbiButtonSN10.Location = new System.Drawing.Point(247, 211);
            this.lbiButtonSN10.Name = "lbiButtonSN10";
            this.lbiButtonSN10.Size = new System.Drawing.Size(67, 13);
            this.lbiButtonSN10.TabIndex = 119;
            this.lbiButtonSN10.Text = "iButton # 10";
            // 
            // lblNo7
            // 
            this.lblNo7.AutoSize = true;
            this.lblNo7.BackColor = System.Drawing.Color.Transparent;
            this.lblNo7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNo7.ForeColor = System.Drawing.Color.DarkGray;
            this.lblNo7.Location = new System.Drawing.Point(31, 160);
            this.lblNo7.Name = "lblNo7";
            this.lblNo7.Size = new System.Drawing.Size(23, 13);
            this.lblNo7.TabIndex = 128;
            this.lblNo7.Text = "#7";
            // 
            // lbiButtonSN1
            // 
            this.lbiButtonSN1.AutoSize = true;
            this.lbiButtonSN1.BackColor = System.Drawing.Color.Transparent;
            this.lbiButtonSN1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbiButtonSN1.ForeColor = System.Drawing.Color.DimGray;
            this.lbiButtonSN1.Location = new System.Drawing.Point(247, 58);
            this.lbiButtonSN1.MaximumSize = new System.Drawing.Size(200, 13);
            this.lbiButtonSN1.Name = "lbiButtonSN1";
            this.lbiButtonSN1.Size = new System.Drawing.Size(61, 13);
            this.lbiButtonSN1.TabIndex = 110;
            this.lbiButtonSN1.Text = "iButton # 1";
            // 
            // pbRodiButton8
            // 
            this.pbRodiButton8.BackColor = System.Drawing.Color.White;
            this.pbRodiButton8.ForeColor = System.Drawing.Color.Gainsboro;
            this.pbRodiButton8.Location = new System.Drawing.Point(120, 174);
            this.pbRodiButton8.Name = "pbRodiButton8";
            this.pbRodiButton8.Size = new System.Drawing.Size(121, 16);
            this.pbRodiButton8.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbRodiButton8.TabIndex = 101;
            // 
            // lblRodiButton_7
            // 
            this.lblRodiButton_7.AutoSize = true;
            this.lblRodiButton_7.BackColor = System.Drawing.Color.Transparent;
            this.lblRodiButton_7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRodiButton_7.ForeColor = System.Drawing.Color.DimGray;
            this.lblRodiButton_7.Location = new System.Drawing.Point(66, 160);
            this.lblRodiButton_7.Name = "lblRodiButton_7";
            this.lblRodiButton_7.Size = new System.Drawing.Size(28, 13);
            this.lblRodiButton_7.TabIndex = 109;
            this.lblRodiButton_7.Text = "0 °C";
            // 
            // lblNo8
            // 
            this.lblNo8.AutoSize = true;
            this.lblNo8.BackColor = System.Drawing.Color.Transparent;
            this.lblNo8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNo8.ForeColor = System.Drawing.Color.DarkGray;
            this.lblNo8.Location = new System.Drawing.Point(31, 177);
            this.lblNo8.Name = "lblNo8";
            this.lblNo8.Size = new System.Drawing.Size(23, 13);
            this.lblNo8.TabIndex = 127;
            this.lblNo8.Text = "#8";
            // 
            // pbRodiButton7
            // 
            this.pbRodiButton7.BackColor = System.Drawing.Color.White;
            this.pbRodiButton7.ForeColor = System.Drawing.Color.Gainsboro;
            this.pbRodiButton7.Location = new System.Drawing.Point(120, 157);
            this.pbRodiButton7.Name = "pbRodiButton7";
            this.pbRodiButton7.Size = new System.Drawing.Size(121, 16);
            this.pbRodiButton7.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbRodiButton7.TabIndex = 108;
            // 
            // lblRodiButton_8
            // 
            this.lblRodiButton_8.AutoSize = true;
            this.lblRodiButton_8.BackColor = System.Drawing.Color.Transparent;
            this.lblRodiButton_8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRodiButton_8.ForeColor = System.Drawing.Color.DimGray;
            this.lblRodiButton_8.Location = new System.Drawing.Point(66, 177);
            this.lblRodiButton_8.Name = "lblRodiButton_8";
            this.lblRodiButton_8.Size = new System.Drawing.Size(28, 13);
            this.lblRodiButton_8.TabIndex = 102;
            this.lblRodiButton_8.Text = "0 °C";
            // 
            // lblNo2
            // 
            this.lblNo2.AutoSize = true;
            this.lblNo2.BackColor = System.Drawing.Color.Transparent;
            this.lblNo2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNo2.ForeColor = System.Drawing.Color.DarkGray;
            this.lblNo2.Location = new System.Drawing.Point(31, 75);
            this.lblNo2.Name = "lblNo2";
            this.lblNo2.Size = new System.Drawing.Size(23, 13);
            this.lblNo2.TabIndex = 126;
            this.lblNo2.Text = "#2";
            // 
            // lblRodiButton_10
            // 
            this.lblRodiButton_10.AutoSize = true;
            this.lblRodiButton_10.BackColor = System.Drawing.Color.Transparent;
            this.lblRodiButton_10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRodiButton_10.ForeColor = System.Drawing.Color.DimGray;
            this.lblRodiButton_10.Location = new System.Drawing.Point(66, 211);
            this.lblRodiButton_10.Name = "lblRodiButton_10";
            this.lblRodiButton_10.Size = new System.Drawing.Size(28, 13);
            this.lblRodiButton_10.TabIndex = 106;
            this.lblRodiButton_10.Text = "0 °C";
            // 
            // pbRodiButton9
            // 
            this.pbRodiButton9.BackColor = System.Drawing.Color.White;
            this.pbRodiButton9.ForeColor = System.Drawing.Color.Gainsboro;
            this.pbRodiButton9.Location = new System.Drawing.Point(120, 191);
            this.pbRodiButton9.Name = "pbRodiButton9";
            this.pbRodiButton9.Size = new System.Drawing.Size(121, 16);
            this.pbRodiButton9.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbRodiButton9.TabIndex = 103;
            // 
            // lblNo1
            // 
            this.lblNo1.AutoSize = true;
            this.lblNo1.BackColor = System.Drawing.Color.Transparent;
            this.lblNo1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNo1.ForeColor = System.Drawing.Color.DarkGray;
            this.lblNo1.Location = new System.Drawing.Point(31, 58);
            this.lblNo1.Name = "lblNo1";
            this.lblNo1.Size = new System.Drawing.Size(23, 13);
            this.lblNo1.TabIndex = 123;
            this.lblNo1.Text = "#1";
            // 
            // lblNo3
            // 
            this.lblNo3.AutoSize = true;
            this.lblNo3.BackColor = System.Drawing.Color.Transparent;
            this.lblNo3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNo3.ForeColor = System.Drawing.Color.DarkGray;
            this.lblNo3.Location = new System.Drawing.Point(31, 92);
            this.lblNo3.Name = "lblNo3";
            this.lblNo3.Size = new System.Drawing.Size(23, 13);
            this.lblNo3.TabIndex = 125;
            this.lblNo3.Text = "#3";
            // 
            // pbRodiButton10
            // 
            this.pbRodiButton10.BackColor = System.Drawing.Color.White;
            this.pbRodiButton10.ForeColor = System.Drawing.Color.Gainsboro;
            this.pbRodiButton10.Location = new System.Drawing.Point(120, 208);
            this.pbRodiButton10.Name = "pbRodiButton10";
            this.pbRodiButton10.Size = new System.Drawing.Size(121, 16);
            this.pbRodiButton10.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pbRodiButton10.TabIndex = 105;
            // 
            // lblRodiButton_9
            // 
            this.lblRodiButton_9.AutoSize = true;
            this.lblRodiButton_9.BackColor = System.Drawing.Color.Transparent;
            this.lblRodiButton_9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRodiButton_9.ForeColor = System.Drawing.Color.DimGray;
            this.lblRodiButton_9.Location = new System.Drawing.Point(66, 194);
            this.lblRodiButton_9.Name = "lblRodiButton_9";
            this.lblRodiButton_9.Size = new System.Drawing.Size(28, 13);
            this.lblRodiButton_9.TabIndex = 104;
            this.lblRodiButton_9.Text = "0 °C";
            // 
            // lblNo4
            // 
            this.lblNo4.AutoSize = true;
            this.lblNo4.BackColor = System.Drawing.Color.Transparent;
            this.lblNo4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNo4.ForeColor = System.Drawing.Color.DarkGray;
            this.lblNo4.Location = new System.Drawing.Point(31, 109);
            this.lblNo4.Name = "lblNo4";
            this.lblNo4.Size = new System.Drawing.Size(23, 13);
            this.lblNo4.TabIndex = 124;
            this.lblNo4.Text = "#4";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(9, 26);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(51, 223);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 144;
            this.pictureBox2.TabStop = false;
            // 
            // menuStrip2
            // 
            this.menuStrip2.BackColor = System.Drawing.Color.Transparent;
            this.menuStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.realTimeMenuToolStripMenuItem});
            this.menuStrip2.Location = new System.Drawing.Point(271, 29);
            this.menuStrip2.Name = "menuStrip2";
            this.menuStrip2.Size = new System.Drawing.Size(111, 24);
            this.menuStrip2.TabIndex = 161;
            this.menuStrip2.Text = "menuStrip2";
            // 
            // realTimeMenuToolStripMenuItem
            // 
            this.realTimeMenuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.activateToolStripMenuItem});
            this.realTimeMenuToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.realTimeMenuToolStripMenuItem.Name = "realTimeMenuToolStripMenuItem";
            this.realTimeMenuToolStripMenuItem.Size = new System.Drawing.Size(103, 20);
            this.realTimeMenuToolStripMenuItem.Text = "Real Time View";
            // 
            // activateToolStripMenuItem
            // 
            this.activateToolStripMenuItem.CheckOnClick = true;
            this.activateToolStripMenuItem.Name = "activateToolStripMenuItem";
            this.activateToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.activateToolStripMenuItem.Text = "On/Off";
            this.activateToolStripMenuItem.CheckedChanged += new System.EventHandler(this.Check_Clicked);
            // 
            // updateDatabaseButton
            // 
            this.updateDatabaseButton.AutoSize = true;
            this.updateDatabaseButton.BackColor = System.Drawing.Color.Transparent;
            this.updateDatabaseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.updateDatabaseButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.updateDatabaseButton.ForeColor = System.Drawing.Color.DimGray;
            this.updateDatabaseButton.Location = new System.Drawing.Point(183, 173);
            this.updateDatabaseButton.Name = "updateDatabaseButton";
            this.updateDatabaseButton.Size = new System.Drawing.Size(114, 25);
            this.updateDatabaseButton.TabIndex = 148;
            this.updateDatabaseButton.Text = "Update Database";
            this.updateDatabaseButton.UseVisualStyleBackColor = false;
            this.updateDatabaseButton.Click += new System.EventHandler(this.updateRodButton_Click);
            // 
            // dateTextBox
            // 
            this.dateTextBox.BackColor = System.Drawing.Color.DimGray;
            this.dateTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dateTextBox.ForeColor = System.Drawing.Color.White;
            this.dateTextBox.Location = new System.Drawing.Point(183, 136);
            this.dateTextBox.Name = "dateTextBox";
            this.dateTextBox.Size = new System.Drawing.Size(114, 14);
            this.dateTextBox.TabIndex = 160;
            // 
            // iButtonsTextBox
            // 
            this.iButtonsTextBox.BackColor = System.Drawing.Color.DimGray;
            this.iButtonsTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.iButtonsTextBox.ForeColor = System.Drawing.Color.White;
            this.iButtonsTextBox.Location = new System.Drawing.Point(183, 110);
            this.iButtonsTextBox.Name = "iButtonsTextBox";
            this.iButtonsTextBox.Size = new System.Drawing.Size(114, 14);
            this.iButtonsTextBox.TabIndex = 159;
            // 
            // rodIdTextBox
            // 
            this.rodIdTextBox.BackColor = System.Drawing.Color.DimGray;
            this.rodIdTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rodIdTextBox.ForeColor = System.Drawing.Color.White;
            this.rodIdTextBox.Location = new System.Drawing.Point(183, 84);
            this.rodIdTextBox.Name = "rodIdTextBox";
            this.rodIdTextBox.Size = new System.Drawing.Size(114, 14);
            this.rodIdTextBox.TabIndex = 158;
            // 
            // dateLabel
            // 
            this.dateLabel.AutoSize = true;
            this.dateLabel.BackColor = System.Drawing.Color.Transparent;
            this.dateLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateLabel.ForeColor = System.Drawing.Color.White;
            this.dateLabel.Location = new System.Drawing.Point(28, 138);
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Size = new System.Drawing.Size(36, 14);
            this.dateLabel.TabIndex = 157;
            this.dateLabel.Text = "Date";
            // 
            // rodIdLabel
            // 
            this.rodIdLabel.AutoSize = true;
            this.rodIdLabel.BackColor = System.Drawing.Color.Transparent;
            this.rodIdLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rodIdLabel.ForeColor = System.Drawing.Color.White;
            this.rodIdLabel.Location = new System.Drawing.Point(28, 86);
            this.rodIdLabel.Name = "rodIdLabel";
            this.rodIdLabel.Size = new System.Drawing.Size(50, 14);
            this.rodIdLabel.TabIndex = 156;
            this.rodIdLabel.Text = "Rod ID";
            // 
            // iButtonsLabel
            // 
            this.iButtonsLabel.AutoSize = true;
            this.iButtonsLabel.BackColor = System.Drawing.Color.Transparent;
            this.iButtonsLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iButtonsLabel.ForeColor = System.Drawing.Color.White;
            this.iButtonsLabel.Location = new System.Drawing.Point(28, 112);
            this.iButtonsLabel.Name = "iButtonsLabel";
            this.iButtonsLabel.Size = new System.Drawing.Size(92, 14);
            this.iButtonsLabel.TabIndex = 155;
            this.iButtonsLabel.Text = "iButtons type";
            // 
            // contactLabel
            // 
            this.contactLabel.AutoSize = true;
            this.contactLabel.BackColor = System.Drawing.Color.Transparent;
            this.contactLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contactLabel.ForeColor = System.Drawing.Color.White;
            this.contactLabel.Location = new System.Drawing.Point(28, 60);
            this.contactLabel.Name = "contactLabel";
            this.contactLabel.Size = new System.Drawing.Size(56, 14);
            this.contactLabel.TabIndex = 154;
            this.contactLabel.Text = "Contact";
            // 
            // adressLabel
            // 
            this.adressLabel.AutoSize = true;
            this.adressLabel.BackColor = System.Drawing.Color.Transparent;
            this.adressLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.adressLabel.ForeColor = System.Drawing.Color.White;
            this.adressLabel.Location = new System.Drawing.Point(28, 34);
            this.adressLabel.Name = "adressLabel";
            this.adressLabel.Size = new System.Drawing.Size(56, 14);
            this.adressLabel.TabIndex = 153;
            this.adressLabel.Text = "Address";
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.BackColor = System.Drawing.Color.Transparent;
            this.nameLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nameLabel.ForeColor = System.Drawing.Color.White;
            this.nameLabel.Location = new System.Drawing.Point(28, 8);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(40, 14);
            this.nameLabel.TabIndex = 152;
            this.nameLabel.Text = "Name";
            // 
            // contactTextBox
            // 
            this.contactTextBox.BackColor = System.Drawing.Color.DimGray;
            this.contactTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.contactTextBox.ForeColor = System.Drawing.Color.White;
            this.contactTextBox.Location = new System.Drawing.Point(183, 58);
            this.contactTextBox.Name = "contactTextBox";
            this.contactTextBox.Size = new System.Drawing.Size(114, 14);
            this.contactTextBox.TabIndex = 151;
            // 
            // adressTextBox
            // 
            this.adressTextBox.BackColor = System.Drawing.Color.DimGray;
            this.adressTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.adressTextBox.ForeColor = System.Drawing.Color.White;
            this.adressTextBox.Location = new System.Drawing.Point(183, 32);
            this.adressTextBox.Name = "adressTextBox";
            this.adressTextBox.Size = new System.Drawing.Size(114, 14);
            this.adressTextBox.TabIndex = 150;
            // 
            // nameTextBox
            // 
            this.nameTextBox.BackColor = System.Drawing.Color.DimGray;
            this.nameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nameTextBox.ForeColor = System.Drawing.Color.White;
            this.nameTextBox.Location = new System.Drawing.Point(183, 6);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(114, 14);
            this.nameTextBox.TabIndex = 149;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bw_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);
            // 
            // statusStripRod
            // 
            this.statusStripRod.BackColor = System.Drawing.Color.Transparent;
            this.statusStripRod.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelRod,
            this.toolStripProgressBar1,
            this.toolStripStatusLabel});
            this.statusStripRod.Location = new System.Drawing.Point(0, 709);
            this.statusStripRod.Name = "statusStripRod";
            this.statusStripRod.Size = new System.Drawing.Size(950, 26);
            this.statusStripRod.TabIndex = 90;
            this.statusStripRod.Text = "statusStrip1";
            this.statusStripRod.Visible = false;
            // 
            // toolStripStatusLabelRod
            // 
            this.toolStripStatusLabelRod.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabelRod.Name = "toolStripStatusLabelRod";
            this.toolStripStatusLabelRod.Size = new System.Drawing.Size(0, 21);
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(200, 20);
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStripStatusLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabel.ForeColor = System.Drawing.Color.ForestGreen;
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(44, 21);
            this.toolStripStatusLabel.Text = "Status";
            // 
            // Temperature22Plot
            // 
            this.Temperature22Plot.AutoScaleAutoGeneratedAxes = true;
            this.Temperature22Plot.AutoScaleTitle = true;
            this.Temperature22Plot.BackColor = System.Drawing.Color.White;
            this.Temperature22Plot.DateTimeToolTip = false;
            this.Temperature22Plot.ForeColor = System.Drawing.Color.Transparent;
            this.Temperature22Plot.Legend = null;
            this.Temperature22Plot.LegendZOrder = -1;
            this.Temperature22Plot.Location = new System.Drawing.Point(511, 406);
            this.Temperature22Plot.Name = "Temperature22Plot";
            this.Temperature22Plot.RightMenu = null;
            this.Temperature22Plot.ShowCoordinates = false;
            this.Temperature22Plot.Size = new System.Drawing.Size(340, 310);
            this.Temperature22Plot.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
            this.Temperature22Plot.TabIndex = 0;
            this.Temperature22Plot.Title = "";
            this.Temperature22Plot.TitleFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Temperature22Plot.XAxis1 = null;
            this.Temperature22Plot.XAxis2 = null;
            this.Temperature22Plot.YAxis1 = null;
            this.Temperature22Plot.YAxis2 = null;
            // 
            // Temperature21Plot
            // 
            this.Temperature21Plot.AutoScaleAutoGeneratedAxes = true;
            this.Temperature21Plot.AutoScaleTitle = true;
            this.Temperature21Plot.BackColor = System.Drawing.Color.White;
            this.Temperature21Plot.DateTimeToolTip = false;
            this.Temperature21Plot.ForeColor = System.Drawing.Color.Transparent;
            this.Temperature21Plot.Legend = null;
            this.Temperature21Plot.LegendZOrder = -1;
            this.Temperature21Plot.Location = new System.Drawing.Point(510, 406);
            this.Temperature21Plot.Name = "Temperature21Plot";
            this.Temperature21Plot.RightMenu = null;
            this.Temperature21Plot.ShowCoordinates = true;
            this.Temperature21Plot.Size = new System.Drawing.Size(341, 307);
            this.Temperature21Plot.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
            this.Temperature21Plot.TabIndex = 0;
            this.Temperature21Plot.Title = "";
            this.Temperature21Plot.TitleFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Temperature21Plot.XAxis1 = null;
            this.Temperature21Plot.XAxis2 = null;
            this.Temperature21Plot.YAxis1 = null;
            this.Temperature21Plot.YAxis2 = null;
            // 
            // panelRodNoInfo
            // 
            this.panelRodNoInfo.BackColor = System.Drawing.Color.Transparent;
            this.panelRodNoInfo.Controls.Add(this.buttonRefreshRod);
            this.panelRodNoInfo.Controls.Add(this.nameTextBox);
            this.panelRodNoInfo.Controls.Add(this.updateDatabaseButton);
            this.panelRodNoInfo.Controls.Add(this.dateTextBox);
            this.panelRodNoInfo.Controls.Add(this.adressTextBox);
            this.panelRodNoInfo.Controls.Add(this.iButtonsTextBox);
            this.panelRodNoInfo.Controls.Add(this.contactTextBox);
            this.panelRodNoInfo.Controls.Add(this.rodIdTextBox);
            this.panelRodNoInfo.Controls.Add(this.nameLabel);
            this.panelRodNoInfo.Controls.Add(this.dateLabel);
            this.panelRodNoInfo.Controls.Add(this.adressLabel);
            this.panelRodNoInfo.Controls.Add(this.rodIdLabel);
            this.panelRodNoInfo.Controls.Add(this.contactLabel);
            this.panelRodNoInfo.Controls.Add(this.iButtonsLabel);
            this.panelRodNoInfo.Location = new System.Drawing.Point(15, 86);
            this.panelRodNoInfo.Name = "panelRodNoInfo";
            this.panelRodNoInfo.Size = new System.Drawing.Size(428, 199);
            this.panelRodNoInfo.TabIndex = 93;
            // 
            // buttonRefreshRod
            // 
            this.buttonRefreshRod.Appearance = System.Windows.Forms.Appearance.Button;
            this.buttonRefreshRod.BackColor = System.Drawing.Color.Transparent;
            this.buttonRefreshRod.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRefreshRod.BackgroundImage")));
            this.buttonRefreshRod.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonRefreshRod.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonRefreshRod.FlatAppearance.BorderSize = 0;
            this.buttonRefreshRod.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.buttonRefreshRod.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonRefreshRod.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonRefreshRod.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRefreshRod.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRefreshRod.ForeColor = System.Drawing.SystemColors.Control;
            this.buttonRefreshRod.Location = new System.Drawing.Point(353, 105);
            this.buttonRefreshRod.Name = "buttonRefreshRod";
            this.buttonRefreshRod.Size = new System.Drawing.Size(31, 32);
            this.buttonRefreshRod.TabIndex = 166;
            this.buttonRefreshRod.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonRefreshRod.UseVisualStyleBackColor = false;
            this.buttonRefreshRod.Click += new System.EventHandler(this.buttonRefreshRod_Click);
            // 
            // buttonDownloadRod
            // 
            this.buttonDownloadRod.BackColor = System.Drawing.Color.Transparent;
            this.buttonDownloadRod.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonDownloadRod.BackgroundImage")));
            this.buttonDownloadRod.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonDownloadRod.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.buttonDownloadRod.FlatAppearance.BorderSize = 0;
            this.buttonDownloadRod.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonDownloadRod.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonDownloadRod.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDownloadRod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDownloadRod.ForeColor = System.Drawing.Color.Black;
            this.buttonDownloadRod.Location = new System.Drawing.Point(840, 638);
            this.buttonDownloadRod.Name = "buttonDownloadRod";
            this.buttonDownloadRod.Size = new System.Drawing.Size(123, 78);
            this.buttonDownloadRod.TabIndex = 94;
            this.buttonDownloadRod.UseVisualStyleBackColor = false;
            this.buttonDownloadRod.Click += new System.EventHandler(this.buttonDownloadRod_Click);
            this.buttonDownloadRod.MouseEnter += new System.EventHandler(this.buttonDownloadRod_MouseEnter);
            this.buttonDownloadRod.MouseLeave += new System.EventHandler(this.buttonDownloadRod_MouseLeave);
            // 
            // closeGraph21
            // 
            this.closeGraph21.BackColor = System.Drawing.Color.Gray;
            this.closeGraph21.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("closeGraph21.BackgroundImage")));
            this.closeGraph21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.closeGraph21.FlatAppearance.BorderSize = 0;
            this.closeGraph21.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.closeGraph21.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.closeGraph21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeGraph21.Location = new System.Drawing.Point(827, 414);
            this.closeGraph21.Name = "closeGraph21";
            this.closeGraph21.Size = new System.Drawing.Size(20, 18);
            this.closeGraph21.TabIndex = 95;
            this.closeGraph21.UseVisualStyleBackColor = false;
            this.closeGraph21.Click += new System.EventHandler(this.closeGraph21_Click);
            // 
            // closeGraph22
            // 
            this.closeGraph22.BackColor = System.Drawing.Color.DimGray;
            this.closeGraph22.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("closeGraph22.BackgroundImage")));
            this.closeGraph22.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.closeGraph22.FlatAppearance.BorderSize = 0;
            this.closeGraph22.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.closeGraph22.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.closeGraph22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeGraph22.Location = new System.Drawing.Point(827, 414);
            this.closeGraph22.Name = "closeGraph22";
            this.closeGraph22.Size = new System.Drawing.Size(20, 18);
            this.closeGraph22.TabIndex = 162;
            this.closeGraph22.UseVisualStyleBackColor = false;
            this.closeGraph22.Click += new System.EventHandler(this.closeGraph22_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(276, 354);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(399, 332);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 163;
            this.pictureBox3.TabStop = false;
            // 
            // progressLabel
            // 
            this.progressLabel.AutoSize = true;
            this.progressLabel.BackColor = System.Drawing.Color.Transparent;
            this.progressLabel.Location = new System.Drawing.Point(421, 574);
            this.progressLabel.Name = "progressLabel";
            this.progressLabel.Size = new System.Drawing.Size(41, 13);
            this.progressLabel.TabIndex = 164;
            this.progressLabel.Text = "label21";
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.Color.White;
            this.progressBar1.ForeColor = System.Drawing.Color.DimGray;
            this.progressBar1.Location = new System.Drawing.Point(598, 486);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(180, 10);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 165;
            // 
            // IButtonMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ClientSize = new System.Drawing.Size(950, 735);
            this.Controls.Add(this.panelIbuttonMission22);
            this.Controls.Add(this.panelIbuttonMission21);
            this.Controls.Add(this.panelIbuttonMission23);
            this.Controls.Add(this.panelRodNoInfo);
            this.Controls.Add(this.panelRodiButtonList);
            this.Controls.Add(this.listBoxDevices);
            this.Controls.Add(this.menuStrip2);
            this.Controls.Add(this.statusStripRod);
            this.Controls.Add(this.selectedDeviceCode);
            this.Controls.Add(this.selectedDeviceName);
            this.Controls.Add(this.richTextBoxDescriptionFree);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.listBoxStopStatus);
            this.Controls.Add(this.deviceBoxLabel);
            this.Controls.Add(this.buttonStop);
            this.Controls.Add(this.buttonDownload);
            this.Controls.Add(this.buttonMission);
            this.Controls.Add(this.pictureBoxPubImages);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonMinimize);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.Calibration);
            this.Controls.Add(this.buttonDownloadRod);
            this.Controls.Add(this.statusLabel2);
            this.Controls.Add(this.btn23DownloadXlsx);
            this.Controls.Add(this.btn22DownloadXlsx);
            this.Controls.Add(this.btn21DownloadXlsx);
            this.Controls.Add(this.progressLabel);
            this.Controls.Add(this.statusLabel1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.closeGraph21);
            this.Controls.Add(this.closeGraph22);
            this.Controls.Add(this.btn21DownloadTxt);
            this.Controls.Add(this.btn23DownloadTxt);
            this.Controls.Add(this.btn22DownloadTxt);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.Temperature22Plot);
            this.Controls.Add(this.Temperature21Plot);
            this.Controls.Add(this.statusStrip1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.Calibration;
            this.Name = "IButtonMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WeeButton   -   iButton Interface";
            this.Load += new System.EventHandler(this.Application_IButtonMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosing_);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LorneTix_MouseDown);
            this.Calibration.ResumeLayout(false);
            this.Calibration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPubImages)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panelIbuttonMission21.ResumeLayout(false);
            this.panelIbuttonMission21.PerformLayout();
            this.panelIbuttonMission22.ResumeLayout(false);
            this.panelIbuttonMission22.PerformLayout();
            this.panelIbuttonMission23.ResumeLayout(false);
            this.panelIbuttonMission23.PerformLayout();
            this.panelRodiButtonList.ResumeLayout(false);
            this.panelRodiButtonList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.menuStrip2.ResumeLayout(false);
            this.menuStrip2.PerformLayout();
            this.statusStripRod.ResumeLayout(false);
            this.statusStripRod.PerformLayout();
            this.panelRodNoInfo.ResumeLayout(false);
            this.panelRodNoInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
