namespace WeeButton.User_Interface
{
    public partial class LorneTix
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Creates and lays out every control of the WeeTag window. The constructor calls this first;
        /// Dispose(bool) is in LorneTix.Methods.cs and the fields are declared in LorneTix.cs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewImageColumn columnSignalImage = new System.Windows.Forms.DataGridViewImageColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn columnIdString = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn columnStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn columnIdInt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.temperatureUnitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.celsiusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fahrenheitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kelvinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pressureUnitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pSIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kPaToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.barToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.metersFreshWaterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.metersSaltWaterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.feetFreshWaterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.feetSaltWaterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frenchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spanishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.portugueseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.technicalSupportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendTechnicalSupportRequestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.websiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fAQToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.storeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.usersManualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugWindowToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.panelBorder = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelWeeButtonVersion = new System.Windows.Forms.Label();
            this.labelWeeButtonVersionValue = new System.Windows.Forms.Label();
            this.buttonMinimize = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonMission = new System.Windows.Forms.RadioButton();
            this.buttonStop = new System.Windows.Forms.RadioButton();
            this.buttonDownload = new System.Windows.Forms.RadioButton();
            this.panelAutomaticMissionRequest = new System.Windows.Forms.Panel();
            this.labelAutomaticMissionEnable = new System.Windows.Forms.Label();
            this.button_Automatic_Mission_Stop = new System.Windows.Forms.Button();
            this.panelCalibration = new System.Windows.Forms.Panel();
            this.labelDateTImeNow = new System.Windows.Forms.Label();
            this.buttonCloseCalibration = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelFixT1T2 = new System.Windows.Forms.Label();
            this.labelFixT3T4 = new System.Windows.Forms.Label();
            this.labelTempRef1 = new System.Windows.Forms.Label();
            this.textBoxT1 = new System.Windows.Forms.TextBox();
            this.dateTimePickerDateT1 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerTimeT1 = new System.Windows.Forms.DateTimePicker();
            this.labelFixT1 = new System.Windows.Forms.Label();
            this.labelTempRef2 = new System.Windows.Forms.Label();
            this.textBoxT2 = new System.Windows.Forms.TextBox();
            this.dateTimePickerDateT2 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerTimeT2 = new System.Windows.Forms.DateTimePicker();
            this.labelFixT2 = new System.Windows.Forms.Label();
            this.labelTempRef3 = new System.Windows.Forms.Label();
            this.textBoxT3 = new System.Windows.Forms.TextBox();
            this.dateTimePickerDateT3 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerTimeT3 = new System.Windows.Forms.DateTimePicker();
            this.labelFixT3 = new System.Windows.Forms.Label();
            this.labelTempRef4 = new System.Windows.Forms.Label();
            this.textBoxT4 = new System.Windows.Forms.TextBox();
            this.dateTimePickerDateT4 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerTimeT4 = new System.Windows.Forms.DateTimePicker();
            this.labelFixT4 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxPressureCalibration = new System.Windows.Forms.CheckBox();
            this.labelFixP1P2P3 = new System.Windows.Forms.Label();
            this.labelFixP4P5P6 = new System.Windows.Forms.Label();
            this.labelFixP7P8P9 = new System.Windows.Forms.Label();
            this.labelPref1 = new System.Windows.Forms.Label();
            this.textBoxP1 = new System.Windows.Forms.TextBox();
            this.dateTimePickerDateP1 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerTimeP1 = new System.Windows.Forms.DateTimePicker();
            this.labelFixP1 = new System.Windows.Forms.Label();
            this.labelPref2 = new System.Windows.Forms.Label();
            this.textBoxP2 = new System.Windows.Forms.TextBox();
            this.dateTimePickerDateP2 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerTimeP2 = new System.Windows.Forms.DateTimePicker();
            this.labelFixP2 = new System.Windows.Forms.Label();
            this.labelPref3 = new System.Windows.Forms.Label();
            this.textBoxP3 = new System.Windows.Forms.TextBox();
            this.dateTimePickerDateP3 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerTimeP3 = new System.Windows.Forms.DateTimePicker();
            this.labelFixP3 = new System.Windows.Forms.Label();
            this.labelPref4 = new System.Windows.Forms.Label();
            this.textBoxP4 = new System.Windows.Forms.TextBox();
            this.dateTimePickerDateP4 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerTimeP4 = new System.Windows.Forms.DateTimePicker();
            this.labelFixP4 = new System.Windows.Forms.Label();
            this.labelPref5 = new System.Windows.Forms.Label();
            this.textBoxP5 = new System.Windows.Forms.TextBox();
            this.dateTimePickerDateP5 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerTimeP5 = new System.Windows.Forms.DateTimePicker();
            this.labelFixP5 = new System.Windows.Forms.Label();
            this.labelPref6 = new System.Windows.Forms.Label();
            this.textBoxP6 = new System.Windows.Forms.TextBox();
            this.dateTimePickerDateP6 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerTimeP6 = new System.Windows.Forms.DateTimePicker();
            this.labelFixP6 = new System.Windows.Forms.Label();
            this.labelPref7 = new System.Windows.Forms.Label();
            this.textBoxP7 = new System.Windows.Forms.TextBox();
            this.dateTimePickerDateP7 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerTimeP7 = new System.Windows.Forms.DateTimePicker();
            this.labelFixP7 = new System.Windows.Forms.Label();
            this.labelPref8 = new System.Windows.Forms.Label();
            this.textBoxP8 = new System.Windows.Forms.TextBox();
            this.dateTimePickerDateP8 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerTimeP8 = new System.Windows.Forms.DateTimePicker();
            this.labelFixP8 = new System.Windows.Forms.Label();
            this.labelPref9 = new System.Windows.Forms.Label();
            this.textBoxP9 = new System.Windows.Forms.TextBox();
            this.dateTimePickerDateP9 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerTimeP9 = new System.Windows.Forms.DateTimePicker();
            this.labelFixP9 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.labelBref1 = new System.Windows.Forms.Label();
            this.textBoxBattRef = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxBattShutdown = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxTempShutDown = new System.Windows.Forms.TextBox();
            this.lblCalibration_PitTagID = new System.Windows.Forms.Label();
            this.txtCalibration_PitTagID = new System.Windows.Forms.TextBox();
            this.cb_SerialNoOnly = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label_CalibDateHeureMissionQA = new System.Windows.Forms.Label();
            this.dateTimePickerMissionDateQA = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerMissionHeureQA = new System.Windows.Forms.DateTimePicker();
            this.label_CalibTSR_MissionQA = new System.Windows.Forms.Label();
            this.textBoxMissionQA_TSR = new System.Windows.Forms.TextBox();
            this.label_CalibPSR_MissionQA = new System.Windows.Forms.Label();
            this.textBoxMissionQA_PSR = new System.Windows.Forms.TextBox();
            this.buttonCalibrate = new System.Windows.Forms.Button();
            this.buttonStopAutoCalibrate = new System.Windows.Forms.Button();
            this.buttonUploadParameters = new System.Windows.Forms.Button();
            this.buttonSaveParameters = new System.Windows.Forms.Button();
            this.panelInfoWeeTag = new System.Windows.Forms.Panel();
            this.labelWeeTag = new System.Windows.Forms.Label();
            this.pictureBoxRefresh = new System.Windows.Forms.PictureBox();
            this.labelBattery = new System.Windows.Forms.Label();
            this.pictureBoxBattery = new System.Windows.Forms.PictureBox();
            this.lblBatteryLevelCOUNT = new System.Windows.Forms.Label();
            this.panelInfoWeetagSUB = new System.Windows.Forms.Panel();
            this.labelMissionStatusMain = new System.Windows.Forms.Label();
            this.labelMissionRunningMainValue = new System.Windows.Forms.Label();
            this.labelInitDate = new System.Windows.Forms.Label();
            this.labelInitDateValue = new System.Windows.Forms.Label();
            this.labelStartTimeMain = new System.Windows.Forms.Label();
            this.labelStartTimeValue = new System.Windows.Forms.Label();
            this.labelStartTimeValueUTC = new System.Windows.Forms.Label();
            this.labelTSRMain = new System.Windows.Forms.Label();
            this.labelTSRMainValue = new System.Windows.Forms.Label();
            this.labelPSRMain = new System.Windows.Forms.Label();
            this.labelPSRMainValue = new System.Windows.Forms.Label();
            this.lblFirmwareVersion = new System.Windows.Forms.Label();
            this.lblFirmwareVersionValue = new System.Windows.Forms.Label();
            this.labelMemoMain = new System.Windows.Forms.Label();
            this.richTextBoxMemoMain = new System.Windows.Forms.RichTextBox();
            this.panelControls = new System.Windows.Forms.Panel();
            this.panelMission = new System.Windows.Forms.Panel();
            this.labelStartDateTime = new System.Windows.Forms.Label();
            this.dateTimePickerCalendar = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerClock = new System.Windows.Forms.DateTimePicker();
            this.labelTemperatureSampleRate = new System.Windows.Forms.Label();
            this.comboBoxTSRhours = new System.Windows.Forms.ComboBox();
            this.labelTsrHour = new System.Windows.Forms.Label();
            this.comboBoxTSRminutes = new System.Windows.Forms.ComboBox();
            this.labelTsrMin = new System.Windows.Forms.Label();
            this.comboBoxTSRseconds = new System.Windows.Forms.ComboBox();
            this.labelTsrSec = new System.Windows.Forms.Label();
            this.panelPressureSR = new System.Windows.Forms.Panel();
            this.labelPressureSampleRate = new System.Windows.Forms.Label();
            this.comboBoxPSRratio = new System.Windows.Forms.ComboBox();
            this.labelpresSampleRatio = new System.Windows.Forms.Label();
            this.labelPresSRCalc = new System.Windows.Forms.Label();
            this.panelPopUp = new System.Windows.Forms.Panel();
            this.labelPopUpDateTime = new System.Windows.Forms.Label();
            this.dateTimePickerCalendarPopUp = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerClockPopUp = new System.Windows.Forms.DateTimePicker();
            this.panelWeeBird = new System.Windows.Forms.Panel();
            this.labelThreshold = new System.Windows.Forms.Label();
            this.comboBoxThreshold = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelWeetagEstimatedEndDate = new System.Windows.Forms.Label();
            this.labelWeeTagEndDate = new System.Windows.Forms.Label();
            this.labelMemo = new System.Windows.Forms.Label();
            this.labelMemoMax = new System.Windows.Forms.Label();
            this.richTextBoxMemo = new System.Windows.Forms.RichTextBox();
            this.buttonInitiateMission = new System.Windows.Forms.Button();
            this.panelStatus = new System.Windows.Forms.Panel();
            this.labelMissionStatus = new System.Windows.Forms.Label();
            this.labelMissionStatus2 = new System.Windows.Forms.Label();
            this.panelDownload = new System.Windows.Forms.Panel();
            this.labelExportData = new System.Windows.Forms.Label();
            this.buttonXls = new System.Windows.Forms.Button();
            this.buttonTxt = new System.Windows.Forms.Button();
            this.labelBoxDownloadNote = new System.Windows.Forms.Label();
            this.listBoxData = new System.Windows.Forms.ListBox();
            this.panelMain = new System.Windows.Forms.Panel();
            this.labelAccess = new System.Windows.Forms.Label();
            this.dataGridViewWeetag = new System.Windows.Forms.DataGridView();
            this.CmdFeedBack = new System.Windows.Forms.TextBox();
            this.lstEtatComm = new System.Windows.Forms.ListBox();
            this.CmdFeedBack2 = new System.Windows.Forms.TextBox();
            this.pictureBoxStrobing = new System.Windows.Forms.PictureBox();
            this.pbRefreshWeeTagList = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelProduct = new System.Windows.Forms.Panel();
            this.pictureBoxPubImages = new System.Windows.Forms.PictureBox();
            this.panelCalibData = new System.Windows.Forms.Panel();
            this.richTextBoxCalibData = new System.Windows.Forms.RichTextBox();
            this.panelTutorial = new System.Windows.Forms.Panel();
            this.textBoxTutorial = new System.Windows.Forms.RichTextBox();
            this.buttonPrevious = new System.Windows.Forms.Button();
            this.buttonTutorialNext = new System.Windows.Forms.Button();
            this.buttonFinish = new System.Windows.Forms.Button();
            this.timerChangePub = new System.Windows.Forms.Timer(this.components);
            this.timerRefreshClock = new System.Windows.Forms.Timer(this.components);
            this.timerStrobe = new System.Windows.Forms.Timer(this.components);
            this.timer_WeeID = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorkerAutoWeeID = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerDownload = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerErrReport = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerTEST = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerTutorial = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerCalibration = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerExportXLS = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerExportTXT = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerLogSave = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerLogAdd = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerAll = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerDownloadAfterCalibration = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerUpdateList = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerDownloadRaw = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerStopMission = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerInitMission = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerWeeTagSelect = new System.ComponentModel.BackgroundWorker();
            this.mainMenuStrip.SuspendLayout();
            this.panelBorder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelAutomaticMissionRequest.SuspendLayout();
            this.panelCalibration.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panelInfoWeeTag.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRefresh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBattery)).BeginInit();
            this.panelInfoWeetagSUB.SuspendLayout();
            this.panelControls.SuspendLayout();
            this.panelMission.SuspendLayout();
            this.panelPressureSR.SuspendLayout();
            this.panelPopUp.SuspendLayout();
            this.panelWeeBird.SuspendLayout();
            this.panelStatus.SuspendLayout();
            this.panelDownload.SuspendLayout();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewWeetag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStrobing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRefreshWeeTagList)).BeginInit();
            this.panel1.SuspendLayout();
            this.panelProduct.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPubImages)).BeginInit();
            this.panelCalibData.SuspendLayout();
            this.panelTutorial.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemOptions,
            this.toolStripMenuItemHelp});
            this.mainMenuStrip.AutoSize = false;
            this.mainMenuStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(32)))));
            this.mainMenuStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.mainMenuStrip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainMenuStrip.Location = new System.Drawing.Point(0, 28);
            this.mainMenuStrip.Name = "mainMenuStrip";
            this.mainMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.mainMenuStrip.Size = new System.Drawing.Size(1000, 24);
            this.mainMenuStrip.TabIndex = 1;
            this.mainMenuStrip.Text = "mainMenuStrip";
            this.mainMenuStrip.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LorneTix_MouseDown);
            // 
            // toolStripMenuItemOptions
            // 
            this.toolStripMenuItemOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.temperatureUnitsToolStripMenuItem,
            this.pressureUnitsToolStripMenuItem,
            this.languageToolStripMenuItem,
            this.userInformationToolStripMenuItem});
            this.toolStripMenuItemOptions.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuItemOptions.Name = "toolStripMenuItemOptions";
            this.toolStripMenuItemOptions.Text = "Options";
            // 
            // temperatureUnitsToolStripMenuItem
            // 
            this.temperatureUnitsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.celsiusToolStripMenuItem,
            this.fahrenheitToolStripMenuItem,
            this.kelvinToolStripMenuItem});
            this.temperatureUnitsToolStripMenuItem.Name = "temperatureUnitsToolStripMenuItem";
            this.temperatureUnitsToolStripMenuItem.Text = "Temperature units";
            // 
            // celsiusToolStripMenuItem
            // 
            this.celsiusToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.celsiusToolStripMenuItem.Checked = true;
            this.celsiusToolStripMenuItem.Name = "celsiusToolStripMenuItem";
            this.celsiusToolStripMenuItem.Text = "Celsius";
            this.celsiusToolStripMenuItem.Click += new System.EventHandler(this.Application_Menu_Option_Temperature_Celsius_Select);
            // 
            // fahrenheitToolStripMenuItem
            // 
            this.fahrenheitToolStripMenuItem.Name = "fahrenheitToolStripMenuItem";
            this.fahrenheitToolStripMenuItem.Text = "Fahrenheit";
            this.fahrenheitToolStripMenuItem.Click += new System.EventHandler(this.Application_Menu_Option_Temperature_Farenheit_Select);
            // 
            // kelvinToolStripMenuItem
            // 
            this.kelvinToolStripMenuItem.Name = "kelvinToolStripMenuItem";
            this.kelvinToolStripMenuItem.Text = "Kelvin";
            this.kelvinToolStripMenuItem.Click += new System.EventHandler(this.Application_Menu_Option_Temperature_Kelvin_Select);
            // 
            // pressureUnitsToolStripMenuItem
            // 
            this.pressureUnitsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pSIToolStripMenuItem,
            this.kPaToolStripMenuItem1,
            this.barToolStripMenuItem,
            this.metersFreshWaterToolStripMenuItem,
            this.metersSaltWaterToolStripMenuItem,
            this.feetFreshWaterToolStripMenuItem,
            this.feetSaltWaterToolStripMenuItem});
            this.pressureUnitsToolStripMenuItem.Name = "pressureUnitsToolStripMenuItem";
            this.pressureUnitsToolStripMenuItem.Text = "Pressure units";
            // 
            // pSIToolStripMenuItem
            // 
            this.pSIToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.pSIToolStripMenuItem.Checked = true;
            this.pSIToolStripMenuItem.Name = "pSIToolStripMenuItem";
            this.pSIToolStripMenuItem.Text = "PSI";
            this.pSIToolStripMenuItem.Click += new System.EventHandler(this.Application_Menu_Option_Pressure_PSI_Select);
            // 
            // kPaToolStripMenuItem1
            // 
            this.kPaToolStripMenuItem1.Name = "kPaToolStripMenuItem1";
            this.kPaToolStripMenuItem1.Text = "kPa";
            this.kPaToolStripMenuItem1.Click += new System.EventHandler(this.Application_Menu_Option_Pressure_KPA_Select);
            // 
            // barToolStripMenuItem
            // 
            this.barToolStripMenuItem.Name = "barToolStripMenuItem";
            this.barToolStripMenuItem.Text = "bar";
            this.barToolStripMenuItem.Click += new System.EventHandler(this.Application_Menu_Option_Pressure_BAR_Select);
            // 
            // metersFreshWaterToolStripMenuItem
            // 
            this.metersFreshWaterToolStripMenuItem.Name = "metersFreshWaterToolStripMenuItem";
            this.metersFreshWaterToolStripMenuItem.Text = "Meters of fresh water";
            this.metersFreshWaterToolStripMenuItem.Click += new System.EventHandler(this.Application_Menu_Option_Pressure_MeterFresh_Select);
            // 
            // metersSaltWaterToolStripMenuItem
            // 
            this.metersSaltWaterToolStripMenuItem.Name = "metersSaltWaterToolStripMenuItem";
            this.metersSaltWaterToolStripMenuItem.Text = "Meters of salt water";
            this.metersSaltWaterToolStripMenuItem.Click += new System.EventHandler(this.Application_Menu_Option_Pressure_MeterSalt_Select);
            // 
            // feetFreshWaterToolStripMenuItem
            // 
            this.feetFreshWaterToolStripMenuItem.Name = "feetFreshWaterToolStripMenuItem";
            this.feetFreshWaterToolStripMenuItem.Text = "Feet of fresh water";
            this.feetFreshWaterToolStripMenuItem.Click += new System.EventHandler(this.Application_Menu_Option_Pressure_FeetFresh_Select);
            // 
            // feetSaltWaterToolStripMenuItem
            // 
            this.feetSaltWaterToolStripMenuItem.Name = "feetSaltWaterToolStripMenuItem";
            this.feetSaltWaterToolStripMenuItem.Text = "Feet of salt water";
            this.feetSaltWaterToolStripMenuItem.Click += new System.EventHandler(this.Application_Menu_Option_Pressure_FeetSalt_Select);
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishToolStripMenuItem,
            this.frenchToolStripMenuItem,
            this.spanishToolStripMenuItem,
            this.portugueseToolStripMenuItem});
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            this.languageToolStripMenuItem.Text = "Language";
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.englishToolStripMenuItem.Checked = true;
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Text = "English";
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.Application_Menu_Option_Langage_English_Select);
            // 
            // frenchToolStripMenuItem
            // 
            this.frenchToolStripMenuItem.Name = "frenchToolStripMenuItem";
            this.frenchToolStripMenuItem.Text = "Français";
            this.frenchToolStripMenuItem.Click += new System.EventHandler(this.Application_Menu_Option_Langage_Francais_Select);
            // 
            // spanishToolStripMenuItem
            // 
            this.spanishToolStripMenuItem.Name = "spanishToolStripMenuItem";
            this.spanishToolStripMenuItem.Text = "Español";
            this.spanishToolStripMenuItem.Click += new System.EventHandler(this.Application_Menu_Option_Langage_Espanol_Select);
            // 
            // portugueseToolStripMenuItem
            // 
            this.portugueseToolStripMenuItem.Name = "portugueseToolStripMenuItem";
            this.portugueseToolStripMenuItem.Text = "Português";
            this.portugueseToolStripMenuItem.Click += new System.EventHandler(this.Application_Menu_Option_Langage_portuguese_Select);
            // 
            // userInformationToolStripMenuItem
            // 
            this.userInformationToolStripMenuItem.Name = "userInformationToolStripMenuItem";
            this.userInformationToolStripMenuItem.Text = "User information";
            this.userInformationToolStripMenuItem.Click += new System.EventHandler(this.Application_Menu_Option_MyInformation_Click);
            // 
            // toolStripMenuItemHelp
            // 
            this.toolStripMenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.technicalSupportToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.websiteToolStripMenuItem,
            this.fAQToolStripMenuItem,
            this.storeToolStripMenuItem,
            this.usersManualToolStripMenuItem,
            this.debugWindowToolStripMenuItem1});
            this.toolStripMenuItemHelp.ForeColor = System.Drawing.Color.White;
            this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
            this.toolStripMenuItemHelp.Text = "Help";
            // 
            // technicalSupportToolStripMenuItem
            // 
            this.technicalSupportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sendTechnicalSupportRequestToolStripMenuItem});
            this.technicalSupportToolStripMenuItem.Name = "technicalSupportToolStripMenuItem";
            this.technicalSupportToolStripMenuItem.Text = "Technical support";
            // 
            // sendTechnicalSupportRequestToolStripMenuItem
            // 
            this.sendTechnicalSupportRequestToolStripMenuItem.Name = "sendTechnicalSupportRequestToolStripMenuItem";
            this.sendTechnicalSupportRequestToolStripMenuItem.Text = "Send a technical support request";
            this.sendTechnicalSupportRequestToolStripMenuItem.Click += new System.EventHandler(this.Application_Menu_Help_TechnicalSupport_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.Application_Menu_Help_About_Click);
            // 
            // websiteToolStripMenuItem
            // 
            this.websiteToolStripMenuItem.Name = "websiteToolStripMenuItem";
            this.websiteToolStripMenuItem.Text = "Website";
            this.websiteToolStripMenuItem.Click += new System.EventHandler(this.Application_Menu_Help_WebSite_Click);
            // 
            // fAQToolStripMenuItem
            // 
            this.fAQToolStripMenuItem.Name = "fAQToolStripMenuItem";
            this.fAQToolStripMenuItem.Text = "FAQ";
            this.fAQToolStripMenuItem.Click += new System.EventHandler(this.fAQToolStripMenuItem_Click);
            // 
            // storeToolStripMenuItem
            // 
            this.storeToolStripMenuItem.Name = "storeToolStripMenuItem";
            this.storeToolStripMenuItem.Text = "Store";
            this.storeToolStripMenuItem.Click += new System.EventHandler(this.storeToolStripMenuItem_Click);
            // 
            // usersManualToolStripMenuItem
            // 
            this.usersManualToolStripMenuItem.Name = "usersManualToolStripMenuItem";
            this.usersManualToolStripMenuItem.Text = "User's manual";
            this.usersManualToolStripMenuItem.Click += new System.EventHandler(this.Application_Menu_Help_UserManual_Click);
            // 
            // debugWindowToolStripMenuItem1
            // 
            this.debugWindowToolStripMenuItem1.Name = "debugWindowToolStripMenuItem1";
            this.debugWindowToolStripMenuItem1.Text = "Debug window";
            this.debugWindowToolStripMenuItem1.Click += new System.EventHandler(this.Application_Menu_Help_DebugWindow_Click);
            // 
            // panelBorder
            // 
            this.panelBorder.Controls.Add(this.pictureBox1);
            this.panelBorder.Controls.Add(this.labelTitle);
            this.panelBorder.Controls.Add(this.labelWeeButtonVersion);
            this.panelBorder.Controls.Add(this.labelWeeButtonVersionValue);
            this.panelBorder.Controls.Add(this.buttonMinimize);
            this.panelBorder.Controls.Add(this.buttonClose);
            this.panelBorder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(32)))));
            this.panelBorder.Location = new System.Drawing.Point(0, 0);
            this.panelBorder.Name = "panelBorder";
            this.panelBorder.Size = new System.Drawing.Size(1000, 28);
            this.panelBorder.TabIndex = 0;
            this.panelBorder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LorneTix_MouseDown);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = global::WeeButton.Properties.Resources.weebutton_24x24;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(3, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // labelTitle
            // 
            this.labelTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(32, 4);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(200, 20);
            this.labelTitle.TabIndex = 1;
            this.labelTitle.Text = "WeeTag";
            this.labelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LorneTix_MouseDown);
            // 
            // labelWeeButtonVersion
            // 
            this.labelWeeButtonVersion.BackColor = System.Drawing.Color.Transparent;
            this.labelWeeButtonVersion.ForeColor = System.Drawing.Color.White;
            this.labelWeeButtonVersion.Location = new System.Drawing.Point(640, 8);
            this.labelWeeButtonVersion.Name = "labelWeeButtonVersion";
            this.labelWeeButtonVersion.Size = new System.Drawing.Size(60, 14);
            this.labelWeeButtonVersion.TabIndex = 2;
            this.labelWeeButtonVersion.Text = "Version :";
            this.labelWeeButtonVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelWeeButtonVersion.Click += new System.EventHandler(this.labelWeeButtonVersion_Click);
            // 
            // labelWeeButtonVersionValue
            // 
            this.labelWeeButtonVersionValue.BackColor = System.Drawing.Color.Transparent;
            this.labelWeeButtonVersionValue.ForeColor = System.Drawing.Color.White;
            this.labelWeeButtonVersionValue.Location = new System.Drawing.Point(702, 8);
            this.labelWeeButtonVersionValue.Name = "labelWeeButtonVersionValue";
            this.labelWeeButtonVersionValue.Size = new System.Drawing.Size(210, 14);
            this.labelWeeButtonVersionValue.TabIndex = 3;
            this.labelWeeButtonVersionValue.Text = "V12 R068";
            // 
            // buttonMinimize
            // 
            this.buttonMinimize.BackColor = System.Drawing.Color.Transparent;
            this.buttonMinimize.BackgroundImage = global::WeeButton.Properties.Resources.Bouton_Controles_fenetre_Reduire;
            this.buttonMinimize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonMinimize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonMinimize.FlatAppearance.BorderSize = 0;
            this.buttonMinimize.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonMinimize.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonMinimize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMinimize.ForeColor = System.Drawing.Color.White;
            this.buttonMinimize.Location = new System.Drawing.Point(930, 5);
            this.buttonMinimize.Name = "buttonMinimize";
            this.buttonMinimize.Size = new System.Drawing.Size(29, 18);
            this.buttonMinimize.TabIndex = 4;
            this.buttonMinimize.Text = "";
            this.buttonMinimize.UseVisualStyleBackColor = false;
            this.buttonMinimize.Click += new System.EventHandler(this.buttonMinimize_Click);
            this.buttonMinimize.MouseEnter += new System.EventHandler(this.buttonMinimize_MouseEnter);
            this.buttonMinimize.MouseLeave += new System.EventHandler(this.buttonMinimize_MouseLeave);
            // 
            // buttonClose
            // 
            this.buttonClose.BackColor = System.Drawing.Color.Transparent;
            this.buttonClose.BackgroundImage = global::WeeButton.Properties.Resources.Bouton_Controles_fenetre_Fermer;
            this.buttonClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonClose.FlatAppearance.BorderSize = 0;
            this.buttonClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClose.ForeColor = System.Drawing.Color.White;
            this.buttonClose.Location = new System.Drawing.Point(965, 5);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(29, 18);
            this.buttonClose.TabIndex = 5;
            this.buttonClose.Text = "";
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new System.EventHandler(this.Application_Close_Click);
            this.buttonClose.MouseEnter += new System.EventHandler(this.Application_Close_MouseEnter);
            this.buttonClose.MouseLeave += new System.EventHandler(this.Application_Close_MouseLeave);
            // 
            // panelAutomaticMissionRequest
            // 
            this.panelAutomaticMissionRequest.Controls.Add(this.labelAutomaticMissionEnable);
            this.panelAutomaticMissionRequest.Controls.Add(this.button_Automatic_Mission_Stop);
            this.panelAutomaticMissionRequest.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(90)))), ((int)(((byte)(40)))));
            this.panelAutomaticMissionRequest.Location = new System.Drawing.Point(512, 606);
            this.panelAutomaticMissionRequest.Name = "panelAutomaticMissionRequest";
            this.panelAutomaticMissionRequest.Size = new System.Drawing.Size(480, 84);
            this.panelAutomaticMissionRequest.TabIndex = 1;
            this.panelAutomaticMissionRequest.Visible = false;
            // 
            // labelAutomaticMissionEnable
            // 
            this.labelAutomaticMissionEnable.BackColor = System.Drawing.Color.Transparent;
            this.labelAutomaticMissionEnable.ForeColor = System.Drawing.Color.White;
            this.labelAutomaticMissionEnable.Location = new System.Drawing.Point(8, 6);
            this.labelAutomaticMissionEnable.Name = "labelAutomaticMissionEnable";
            this.labelAutomaticMissionEnable.Size = new System.Drawing.Size(464, 34);
            this.labelAutomaticMissionEnable.TabIndex = 0;
            this.labelAutomaticMissionEnable.Text = "Automatic mission enabled: every WeeTag selected is programmed with the current mission parameters.";
            // 
            // button_Automatic_Mission_Stop
            // 
            this.button_Automatic_Mission_Stop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(86)))));
            this.button_Automatic_Mission_Stop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Automatic_Mission_Stop.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(118)))));
            this.button_Automatic_Mission_Stop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Automatic_Mission_Stop.ForeColor = System.Drawing.Color.White;
            this.button_Automatic_Mission_Stop.Location = new System.Drawing.Point(8, 44);
            this.button_Automatic_Mission_Stop.Name = "button_Automatic_Mission_Stop";
            this.button_Automatic_Mission_Stop.Size = new System.Drawing.Size(220, 32);
            this.button_Automatic_Mission_Stop.TabIndex = 1;
            this.button_Automatic_Mission_Stop.Text = "Stop automatic mission";
            this.button_Automatic_Mission_Stop.UseVisualStyleBackColor = false;
            this.button_Automatic_Mission_Stop.Visible = false;
            this.button_Automatic_Mission_Stop.Click += new System.EventHandler(this.button_Automatic_Mission_Stop_Click);
            // 
            // panelCalibration
            // 
            this.panelCalibration.Controls.Add(this.labelDateTImeNow);
            this.panelCalibration.Controls.Add(this.buttonCloseCalibration);
            this.panelCalibration.Controls.Add(this.groupBox1);
            this.panelCalibration.Controls.Add(this.groupBox2);
            this.panelCalibration.Controls.Add(this.groupBox3);
            this.panelCalibration.Controls.Add(this.groupBox4);
            this.panelCalibration.Controls.Add(this.buttonCalibrate);
            this.panelCalibration.Controls.Add(this.buttonStopAutoCalibrate);
            this.panelCalibration.Controls.Add(this.buttonUploadParameters);
            this.panelCalibration.Controls.Add(this.buttonSaveParameters);
            this.panelCalibration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(64)))));
            this.panelCalibration.Location = new System.Drawing.Point(512, 56);
            this.panelCalibration.Name = "panelCalibration";
            this.panelCalibration.Size = new System.Drawing.Size(480, 634);
            this.panelCalibration.TabIndex = 2;
            this.panelCalibration.Visible = false;
            // 
            // labelDateTImeNow
            // 
            this.labelDateTImeNow.BackColor = System.Drawing.Color.Transparent;
            this.labelDateTImeNow.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDateTImeNow.ForeColor = System.Drawing.Color.White;
            this.labelDateTImeNow.Location = new System.Drawing.Point(6, 6);
            this.labelDateTImeNow.Name = "labelDateTImeNow";
            this.labelDateTImeNow.Size = new System.Drawing.Size(380, 16);
            this.labelDateTImeNow.TabIndex = 0;
            this.labelDateTImeNow.Text = "";
            // 
            // buttonCloseCalibration
            // 
            this.buttonCloseCalibration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(86)))));
            this.buttonCloseCalibration.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonCloseCalibration.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(118)))));
            this.buttonCloseCalibration.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCloseCalibration.ForeColor = System.Drawing.Color.White;
            this.buttonCloseCalibration.Location = new System.Drawing.Point(394, 3);
            this.buttonCloseCalibration.Name = "buttonCloseCalibration";
            this.buttonCloseCalibration.Size = new System.Drawing.Size(80, 22);
            this.buttonCloseCalibration.TabIndex = 1;
            this.buttonCloseCalibration.Text = "Close";
            this.buttonCloseCalibration.UseVisualStyleBackColor = false;
            this.buttonCloseCalibration.Click += new System.EventHandler(this.Application_Controls_Calibration_Close);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelFixT1T2);
            this.groupBox1.Controls.Add(this.labelFixT3T4);
            this.groupBox1.Controls.Add(this.labelTempRef1);
            this.groupBox1.Controls.Add(this.textBoxT1);
            this.groupBox1.Controls.Add(this.dateTimePickerDateT1);
            this.groupBox1.Controls.Add(this.dateTimePickerTimeT1);
            this.groupBox1.Controls.Add(this.labelFixT1);
            this.groupBox1.Controls.Add(this.labelTempRef2);
            this.groupBox1.Controls.Add(this.textBoxT2);
            this.groupBox1.Controls.Add(this.dateTimePickerDateT2);
            this.groupBox1.Controls.Add(this.dateTimePickerTimeT2);
            this.groupBox1.Controls.Add(this.labelFixT2);
            this.groupBox1.Controls.Add(this.labelTempRef3);
            this.groupBox1.Controls.Add(this.textBoxT3);
            this.groupBox1.Controls.Add(this.dateTimePickerDateT3);
            this.groupBox1.Controls.Add(this.dateTimePickerTimeT3);
            this.groupBox1.Controls.Add(this.labelFixT3);
            this.groupBox1.Controls.Add(this.labelTempRef4);
            this.groupBox1.Controls.Add(this.textBoxT4);
            this.groupBox1.Controls.Add(this.dateTimePickerDateT4);
            this.groupBox1.Controls.Add(this.dateTimePickerTimeT4);
            this.groupBox1.Controls.Add(this.labelFixT4);
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(5, 28);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(470, 120);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Temperature references";
            // 
            // labelFixT1T2
            // 
            this.labelFixT1T2.BackColor = System.Drawing.Color.Transparent;
            this.labelFixT1T2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.labelFixT1T2.Location = new System.Drawing.Point(6, 18);
            this.labelFixT1T2.Name = "labelFixT1T2";
            this.labelFixT1T2.Size = new System.Drawing.Size(44, 46);
            this.labelFixT1T2.TabIndex = 0;
            this.labelFixT1T2.Text = "T1\r\nT2";
            this.labelFixT1T2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelFixT3T4
            // 
            this.labelFixT3T4.BackColor = System.Drawing.Color.Transparent;
            this.labelFixT3T4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.labelFixT3T4.Location = new System.Drawing.Point(6, 66);
            this.labelFixT3T4.Name = "labelFixT3T4";
            this.labelFixT3T4.Size = new System.Drawing.Size(44, 46);
            this.labelFixT3T4.TabIndex = 1;
            this.labelFixT3T4.Text = "T3\r\nT4";
            this.labelFixT3T4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTempRef1
            // 
            this.labelTempRef1.BackColor = System.Drawing.Color.Transparent;
            this.labelTempRef1.ForeColor = System.Drawing.Color.White;
            this.labelTempRef1.Location = new System.Drawing.Point(52, 21);
            this.labelTempRef1.Name = "labelTempRef1";
            this.labelTempRef1.Size = new System.Drawing.Size(32, 14);
            this.labelTempRef1.TabIndex = 2;
            this.labelTempRef1.Text = "T1";
            // 
            // textBoxT1
            // 
            this.textBoxT1.Location = new System.Drawing.Point(86, 18);
            this.textBoxT1.Name = "textBoxT1";
            this.textBoxT1.Size = new System.Drawing.Size(58, 20);
            this.textBoxT1.TabIndex = 3;
            // 
            // dateTimePickerDateT1
            // 
            this.dateTimePickerDateT1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDateT1.Location = new System.Drawing.Point(148, 18);
            this.dateTimePickerDateT1.Name = "dateTimePickerDateT1";
            this.dateTimePickerDateT1.Size = new System.Drawing.Size(90, 20);
            this.dateTimePickerDateT1.TabIndex = 4;
            // 
            // dateTimePickerTimeT1
            // 
            this.dateTimePickerTimeT1.CustomFormat = "   HH:mm:ss";
            this.dateTimePickerTimeT1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTimeT1.Location = new System.Drawing.Point(242, 18);
            this.dateTimePickerTimeT1.Name = "dateTimePickerTimeT1";
            this.dateTimePickerTimeT1.ShowUpDown = true;
            this.dateTimePickerTimeT1.Size = new System.Drawing.Size(80, 20);
            this.dateTimePickerTimeT1.TabIndex = 5;
            // 
            // labelFixT1
            // 
            this.labelFixT1.BackColor = System.Drawing.Color.Transparent;
            this.labelFixT1.ForeColor = System.Drawing.Color.White;
            this.labelFixT1.Location = new System.Drawing.Point(326, 21);
            this.labelFixT1.Name = "labelFixT1";
            this.labelFixT1.Size = new System.Drawing.Size(138, 14);
            this.labelFixT1.TabIndex = 6;
            this.labelFixT1.Text = "";
            // 
            // labelTempRef2
            // 
            this.labelTempRef2.BackColor = System.Drawing.Color.Transparent;
            this.labelTempRef2.ForeColor = System.Drawing.Color.White;
            this.labelTempRef2.Location = new System.Drawing.Point(52, 45);
            this.labelTempRef2.Name = "labelTempRef2";
            this.labelTempRef2.Size = new System.Drawing.Size(32, 14);
            this.labelTempRef2.TabIndex = 7;
            this.labelTempRef2.Text = "T2";
            // 
            // textBoxT2
            // 
            this.textBoxT2.Location = new System.Drawing.Point(86, 42);
            this.textBoxT2.Name = "textBoxT2";
            this.textBoxT2.Size = new System.Drawing.Size(58, 20);
            this.textBoxT2.TabIndex = 8;
            // 
            // dateTimePickerDateT2
            // 
            this.dateTimePickerDateT2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDateT2.Location = new System.Drawing.Point(148, 42);
            this.dateTimePickerDateT2.Name = "dateTimePickerDateT2";
            this.dateTimePickerDateT2.Size = new System.Drawing.Size(90, 20);
            this.dateTimePickerDateT2.TabIndex = 9;
            // 
            // dateTimePickerTimeT2
            // 
            this.dateTimePickerTimeT2.CustomFormat = "   HH:mm:ss";
            this.dateTimePickerTimeT2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTimeT2.Location = new System.Drawing.Point(242, 42);
            this.dateTimePickerTimeT2.Name = "dateTimePickerTimeT2";
            this.dateTimePickerTimeT2.ShowUpDown = true;
            this.dateTimePickerTimeT2.Size = new System.Drawing.Size(80, 20);
            this.dateTimePickerTimeT2.TabIndex = 10;
            // 
            // labelFixT2
            // 
            this.labelFixT2.BackColor = System.Drawing.Color.Transparent;
            this.labelFixT2.ForeColor = System.Drawing.Color.White;
            this.labelFixT2.Location = new System.Drawing.Point(326, 45);
            this.labelFixT2.Name = "labelFixT2";
            this.labelFixT2.Size = new System.Drawing.Size(138, 14);
            this.labelFixT2.TabIndex = 11;
            this.labelFixT2.Text = "";
            // 
            // labelTempRef3
            // 
            this.labelTempRef3.BackColor = System.Drawing.Color.Transparent;
            this.labelTempRef3.ForeColor = System.Drawing.Color.White;
            this.labelTempRef3.Location = new System.Drawing.Point(52, 69);
            this.labelTempRef3.Name = "labelTempRef3";
            this.labelTempRef3.Size = new System.Drawing.Size(32, 14);
            this.labelTempRef3.TabIndex = 12;
            this.labelTempRef3.Text = "T3";
            // 
            // textBoxT3
            // 
            this.textBoxT3.Location = new System.Drawing.Point(86, 66);
            this.textBoxT3.Name = "textBoxT3";
            this.textBoxT3.Size = new System.Drawing.Size(58, 20);
            this.textBoxT3.TabIndex = 13;
            // 
            // dateTimePickerDateT3
            // 
            this.dateTimePickerDateT3.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDateT3.Location = new System.Drawing.Point(148, 66);
            this.dateTimePickerDateT3.Name = "dateTimePickerDateT3";
            this.dateTimePickerDateT3.Size = new System.Drawing.Size(90, 20);
            this.dateTimePickerDateT3.TabIndex = 14;
            // 
            // dateTimePickerTimeT3
            // 
            this.dateTimePickerTimeT3.CustomFormat = "   HH:mm:ss";
            this.dateTimePickerTimeT3.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTimeT3.Location = new System.Drawing.Point(242, 66);
            this.dateTimePickerTimeT3.Name = "dateTimePickerTimeT3";
            this.dateTimePickerTimeT3.ShowUpDown = true;
            this.dateTimePickerTimeT3.Size = new System.Drawing.Size(80, 20);
            this.dateTimePickerTimeT3.TabIndex = 15;
            // 
            // labelFixT3
            // 
            this.labelFixT3.BackColor = System.Drawing.Color.Transparent;
            this.labelFixT3.ForeColor = System.Drawing.Color.White;
            this.labelFixT3.Location = new System.Drawing.Point(326, 69);
            this.labelFixT3.Name = "labelFixT3";
            this.labelFixT3.Size = new System.Drawing.Size(138, 14);
            this.labelFixT3.TabIndex = 16;
            this.labelFixT3.Text = "";
            // 
            // labelTempRef4
            // 
            this.labelTempRef4.BackColor = System.Drawing.Color.Transparent;
            this.labelTempRef4.ForeColor = System.Drawing.Color.White;
            this.labelTempRef4.Location = new System.Drawing.Point(52, 93);
            this.labelTempRef4.Name = "labelTempRef4";
            this.labelTempRef4.Size = new System.Drawing.Size(32, 14);
            this.labelTempRef4.TabIndex = 17;
            this.labelTempRef4.Text = "T4";
            // 
            // textBoxT4
            // 
            this.textBoxT4.Location = new System.Drawing.Point(86, 90);
            this.textBoxT4.Name = "textBoxT4";
            this.textBoxT4.Size = new System.Drawing.Size(58, 20);
            this.textBoxT4.TabIndex = 18;
            // 
            // dateTimePickerDateT4
            // 
            this.dateTimePickerDateT4.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDateT4.Location = new System.Drawing.Point(148, 90);
            this.dateTimePickerDateT4.Name = "dateTimePickerDateT4";
            this.dateTimePickerDateT4.Size = new System.Drawing.Size(90, 20);
            this.dateTimePickerDateT4.TabIndex = 19;
            // 
            // dateTimePickerTimeT4
            // 
            this.dateTimePickerTimeT4.CustomFormat = "   HH:mm:ss";
            this.dateTimePickerTimeT4.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTimeT4.Location = new System.Drawing.Point(242, 90);
            this.dateTimePickerTimeT4.Name = "dateTimePickerTimeT4";
            this.dateTimePickerTimeT4.ShowUpDown = true;
            this.dateTimePickerTimeT4.Size = new System.Drawing.Size(80, 20);
            this.dateTimePickerTimeT4.TabIndex = 20;
            // 
            // labelFixT4
            // 
            this.labelFixT4.BackColor = System.Drawing.Color.Transparent;
            this.labelFixT4.ForeColor = System.Drawing.Color.White;
            this.labelFixT4.Location = new System.Drawing.Point(326, 93);
            this.labelFixT4.Name = "labelFixT4";
            this.labelFixT4.Size = new System.Drawing.Size(138, 14);
            this.labelFixT4.TabIndex = 21;
            this.labelFixT4.Text = "";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBoxPressureCalibration);
            this.groupBox2.Controls.Add(this.labelFixP1P2P3);
            this.groupBox2.Controls.Add(this.labelFixP4P5P6);
            this.groupBox2.Controls.Add(this.labelFixP7P8P9);
            this.groupBox2.Controls.Add(this.labelPref1);
            this.groupBox2.Controls.Add(this.textBoxP1);
            this.groupBox2.Controls.Add(this.dateTimePickerDateP1);
            this.groupBox2.Controls.Add(this.dateTimePickerTimeP1);
            this.groupBox2.Controls.Add(this.labelFixP1);
            this.groupBox2.Controls.Add(this.labelPref2);
            this.groupBox2.Controls.Add(this.textBoxP2);
            this.groupBox2.Controls.Add(this.dateTimePickerDateP2);
            this.groupBox2.Controls.Add(this.dateTimePickerTimeP2);
            this.groupBox2.Controls.Add(this.labelFixP2);
            this.groupBox2.Controls.Add(this.labelPref3);
            this.groupBox2.Controls.Add(this.textBoxP3);
            this.groupBox2.Controls.Add(this.dateTimePickerDateP3);
            this.groupBox2.Controls.Add(this.dateTimePickerTimeP3);
            this.groupBox2.Controls.Add(this.labelFixP3);
            this.groupBox2.Controls.Add(this.labelPref4);
            this.groupBox2.Controls.Add(this.textBoxP4);
            this.groupBox2.Controls.Add(this.dateTimePickerDateP4);
            this.groupBox2.Controls.Add(this.dateTimePickerTimeP4);
            this.groupBox2.Controls.Add(this.labelFixP4);
            this.groupBox2.Controls.Add(this.labelPref5);
            this.groupBox2.Controls.Add(this.textBoxP5);
            this.groupBox2.Controls.Add(this.dateTimePickerDateP5);
            this.groupBox2.Controls.Add(this.dateTimePickerTimeP5);
            this.groupBox2.Controls.Add(this.labelFixP5);
            this.groupBox2.Controls.Add(this.labelPref6);
            this.groupBox2.Controls.Add(this.textBoxP6);
            this.groupBox2.Controls.Add(this.dateTimePickerDateP6);
            this.groupBox2.Controls.Add(this.dateTimePickerTimeP6);
            this.groupBox2.Controls.Add(this.labelFixP6);
            this.groupBox2.Controls.Add(this.labelPref7);
            this.groupBox2.Controls.Add(this.textBoxP7);
            this.groupBox2.Controls.Add(this.dateTimePickerDateP7);
            this.groupBox2.Controls.Add(this.dateTimePickerTimeP7);
            this.groupBox2.Controls.Add(this.labelFixP7);
            this.groupBox2.Controls.Add(this.labelPref8);
            this.groupBox2.Controls.Add(this.textBoxP8);
            this.groupBox2.Controls.Add(this.dateTimePickerDateP8);
            this.groupBox2.Controls.Add(this.dateTimePickerTimeP8);
            this.groupBox2.Controls.Add(this.labelFixP8);
            this.groupBox2.Controls.Add(this.labelPref9);
            this.groupBox2.Controls.Add(this.textBoxP9);
            this.groupBox2.Controls.Add(this.dateTimePickerDateP9);
            this.groupBox2.Controls.Add(this.dateTimePickerTimeP9);
            this.groupBox2.Controls.Add(this.labelFixP9);
            this.groupBox2.ForeColor = System.Drawing.Color.White;
            this.groupBox2.Location = new System.Drawing.Point(5, 150);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(470, 258);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Pressure references";
            // 
            // checkBoxPressureCalibration
            // 
            this.checkBoxPressureCalibration.AutoSize = true;
            this.checkBoxPressureCalibration.ForeColor = System.Drawing.Color.White;
            this.checkBoxPressureCalibration.Location = new System.Drawing.Point(52, 16);
            this.checkBoxPressureCalibration.Name = "checkBoxPressureCalibration";
            this.checkBoxPressureCalibration.Size = new System.Drawing.Size(128, 17);
            this.checkBoxPressureCalibration.TabIndex = 0;
            this.checkBoxPressureCalibration.Text = "Pressure calibration";
            this.checkBoxPressureCalibration.UseVisualStyleBackColor = true;
            // 
            // labelFixP1P2P3
            // 
            this.labelFixP1P2P3.BackColor = System.Drawing.Color.Transparent;
            this.labelFixP1P2P3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.labelFixP1P2P3.Location = new System.Drawing.Point(6, 38);
            this.labelFixP1P2P3.Name = "labelFixP1P2P3";
            this.labelFixP1P2P3.Size = new System.Drawing.Size(44, 70);
            this.labelFixP1P2P3.TabIndex = 1;
            this.labelFixP1P2P3.Text = "P1\r\nP2\r\nP3";
            this.labelFixP1P2P3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelFixP4P5P6
            // 
            this.labelFixP4P5P6.BackColor = System.Drawing.Color.Transparent;
            this.labelFixP4P5P6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.labelFixP4P5P6.Location = new System.Drawing.Point(6, 110);
            this.labelFixP4P5P6.Name = "labelFixP4P5P6";
            this.labelFixP4P5P6.Size = new System.Drawing.Size(44, 70);
            this.labelFixP4P5P6.TabIndex = 2;
            this.labelFixP4P5P6.Text = "P4\r\nP5\r\nP6";
            this.labelFixP4P5P6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelFixP7P8P9
            // 
            this.labelFixP7P8P9.BackColor = System.Drawing.Color.Transparent;
            this.labelFixP7P8P9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.labelFixP7P8P9.Location = new System.Drawing.Point(6, 182);
            this.labelFixP7P8P9.Name = "labelFixP7P8P9";
            this.labelFixP7P8P9.Size = new System.Drawing.Size(44, 70);
            this.labelFixP7P8P9.TabIndex = 3;
            this.labelFixP7P8P9.Text = "P7\r\nP8\r\nP9";
            this.labelFixP7P8P9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelPref1
            // 
            this.labelPref1.BackColor = System.Drawing.Color.Transparent;
            this.labelPref1.ForeColor = System.Drawing.Color.White;
            this.labelPref1.Location = new System.Drawing.Point(52, 41);
            this.labelPref1.Name = "labelPref1";
            this.labelPref1.Size = new System.Drawing.Size(32, 14);
            this.labelPref1.TabIndex = 4;
            this.labelPref1.Text = "P1";
            // 
            // textBoxP1
            // 
            this.textBoxP1.Location = new System.Drawing.Point(86, 38);
            this.textBoxP1.Name = "textBoxP1";
            this.textBoxP1.Size = new System.Drawing.Size(58, 20);
            this.textBoxP1.TabIndex = 5;
            this.textBoxP1.TextChanged += new System.EventHandler(this.Application_textBoxP123_TextChanged);
            // 
            // dateTimePickerDateP1
            // 
            this.dateTimePickerDateP1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDateP1.Location = new System.Drawing.Point(148, 38);
            this.dateTimePickerDateP1.Name = "dateTimePickerDateP1";
            this.dateTimePickerDateP1.Size = new System.Drawing.Size(90, 20);
            this.dateTimePickerDateP1.TabIndex = 6;
            // 
            // dateTimePickerTimeP1
            // 
            this.dateTimePickerTimeP1.CustomFormat = "   HH:mm:ss";
            this.dateTimePickerTimeP1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTimeP1.Location = new System.Drawing.Point(242, 38);
            this.dateTimePickerTimeP1.Name = "dateTimePickerTimeP1";
            this.dateTimePickerTimeP1.ShowUpDown = true;
            this.dateTimePickerTimeP1.Size = new System.Drawing.Size(80, 20);
            this.dateTimePickerTimeP1.TabIndex = 7;
            // 
            // labelFixP1
            // 
            this.labelFixP1.BackColor = System.Drawing.Color.Transparent;
            this.labelFixP1.ForeColor = System.Drawing.Color.White;
            this.labelFixP1.Location = new System.Drawing.Point(326, 41);
            this.labelFixP1.Name = "labelFixP1";
            this.labelFixP1.Size = new System.Drawing.Size(138, 14);
            this.labelFixP1.TabIndex = 8;
            this.labelFixP1.Text = "";
            // 
            // labelPref2
            // 
            this.labelPref2.BackColor = System.Drawing.Color.Transparent;
            this.labelPref2.ForeColor = System.Drawing.Color.White;
            this.labelPref2.Location = new System.Drawing.Point(52, 65);
            this.labelPref2.Name = "labelPref2";
            this.labelPref2.Size = new System.Drawing.Size(32, 14);
            this.labelPref2.TabIndex = 9;
            this.labelPref2.Text = "P2";
            // 
            // textBoxP2
            // 
            this.textBoxP2.Location = new System.Drawing.Point(86, 62);
            this.textBoxP2.Name = "textBoxP2";
            this.textBoxP2.Size = new System.Drawing.Size(58, 20);
            this.textBoxP2.TabIndex = 10;
            // 
            // dateTimePickerDateP2
            // 
            this.dateTimePickerDateP2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDateP2.Location = new System.Drawing.Point(148, 62);
            this.dateTimePickerDateP2.Name = "dateTimePickerDateP2";
            this.dateTimePickerDateP2.Size = new System.Drawing.Size(90, 20);
            this.dateTimePickerDateP2.TabIndex = 11;
            // 
            // dateTimePickerTimeP2
            // 
            this.dateTimePickerTimeP2.CustomFormat = "   HH:mm:ss";
            this.dateTimePickerTimeP2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTimeP2.Location = new System.Drawing.Point(242, 62);
            this.dateTimePickerTimeP2.Name = "dateTimePickerTimeP2";
            this.dateTimePickerTimeP2.ShowUpDown = true;
            this.dateTimePickerTimeP2.Size = new System.Drawing.Size(80, 20);
            this.dateTimePickerTimeP2.TabIndex = 12;
            // 
            // labelFixP2
            // 
            this.labelFixP2.BackColor = System.Drawing.Color.Transparent;
            this.labelFixP2.ForeColor = System.Drawing.Color.White;
            this.labelFixP2.Location = new System.Drawing.Point(326, 65);
            this.labelFixP2.Name = "labelFixP2";
            this.labelFixP2.Size = new System.Drawing.Size(138, 14);
            this.labelFixP2.TabIndex = 13;
            this.labelFixP2.Text = "";
            // 
            // labelPref3
            // 
            this.labelPref3.BackColor = System.Drawing.Color.Transparent;
            this.labelPref3.ForeColor = System.Drawing.Color.White;
            this.labelPref3.Location = new System.Drawing.Point(52, 89);
            this.labelPref3.Name = "labelPref3";
            this.labelPref3.Size = new System.Drawing.Size(32, 14);
            this.labelPref3.TabIndex = 14;
            this.labelPref3.Text = "P3";
            // 
            // textBoxP3
            // 
            this.textBoxP3.Location = new System.Drawing.Point(86, 86);
            this.textBoxP3.Name = "textBoxP3";
            this.textBoxP3.Size = new System.Drawing.Size(58, 20);
            this.textBoxP3.TabIndex = 15;
            // 
            // dateTimePickerDateP3
            // 
            this.dateTimePickerDateP3.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDateP3.Location = new System.Drawing.Point(148, 86);
            this.dateTimePickerDateP3.Name = "dateTimePickerDateP3";
            this.dateTimePickerDateP3.Size = new System.Drawing.Size(90, 20);
            this.dateTimePickerDateP3.TabIndex = 16;
            // 
            // dateTimePickerTimeP3
            // 
            this.dateTimePickerTimeP3.CustomFormat = "   HH:mm:ss";
            this.dateTimePickerTimeP3.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTimeP3.Location = new System.Drawing.Point(242, 86);
            this.dateTimePickerTimeP3.Name = "dateTimePickerTimeP3";
            this.dateTimePickerTimeP3.ShowUpDown = true;
            this.dateTimePickerTimeP3.Size = new System.Drawing.Size(80, 20);
            this.dateTimePickerTimeP3.TabIndex = 17;
            // 
            // labelFixP3
            // 
            this.labelFixP3.BackColor = System.Drawing.Color.Transparent;
            this.labelFixP3.ForeColor = System.Drawing.Color.White;
            this.labelFixP3.Location = new System.Drawing.Point(326, 89);
            this.labelFixP3.Name = "labelFixP3";
            this.labelFixP3.Size = new System.Drawing.Size(138, 14);
            this.labelFixP3.TabIndex = 18;
            this.labelFixP3.Text = "";
            // 
            // labelPref4
            // 
            this.labelPref4.BackColor = System.Drawing.Color.Transparent;
            this.labelPref4.ForeColor = System.Drawing.Color.White;
            this.labelPref4.Location = new System.Drawing.Point(52, 113);
            this.labelPref4.Name = "labelPref4";
            this.labelPref4.Size = new System.Drawing.Size(32, 14);
            this.labelPref4.TabIndex = 19;
            this.labelPref4.Text = "P4";
            // 
            // textBoxP4
            // 
            this.textBoxP4.Location = new System.Drawing.Point(86, 110);
            this.textBoxP4.Name = "textBoxP4";
            this.textBoxP4.Size = new System.Drawing.Size(58, 20);
            this.textBoxP4.TabIndex = 20;
            // 
            // dateTimePickerDateP4
            // 
            this.dateTimePickerDateP4.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDateP4.Location = new System.Drawing.Point(148, 110);
            this.dateTimePickerDateP4.Name = "dateTimePickerDateP4";
            this.dateTimePickerDateP4.Size = new System.Drawing.Size(90, 20);
            this.dateTimePickerDateP4.TabIndex = 21;
            // 
            // dateTimePickerTimeP4
            // 
            this.dateTimePickerTimeP4.CustomFormat = "   HH:mm:ss";
            this.dateTimePickerTimeP4.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTimeP4.Location = new System.Drawing.Point(242, 110);
            this.dateTimePickerTimeP4.Name = "dateTimePickerTimeP4";
            this.dateTimePickerTimeP4.ShowUpDown = true;
            this.dateTimePickerTimeP4.Size = new System.Drawing.Size(80, 20);
            this.dateTimePickerTimeP4.TabIndex = 22;
            // 
            // labelFixP4
            // 
            this.labelFixP4.BackColor = System.Drawing.Color.Transparent;
            this.labelFixP4.ForeColor = System.Drawing.Color.White;
            this.labelFixP4.Location = new System.Drawing.Point(326, 113);
            this.labelFixP4.Name = "labelFixP4";
            this.labelFixP4.Size = new System.Drawing.Size(138, 14);
            this.labelFixP4.TabIndex = 23;
            this.labelFixP4.Text = "";
            // 
            // labelPref5
            // 
            this.labelPref5.BackColor = System.Drawing.Color.Transparent;
            this.labelPref5.ForeColor = System.Drawing.Color.White;
            this.labelPref5.Location = new System.Drawing.Point(52, 137);
            this.labelPref5.Name = "labelPref5";
            this.labelPref5.Size = new System.Drawing.Size(32, 14);
            this.labelPref5.TabIndex = 24;
            this.labelPref5.Text = "P5";
            // 
            // textBoxP5
            // 
            this.textBoxP5.Location = new System.Drawing.Point(86, 134);
            this.textBoxP5.Name = "textBoxP5";
            this.textBoxP5.Size = new System.Drawing.Size(58, 20);
            this.textBoxP5.TabIndex = 25;
            // 
            // dateTimePickerDateP5
            // 
            this.dateTimePickerDateP5.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDateP5.Location = new System.Drawing.Point(148, 134);
            this.dateTimePickerDateP5.Name = "dateTimePickerDateP5";
            this.dateTimePickerDateP5.Size = new System.Drawing.Size(90, 20);
            this.dateTimePickerDateP5.TabIndex = 26;
            // 
            // dateTimePickerTimeP5
            // 
            this.dateTimePickerTimeP5.CustomFormat = "   HH:mm:ss";
            this.dateTimePickerTimeP5.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTimeP5.Location = new System.Drawing.Point(242, 134);
            this.dateTimePickerTimeP5.Name = "dateTimePickerTimeP5";
            this.dateTimePickerTimeP5.ShowUpDown = true;
            this.dateTimePickerTimeP5.Size = new System.Drawing.Size(80, 20);
            this.dateTimePickerTimeP5.TabIndex = 27;
            // 
            // labelFixP5
            // 
            this.labelFixP5.BackColor = System.Drawing.Color.Transparent;
            this.labelFixP5.ForeColor = System.Drawing.Color.White;
            this.labelFixP5.Location = new System.Drawing.Point(326, 137);
            this.labelFixP5.Name = "labelFixP5";
            this.labelFixP5.Size = new System.Drawing.Size(138, 14);
            this.labelFixP5.TabIndex = 28;
            this.labelFixP5.Text = "";
            // 
            // labelPref6
            // 
            this.labelPref6.BackColor = System.Drawing.Color.Transparent;
            this.labelPref6.ForeColor = System.Drawing.Color.White;
            this.labelPref6.Location = new System.Drawing.Point(52, 161);
            this.labelPref6.Name = "labelPref6";
            this.labelPref6.Size = new System.Drawing.Size(32, 14);
            this.labelPref6.TabIndex = 29;
            this.labelPref6.Text = "P6";
            // 
            // textBoxP6
            // 
            this.textBoxP6.Location = new System.Drawing.Point(86, 158);
            this.textBoxP6.Name = "textBoxP6";
            this.textBoxP6.Size = new System.Drawing.Size(58, 20);
            this.textBoxP6.TabIndex = 30;
            // 
            // dateTimePickerDateP6
            // 
            this.dateTimePickerDateP6.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDateP6.Location = new System.Drawing.Point(148, 158);
            this.dateTimePickerDateP6.Name = "dateTimePickerDateP6";
            this.dateTimePickerDateP6.Size = new System.Drawing.Size(90, 20);
            this.dateTimePickerDateP6.TabIndex = 31;
            // 
            // dateTimePickerTimeP6
            // 
            this.dateTimePickerTimeP6.CustomFormat = "   HH:mm:ss";
            this.dateTimePickerTimeP6.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTimeP6.Location = new System.Drawing.Point(242, 158);
            this.dateTimePickerTimeP6.Name = "dateTimePickerTimeP6";
            this.dateTimePickerTimeP6.ShowUpDown = true;
            this.dateTimePickerTimeP6.Size = new System.Drawing.Size(80, 20);
            this.dateTimePickerTimeP6.TabIndex = 32;
            // 
            // labelFixP6
            // 
            this.labelFixP6.BackColor = System.Drawing.Color.Transparent;
            this.labelFixP6.ForeColor = System.Drawing.Color.White;
            this.labelFixP6.Location = new System.Drawing.Point(326, 161);
            this.labelFixP6.Name = "labelFixP6";
            this.labelFixP6.Size = new System.Drawing.Size(138, 14);
            this.labelFixP6.TabIndex = 33;
            this.labelFixP6.Text = "";
            // 
            // labelPref7
            // 
            this.labelPref7.BackColor = System.Drawing.Color.Transparent;
            this.labelPref7.ForeColor = System.Drawing.Color.White;
            this.labelPref7.Location = new System.Drawing.Point(52, 185);
            this.labelPref7.Name = "labelPref7";
            this.labelPref7.Size = new System.Drawing.Size(32, 14);
            this.labelPref7.TabIndex = 34;
            this.labelPref7.Text = "P7";
            // 
            // textBoxP7
            // 
            this.textBoxP7.Location = new System.Drawing.Point(86, 182);
            this.textBoxP7.Name = "textBoxP7";
            this.textBoxP7.Size = new System.Drawing.Size(58, 20);
            this.textBoxP7.TabIndex = 35;
            // 
            // dateTimePickerDateP7
            // 
            this.dateTimePickerDateP7.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDateP7.Location = new System.Drawing.Point(148, 182);
            this.dateTimePickerDateP7.Name = "dateTimePickerDateP7";
            this.dateTimePickerDateP7.Size = new System.Drawing.Size(90, 20);
            this.dateTimePickerDateP7.TabIndex = 36;
            // 
            // dateTimePickerTimeP7
            // 
            this.dateTimePickerTimeP7.CustomFormat = "   HH:mm:ss";
            this.dateTimePickerTimeP7.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTimeP7.Location = new System.Drawing.Point(242, 182);
            this.dateTimePickerTimeP7.Name = "dateTimePickerTimeP7";
            this.dateTimePickerTimeP7.ShowUpDown = true;
            this.dateTimePickerTimeP7.Size = new System.Drawing.Size(80, 20);
            this.dateTimePickerTimeP7.TabIndex = 37;
            // 
            // labelFixP7
            // 
            this.labelFixP7.BackColor = System.Drawing.Color.Transparent;
            this.labelFixP7.ForeColor = System.Drawing.Color.White;
            this.labelFixP7.Location = new System.Drawing.Point(326, 185);
            this.labelFixP7.Name = "labelFixP7";
            this.labelFixP7.Size = new System.Drawing.Size(138, 14);
            this.labelFixP7.TabIndex = 38;
            this.labelFixP7.Text = "";
            // 
            // labelPref8
            // 
            this.labelPref8.BackColor = System.Drawing.Color.Transparent;
            this.labelPref8.ForeColor = System.Drawing.Color.White;
            this.labelPref8.Location = new System.Drawing.Point(52, 209);
            this.labelPref8.Name = "labelPref8";
            this.labelPref8.Size = new System.Drawing.Size(32, 14);
            this.labelPref8.TabIndex = 39;
            this.labelPref8.Text = "P8";
            // 
            // textBoxP8
            // 
            this.textBoxP8.Location = new System.Drawing.Point(86, 206);
            this.textBoxP8.Name = "textBoxP8";
            this.textBoxP8.Size = new System.Drawing.Size(58, 20);
            this.textBoxP8.TabIndex = 40;
            // 
            // dateTimePickerDateP8
            // 
            this.dateTimePickerDateP8.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDateP8.Location = new System.Drawing.Point(148, 206);
            this.dateTimePickerDateP8.Name = "dateTimePickerDateP8";
            this.dateTimePickerDateP8.Size = new System.Drawing.Size(90, 20);
            this.dateTimePickerDateP8.TabIndex = 41;
            // 
            // dateTimePickerTimeP8
            // 
            this.dateTimePickerTimeP8.CustomFormat = "   HH:mm:ss";
            this.dateTimePickerTimeP8.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTimeP8.Location = new System.Drawing.Point(242, 206);
            this.dateTimePickerTimeP8.Name = "dateTimePickerTimeP8";
            this.dateTimePickerTimeP8.ShowUpDown = true;
            this.dateTimePickerTimeP8.Size = new System.Drawing.Size(80, 20);
            this.dateTimePickerTimeP8.TabIndex = 42;
            // 
            // labelFixP8
            // 
            this.labelFixP8.BackColor = System.Drawing.Color.Transparent;
            this.labelFixP8.ForeColor = System.Drawing.Color.White;
            this.labelFixP8.Location = new System.Drawing.Point(326, 209);
            this.labelFixP8.Name = "labelFixP8";
            this.labelFixP8.Size = new System.Drawing.Size(138, 14);
            this.labelFixP8.TabIndex = 43;
            this.labelFixP8.Text = "";
            // 
            // labelPref9
            // 
            this.labelPref9.BackColor = System.Drawing.Color.Transparent;
            this.labelPref9.ForeColor = System.Drawing.Color.White;
            this.labelPref9.Location = new System.Drawing.Point(52, 233);
            this.labelPref9.Name = "labelPref9";
            this.labelPref9.Size = new System.Drawing.Size(32, 14);
            this.labelPref9.TabIndex = 44;
            this.labelPref9.Text = "P9";
            // 
            // textBoxP9
            // 
            this.textBoxP9.Location = new System.Drawing.Point(86, 230);
            this.textBoxP9.Name = "textBoxP9";
            this.textBoxP9.Size = new System.Drawing.Size(58, 20);
            this.textBoxP9.TabIndex = 45;
            // 
            // dateTimePickerDateP9
            // 
            this.dateTimePickerDateP9.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDateP9.Location = new System.Drawing.Point(148, 230);
            this.dateTimePickerDateP9.Name = "dateTimePickerDateP9";
            this.dateTimePickerDateP9.Size = new System.Drawing.Size(90, 20);
            this.dateTimePickerDateP9.TabIndex = 46;
            // 
            // dateTimePickerTimeP9
            // 
            this.dateTimePickerTimeP9.CustomFormat = "   HH:mm:ss";
            this.dateTimePickerTimeP9.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTimeP9.Location = new System.Drawing.Point(242, 230);
            this.dateTimePickerTimeP9.Name = "dateTimePickerTimeP9";
            this.dateTimePickerTimeP9.ShowUpDown = true;
            this.dateTimePickerTimeP9.Size = new System.Drawing.Size(80, 20);
            this.dateTimePickerTimeP9.TabIndex = 47;
            // 
            // labelFixP9
            // 
            this.labelFixP9.BackColor = System.Drawing.Color.Transparent;
            this.labelFixP9.ForeColor = System.Drawing.Color.White;
            this.labelFixP9.Location = new System.Drawing.Point(326, 233);
            this.labelFixP9.Name = "labelFixP9";
            this.labelFixP9.Size = new System.Drawing.Size(138, 14);
            this.labelFixP9.TabIndex = 48;
            this.labelFixP9.Text = "";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.labelBref1);
            this.groupBox3.Controls.Add(this.textBoxBattRef);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.textBoxBattShutdown);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.textBoxTempShutDown);
            this.groupBox3.Controls.Add(this.lblCalibration_PitTagID);
            this.groupBox3.Controls.Add(this.txtCalibration_PitTagID);
            this.groupBox3.Controls.Add(this.cb_SerialNoOnly);
            this.groupBox3.ForeColor = System.Drawing.Color.White;
            this.groupBox3.Location = new System.Drawing.Point(5, 410);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(232, 142);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Battery, shutdown and PitTag";
            // 
            // labelBref1
            // 
            this.labelBref1.BackColor = System.Drawing.Color.Transparent;
            this.labelBref1.ForeColor = System.Drawing.Color.White;
            this.labelBref1.Location = new System.Drawing.Point(6, 21);
            this.labelBref1.Name = "labelBref1";
            this.labelBref1.Size = new System.Drawing.Size(116, 14);
            this.labelBref1.TabIndex = 0;
            this.labelBref1.Text = "Battery ref. (V) :";
            // 
            // textBoxBattRef
            // 
            this.textBoxBattRef.Location = new System.Drawing.Point(124, 18);
            this.textBoxBattRef.Name = "textBoxBattRef";
            this.textBoxBattRef.Size = new System.Drawing.Size(100, 20);
            this.textBoxBattRef.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(6, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(116, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "Battery shutdown (V) :";
            // 
            // textBoxBattShutdown
            // 
            this.textBoxBattShutdown.Location = new System.Drawing.Point(124, 42);
            this.textBoxBattShutdown.Name = "textBoxBattShutdown";
            this.textBoxBattShutdown.Size = new System.Drawing.Size(100, 20);
            this.textBoxBattShutdown.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(6, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(116, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "Temp. shutdown (°C) :";
            // 
            // textBoxTempShutDown
            // 
            this.textBoxTempShutDown.Location = new System.Drawing.Point(124, 66);
            this.textBoxTempShutDown.Name = "textBoxTempShutDown";
            this.textBoxTempShutDown.Size = new System.Drawing.Size(100, 20);
            this.textBoxTempShutDown.TabIndex = 5;
            // 
            // lblCalibration_PitTagID
            // 
            this.lblCalibration_PitTagID.BackColor = System.Drawing.Color.Transparent;
            this.lblCalibration_PitTagID.ForeColor = System.Drawing.Color.White;
            this.lblCalibration_PitTagID.Location = new System.Drawing.Point(6, 93);
            this.lblCalibration_PitTagID.Name = "lblCalibration_PitTagID";
            this.lblCalibration_PitTagID.Size = new System.Drawing.Size(116, 14);
            this.lblCalibration_PitTagID.TabIndex = 6;
            this.lblCalibration_PitTagID.Text = "PitTag ID (hex) :";
            // 
            // txtCalibration_PitTagID
            // 
            this.txtCalibration_PitTagID.Location = new System.Drawing.Point(124, 90);
            this.txtCalibration_PitTagID.Name = "txtCalibration_PitTagID";
            this.txtCalibration_PitTagID.Size = new System.Drawing.Size(100, 20);
            this.txtCalibration_PitTagID.TabIndex = 7;
            // 
            // cb_SerialNoOnly
            // 
            this.cb_SerialNoOnly.AutoSize = true;
            this.cb_SerialNoOnly.ForeColor = System.Drawing.Color.White;
            this.cb_SerialNoOnly.Location = new System.Drawing.Point(8, 116);
            this.cb_SerialNoOnly.Name = "cb_SerialNoOnly";
            this.cb_SerialNoOnly.Size = new System.Drawing.Size(110, 17);
            this.cb_SerialNoOnly.TabIndex = 8;
            this.cb_SerialNoOnly.Text = "Serial number only";
            this.cb_SerialNoOnly.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label_CalibDateHeureMissionQA);
            this.groupBox4.Controls.Add(this.dateTimePickerMissionDateQA);
            this.groupBox4.Controls.Add(this.dateTimePickerMissionHeureQA);
            this.groupBox4.Controls.Add(this.label_CalibTSR_MissionQA);
            this.groupBox4.Controls.Add(this.textBoxMissionQA_TSR);
            this.groupBox4.Controls.Add(this.label_CalibPSR_MissionQA);
            this.groupBox4.Controls.Add(this.textBoxMissionQA_PSR);
            this.groupBox4.ForeColor = System.Drawing.Color.White;
            this.groupBox4.Location = new System.Drawing.Point(243, 410);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(232, 142);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "QA mission after calibration";
            // 
            // label_CalibDateHeureMissionQA
            // 
            this.label_CalibDateHeureMissionQA.BackColor = System.Drawing.Color.Transparent;
            this.label_CalibDateHeureMissionQA.ForeColor = System.Drawing.Color.White;
            this.label_CalibDateHeureMissionQA.Location = new System.Drawing.Point(6, 20);
            this.label_CalibDateHeureMissionQA.Name = "label_CalibDateHeureMissionQA";
            this.label_CalibDateHeureMissionQA.Size = new System.Drawing.Size(218, 14);
            this.label_CalibDateHeureMissionQA.TabIndex = 0;
            this.label_CalibDateHeureMissionQA.Text = "Start date and time :";
            // 
            // dateTimePickerMissionDateQA
            // 
            this.dateTimePickerMissionDateQA.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerMissionDateQA.Location = new System.Drawing.Point(8, 38);
            this.dateTimePickerMissionDateQA.Name = "dateTimePickerMissionDateQA";
            this.dateTimePickerMissionDateQA.Size = new System.Drawing.Size(104, 20);
            this.dateTimePickerMissionDateQA.TabIndex = 1;
            // 
            // dateTimePickerMissionHeureQA
            // 
            this.dateTimePickerMissionHeureQA.CustomFormat = "   HH:mm:ss";
            this.dateTimePickerMissionHeureQA.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerMissionHeureQA.Location = new System.Drawing.Point(118, 38);
            this.dateTimePickerMissionHeureQA.Name = "dateTimePickerMissionHeureQA";
            this.dateTimePickerMissionHeureQA.ShowUpDown = true;
            this.dateTimePickerMissionHeureQA.Size = new System.Drawing.Size(104, 20);
            this.dateTimePickerMissionHeureQA.TabIndex = 2;
            // 
            // label_CalibTSR_MissionQA
            // 
            this.label_CalibTSR_MissionQA.BackColor = System.Drawing.Color.Transparent;
            this.label_CalibTSR_MissionQA.ForeColor = System.Drawing.Color.White;
            this.label_CalibTSR_MissionQA.Location = new System.Drawing.Point(6, 73);
            this.label_CalibTSR_MissionQA.Name = "label_CalibTSR_MissionQA";
            this.label_CalibTSR_MissionQA.Size = new System.Drawing.Size(110, 14);
            this.label_CalibTSR_MissionQA.TabIndex = 3;
            this.label_CalibTSR_MissionQA.Text = "Temp. sample rate (s) :";
            // 
            // textBoxMissionQA_TSR
            // 
            this.textBoxMissionQA_TSR.Location = new System.Drawing.Point(118, 70);
            this.textBoxMissionQA_TSR.Name = "textBoxMissionQA_TSR";
            this.textBoxMissionQA_TSR.Size = new System.Drawing.Size(60, 20);
            this.textBoxMissionQA_TSR.TabIndex = 4;
            this.textBoxMissionQA_TSR.Text = "0";
            // 
            // label_CalibPSR_MissionQA
            // 
            this.label_CalibPSR_MissionQA.BackColor = System.Drawing.Color.Transparent;
            this.label_CalibPSR_MissionQA.ForeColor = System.Drawing.Color.White;
            this.label_CalibPSR_MissionQA.Location = new System.Drawing.Point(6, 99);
            this.label_CalibPSR_MissionQA.Name = "label_CalibPSR_MissionQA";
            this.label_CalibPSR_MissionQA.Size = new System.Drawing.Size(110, 14);
            this.label_CalibPSR_MissionQA.TabIndex = 5;
            this.label_CalibPSR_MissionQA.Text = "Pres. sample rate (s) :";
            // 
            // textBoxMissionQA_PSR
            // 
            this.textBoxMissionQA_PSR.Location = new System.Drawing.Point(118, 96);
            this.textBoxMissionQA_PSR.Name = "textBoxMissionQA_PSR";
            this.textBoxMissionQA_PSR.Size = new System.Drawing.Size(60, 20);
            this.textBoxMissionQA_PSR.TabIndex = 6;
            this.textBoxMissionQA_PSR.Text = "0";
            // 
            // buttonCalibrate
            // 
            this.buttonCalibrate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(86)))));
            this.buttonCalibrate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonCalibrate.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(118)))));
            this.buttonCalibrate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCalibrate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCalibrate.ForeColor = System.Drawing.Color.White;
            this.buttonCalibrate.Location = new System.Drawing.Point(5, 560);
            this.buttonCalibrate.Name = "buttonCalibrate";
            this.buttonCalibrate.Size = new System.Drawing.Size(150, 34);
            this.buttonCalibrate.TabIndex = 6;
            this.buttonCalibrate.Text = "Calibrate";
            this.buttonCalibrate.UseVisualStyleBackColor = false;
            this.buttonCalibrate.Click += new System.EventHandler(this.buttonCalibrate_Click);
            // 
            // buttonStopAutoCalibrate
            // 
            this.buttonStopAutoCalibrate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(86)))));
            this.buttonStopAutoCalibrate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonStopAutoCalibrate.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(118)))));
            this.buttonStopAutoCalibrate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonStopAutoCalibrate.ForeColor = System.Drawing.Color.White;
            this.buttonStopAutoCalibrate.Location = new System.Drawing.Point(5, 560);
            this.buttonStopAutoCalibrate.Name = "buttonStopAutoCalibrate";
            this.buttonStopAutoCalibrate.Size = new System.Drawing.Size(150, 34);
            this.buttonStopAutoCalibrate.TabIndex = 7;
            this.buttonStopAutoCalibrate.Text = "Stop automatic calibration";
            this.buttonStopAutoCalibrate.UseVisualStyleBackColor = false;
            this.buttonStopAutoCalibrate.Visible = false;
            this.buttonStopAutoCalibrate.Click += new System.EventHandler(this.buttonStopAutoCalibrate_Click);
            // 
            // buttonUploadParameters
            // 
            this.buttonUploadParameters.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(86)))));
            this.buttonUploadParameters.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonUploadParameters.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(118)))));
            this.buttonUploadParameters.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonUploadParameters.ForeColor = System.Drawing.Color.White;
            this.buttonUploadParameters.Location = new System.Drawing.Point(165, 560);
            this.buttonUploadParameters.Name = "buttonUploadParameters";
            this.buttonUploadParameters.Size = new System.Drawing.Size(150, 34);
            this.buttonUploadParameters.TabIndex = 8;
            this.buttonUploadParameters.Text = "Load parameters...";
            this.buttonUploadParameters.UseVisualStyleBackColor = false;
            this.buttonUploadParameters.Click += new System.EventHandler(this.buttonUploadParameters_Click);
            // 
            // buttonSaveParameters
            // 
            this.buttonSaveParameters.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(86)))));
            this.buttonSaveParameters.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonSaveParameters.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(118)))));
            this.buttonSaveParameters.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSaveParameters.ForeColor = System.Drawing.Color.White;
            this.buttonSaveParameters.Location = new System.Drawing.Point(325, 560);
            this.buttonSaveParameters.Name = "buttonSaveParameters";
            this.buttonSaveParameters.Size = new System.Drawing.Size(150, 34);
            this.buttonSaveParameters.TabIndex = 9;
            this.buttonSaveParameters.Text = "Save parameters...";
            this.buttonSaveParameters.UseVisualStyleBackColor = false;
            this.buttonSaveParameters.Click += new System.EventHandler(this.buttonSaveParameters_Click);
            // 
            // buttonMission
            // 
            this.buttonMission.Appearance = System.Windows.Forms.Appearance.Button;
            this.buttonMission.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(86)))));
            this.buttonMission.BackgroundImage = global::WeeButton.Properties.Resources.Bouton_Mission;
            this.buttonMission.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonMission.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonMission.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(118)))));
            this.buttonMission.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(197)))), ((int)(((byte)(53)))));
            this.buttonMission.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMission.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonMission.ForeColor = System.Drawing.Color.White;
            this.buttonMission.Location = new System.Drawing.Point(520, 226);
            this.buttonMission.Name = "buttonMission";
            this.buttonMission.Size = new System.Drawing.Size(146, 48);
            this.buttonMission.TabIndex = 3;
            this.buttonMission.Text = "Mission";
            this.buttonMission.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.buttonMission.UseVisualStyleBackColor = false;
            this.buttonMission.CheckedChanged += new System.EventHandler(this.buttonMission_CheckedChanged);
            this.buttonMission.Click += new System.EventHandler(this.Application_Controls_Mission_Click);
            this.buttonMission.MouseEnter += new System.EventHandler(this.Application_Controls_Mission_MouseEnter);
            this.buttonMission.MouseLeave += new System.EventHandler(this.Application_Controls_Mission_MouseLeave);
            // 
            // buttonStop
            // 
            this.buttonStop.Appearance = System.Windows.Forms.Appearance.Button;
            this.buttonStop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(86)))));
            this.buttonStop.BackgroundImage = global::WeeButton.Properties.Resources.Bouton_Stop;
            this.buttonStop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonStop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonStop.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(118)))));
            this.buttonStop.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(197)))), ((int)(((byte)(53)))));
            this.buttonStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonStop.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonStop.ForeColor = System.Drawing.Color.White;
            this.buttonStop.Location = new System.Drawing.Point(679, 226);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(146, 48);
            this.buttonStop.TabIndex = 4;
            this.buttonStop.Text = "Stop";
            this.buttonStop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.buttonStop.UseVisualStyleBackColor = false;
            this.buttonStop.Click += new System.EventHandler(this.Application_Controls_Stop_Click);
            this.buttonStop.MouseEnter += new System.EventHandler(this.Application_Controls_Stop_MouseEnter);
            this.buttonStop.MouseLeave += new System.EventHandler(this.Application_Controls_Stop_MouseLeave);
            // 
            // buttonDownload
            // 
            this.buttonDownload.Appearance = System.Windows.Forms.Appearance.Button;
            this.buttonDownload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(86)))));
            this.buttonDownload.BackgroundImage = global::WeeButton.Properties.Resources.Bouton_Download;
            this.buttonDownload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonDownload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonDownload.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(118)))));
            this.buttonDownload.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(197)))), ((int)(((byte)(53)))));
            this.buttonDownload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDownload.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDownload.ForeColor = System.Drawing.Color.White;
            this.buttonDownload.Location = new System.Drawing.Point(838, 226);
            this.buttonDownload.Name = "buttonDownload";
            this.buttonDownload.Size = new System.Drawing.Size(146, 48);
            this.buttonDownload.TabIndex = 5;
            this.buttonDownload.Text = "Download";
            this.buttonDownload.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.buttonDownload.UseVisualStyleBackColor = false;
            this.buttonDownload.Click += new System.EventHandler(this.Application_Controls_Download_Click);
            this.buttonDownload.MouseEnter += new System.EventHandler(this.Application_Controls_Download_MouseEnter);
            this.buttonDownload.MouseLeave += new System.EventHandler(this.Application_Controls_Download_MouseLeave);
            // 
            // panelControls
            // 
            this.panelControls.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(52)))), ((int)(((byte)(56)))));
            this.panelControls.Location = new System.Drawing.Point(512, 222);
            this.panelControls.Name = "panelControls";
            this.panelControls.Size = new System.Drawing.Size(480, 58);
            this.panelControls.TabIndex = 6;
            // 
            // panelMission
            // 
            this.panelMission.Controls.Add(this.labelStartDateTime);
            this.panelMission.Controls.Add(this.dateTimePickerCalendar);
            this.panelMission.Controls.Add(this.dateTimePickerClock);
            this.panelMission.Controls.Add(this.labelTemperatureSampleRate);
            this.panelMission.Controls.Add(this.comboBoxTSRhours);
            this.panelMission.Controls.Add(this.labelTsrHour);
            this.panelMission.Controls.Add(this.comboBoxTSRminutes);
            this.panelMission.Controls.Add(this.labelTsrMin);
            this.panelMission.Controls.Add(this.comboBoxTSRseconds);
            this.panelMission.Controls.Add(this.labelTsrSec);
            this.panelMission.Controls.Add(this.panelPressureSR);
            this.panelMission.Controls.Add(this.panelPopUp);
            this.panelMission.Controls.Add(this.panelWeeBird);
            this.panelMission.Controls.Add(this.labelWeetagEstimatedEndDate);
            this.panelMission.Controls.Add(this.labelWeeTagEndDate);
            this.panelMission.Controls.Add(this.labelMemo);
            this.panelMission.Controls.Add(this.labelMemoMax);
            this.panelMission.Controls.Add(this.richTextBoxMemo);
            this.panelMission.Controls.Add(this.buttonInitiateMission);
            this.panelMission.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(64)))));
            this.panelMission.Location = new System.Drawing.Point(512, 284);
            this.panelMission.Name = "panelMission";
            this.panelMission.Size = new System.Drawing.Size(480, 406);
            this.panelMission.TabIndex = 7;
            this.panelMission.Visible = false;
            // 
            // labelStartDateTime
            // 
            this.labelStartDateTime.BackColor = System.Drawing.Color.Transparent;
            this.labelStartDateTime.ForeColor = System.Drawing.Color.White;
            this.labelStartDateTime.Location = new System.Drawing.Point(8, 12);
            this.labelStartDateTime.Name = "labelStartDateTime";
            this.labelStartDateTime.Size = new System.Drawing.Size(150, 14);
            this.labelStartDateTime.TabIndex = 0;
            this.labelStartDateTime.Text = "Mission start :";
            // 
            // dateTimePickerCalendar
            // 
            this.dateTimePickerCalendar.CustomFormat = "MMMM dd, yyyy - dddd";
            this.dateTimePickerCalendar.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerCalendar.Location = new System.Drawing.Point(160, 8);
            this.dateTimePickerCalendar.Name = "dateTimePickerCalendar";
            this.dateTimePickerCalendar.Size = new System.Drawing.Size(210, 20);
            this.dateTimePickerCalendar.TabIndex = 1;
            this.dateTimePickerCalendar.ValueChanged += new System.EventHandler(this.Application_Mission_Label_PSRinSecond_Update);
            // 
            // dateTimePickerClock
            // 
            this.dateTimePickerClock.CustomFormat = " HH:mm:ss";
            this.dateTimePickerClock.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerClock.Location = new System.Drawing.Point(376, 8);
            this.dateTimePickerClock.Name = "dateTimePickerClock";
            this.dateTimePickerClock.ShowUpDown = true;
            this.dateTimePickerClock.Size = new System.Drawing.Size(96, 20);
            this.dateTimePickerClock.TabIndex = 2;
            this.dateTimePickerClock.ValueChanged += new System.EventHandler(this.Application_Mission_Label_PSRinSecond_Update);
            // 
            // labelTemperatureSampleRate
            // 
            this.labelTemperatureSampleRate.BackColor = System.Drawing.Color.Transparent;
            this.labelTemperatureSampleRate.ForeColor = System.Drawing.Color.White;
            this.labelTemperatureSampleRate.Location = new System.Drawing.Point(8, 42);
            this.labelTemperatureSampleRate.Name = "labelTemperatureSampleRate";
            this.labelTemperatureSampleRate.Size = new System.Drawing.Size(150, 14);
            this.labelTemperatureSampleRate.TabIndex = 3;
            this.labelTemperatureSampleRate.Text = "Temperature sample rate :";
            // 
            // comboBoxTSRhours
            // 
            this.comboBoxTSRhours.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18"});
            this.comboBoxTSRhours.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTSRhours.FormattingEnabled = true;
            this.comboBoxTSRhours.Location = new System.Drawing.Point(160, 38);
            this.comboBoxTSRhours.Name = "comboBoxTSRhours";
            this.comboBoxTSRhours.Size = new System.Drawing.Size(48, 21);
            this.comboBoxTSRhours.TabIndex = 4;
            this.comboBoxTSRhours.SelectedIndexChanged += new System.EventHandler(this.Application_Mission_Label_PSRinSecond_Update);
            // 
            // labelTsrHour
            // 
            this.labelTsrHour.BackColor = System.Drawing.Color.Transparent;
            this.labelTsrHour.ForeColor = System.Drawing.Color.White;
            this.labelTsrHour.Location = new System.Drawing.Point(210, 42);
            this.labelTsrHour.Name = "labelTsrHour";
            this.labelTsrHour.Size = new System.Drawing.Size(30, 14);
            this.labelTsrHour.TabIndex = 5;
            this.labelTsrHour.Text = "h";
            // 
            // comboBoxTSRminutes
            // 
            this.comboBoxTSRminutes.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28",
            "29",
            "30",
            "31",
            "32",
            "33",
            "34",
            "35",
            "36",
            "37",
            "38",
            "39",
            "40",
            "41",
            "42",
            "43",
            "44",
            "45",
            "46",
            "47",
            "48",
            "49",
            "50",
            "51",
            "52",
            "53",
            "54",
            "55",
            "56",
            "57",
            "58",
            "59"});
            this.comboBoxTSRminutes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTSRminutes.FormattingEnabled = true;
            this.comboBoxTSRminutes.Location = new System.Drawing.Point(244, 38);
            this.comboBoxTSRminutes.Name = "comboBoxTSRminutes";
            this.comboBoxTSRminutes.Size = new System.Drawing.Size(48, 21);
            this.comboBoxTSRminutes.TabIndex = 6;
            this.comboBoxTSRminutes.SelectedIndexChanged += new System.EventHandler(this.Application_Mission_Label_PSRinSecond_Update);
            // 
            // labelTsrMin
            // 
            this.labelTsrMin.BackColor = System.Drawing.Color.Transparent;
            this.labelTsrMin.ForeColor = System.Drawing.Color.White;
            this.labelTsrMin.Location = new System.Drawing.Point(294, 42);
            this.labelTsrMin.Name = "labelTsrMin";
            this.labelTsrMin.Size = new System.Drawing.Size(30, 14);
            this.labelTsrMin.TabIndex = 7;
            this.labelTsrMin.Text = "min";
            // 
            // comboBoxTSRseconds
            // 
            this.comboBoxTSRseconds.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28",
            "29",
            "30",
            "31",
            "32",
            "33",
            "34",
            "35",
            "36",
            "37",
            "38",
            "39",
            "40",
            "41",
            "42",
            "43",
            "44",
            "45",
            "46",
            "47",
            "48",
            "49",
            "50",
            "51",
            "52",
            "53",
            "54",
            "55",
            "56",
            "57",
            "58",
            "59"});
            this.comboBoxTSRseconds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTSRseconds.FormattingEnabled = true;
            this.comboBoxTSRseconds.Location = new System.Drawing.Point(328, 38);
            this.comboBoxTSRseconds.Name = "comboBoxTSRseconds";
            this.comboBoxTSRseconds.Size = new System.Drawing.Size(48, 21);
            this.comboBoxTSRseconds.TabIndex = 8;
            this.comboBoxTSRseconds.SelectedIndexChanged += new System.EventHandler(this.Application_Mission_Label_PSRinSecond_Update);
            // 
            // labelTsrSec
            // 
            this.labelTsrSec.BackColor = System.Drawing.Color.Transparent;
            this.labelTsrSec.ForeColor = System.Drawing.Color.White;
            this.labelTsrSec.Location = new System.Drawing.Point(378, 42);
            this.labelTsrSec.Name = "labelTsrSec";
            this.labelTsrSec.Size = new System.Drawing.Size(30, 14);
            this.labelTsrSec.TabIndex = 9;
            this.labelTsrSec.Text = "s";
            // 
            // panelPressureSR
            // 
            this.panelPressureSR.Controls.Add(this.labelPressureSampleRate);
            this.panelPressureSR.Controls.Add(this.comboBoxPSRratio);
            this.panelPressureSR.Controls.Add(this.labelpresSampleRatio);
            this.panelPressureSR.Controls.Add(this.labelPresSRCalc);
            this.panelPressureSR.Location = new System.Drawing.Point(0, 68);
            this.panelPressureSR.Name = "panelPressureSR";
            this.panelPressureSR.Size = new System.Drawing.Size(480, 30);
            this.panelPressureSR.TabIndex = 10;
            // 
            // labelPressureSampleRate
            // 
            this.labelPressureSampleRate.BackColor = System.Drawing.Color.Transparent;
            this.labelPressureSampleRate.ForeColor = System.Drawing.Color.White;
            this.labelPressureSampleRate.Location = new System.Drawing.Point(8, 8);
            this.labelPressureSampleRate.Name = "labelPressureSampleRate";
            this.labelPressureSampleRate.Size = new System.Drawing.Size(150, 14);
            this.labelPressureSampleRate.TabIndex = 0;
            this.labelPressureSampleRate.Text = "Pressure sample rate :";
            // 
            // comboBoxPSRratio
            // 
            this.comboBoxPSRratio.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20"});
            this.comboBoxPSRratio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPSRratio.FormattingEnabled = true;
            this.comboBoxPSRratio.Location = new System.Drawing.Point(160, 4);
            this.comboBoxPSRratio.Name = "comboBoxPSRratio";
            this.comboBoxPSRratio.Size = new System.Drawing.Size(48, 21);
            this.comboBoxPSRratio.TabIndex = 1;
            this.comboBoxPSRratio.SelectedIndexChanged += new System.EventHandler(this.Application_Mission_Label_PSRinSecond_Update);
            // 
            // labelpresSampleRatio
            // 
            this.labelpresSampleRatio.BackColor = System.Drawing.Color.Transparent;
            this.labelpresSampleRatio.ForeColor = System.Drawing.Color.White;
            this.labelpresSampleRatio.Location = new System.Drawing.Point(210, 8);
            this.labelpresSampleRatio.Name = "labelpresSampleRatio";
            this.labelpresSampleRatio.Size = new System.Drawing.Size(60, 14);
            this.labelpresSampleRatio.TabIndex = 2;
            this.labelpresSampleRatio.Text = "x TSR =";
            // 
            // labelPresSRCalc
            // 
            this.labelPresSRCalc.BackColor = System.Drawing.Color.Transparent;
            this.labelPresSRCalc.ForeColor = System.Drawing.Color.White;
            this.labelPresSRCalc.Location = new System.Drawing.Point(272, 8);
            this.labelPresSRCalc.Name = "labelPresSRCalc";
            this.labelPresSRCalc.Size = new System.Drawing.Size(200, 14);
            this.labelPresSRCalc.TabIndex = 3;
            this.labelPresSRCalc.Text = "0 Hrs  0 Min  0 Sec";
            // 
            // panelPopUp
            // 
            this.panelPopUp.Controls.Add(this.labelPopUpDateTime);
            this.panelPopUp.Controls.Add(this.dateTimePickerCalendarPopUp);
            this.panelPopUp.Controls.Add(this.dateTimePickerClockPopUp);
            this.panelPopUp.Location = new System.Drawing.Point(0, 100);
            this.panelPopUp.Name = "panelPopUp";
            this.panelPopUp.Size = new System.Drawing.Size(480, 30);
            this.panelPopUp.TabIndex = 11;
            this.panelPopUp.Visible = false;
            // 
            // labelPopUpDateTime
            // 
            this.labelPopUpDateTime.BackColor = System.Drawing.Color.Transparent;
            this.labelPopUpDateTime.ForeColor = System.Drawing.Color.White;
            this.labelPopUpDateTime.Location = new System.Drawing.Point(8, 8);
            this.labelPopUpDateTime.Name = "labelPopUpDateTime";
            this.labelPopUpDateTime.Size = new System.Drawing.Size(150, 14);
            this.labelPopUpDateTime.TabIndex = 0;
            this.labelPopUpDateTime.Text = "Pop-up date and time :";
            // 
            // dateTimePickerCalendarPopUp
            // 
            this.dateTimePickerCalendarPopUp.CustomFormat = "MMMM dd, yyyy - dddd";
            this.dateTimePickerCalendarPopUp.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerCalendarPopUp.Location = new System.Drawing.Point(160, 4);
            this.dateTimePickerCalendarPopUp.Name = "dateTimePickerCalendarPopUp";
            this.dateTimePickerCalendarPopUp.Size = new System.Drawing.Size(210, 20);
            this.dateTimePickerCalendarPopUp.TabIndex = 1;
            // 
            // dateTimePickerClockPopUp
            // 
            this.dateTimePickerClockPopUp.CustomFormat = " HH:mm:ss";
            this.dateTimePickerClockPopUp.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerClockPopUp.Location = new System.Drawing.Point(376, 4);
            this.dateTimePickerClockPopUp.Name = "dateTimePickerClockPopUp";
            this.dateTimePickerClockPopUp.ShowUpDown = true;
            this.dateTimePickerClockPopUp.Size = new System.Drawing.Size(96, 20);
            this.dateTimePickerClockPopUp.TabIndex = 2;
            // 
            // panelWeeBird
            // 
            this.panelWeeBird.Controls.Add(this.labelThreshold);
            this.panelWeeBird.Controls.Add(this.comboBoxThreshold);
            this.panelWeeBird.Controls.Add(this.label1);
            this.panelWeeBird.Location = new System.Drawing.Point(0, 100);
            this.panelWeeBird.Name = "panelWeeBird";
            this.panelWeeBird.Size = new System.Drawing.Size(480, 30);
            this.panelWeeBird.TabIndex = 12;
            this.panelWeeBird.Visible = false;
            // 
            // labelThreshold
            // 
            this.labelThreshold.BackColor = System.Drawing.Color.Transparent;
            this.labelThreshold.ForeColor = System.Drawing.Color.White;
            this.labelThreshold.Location = new System.Drawing.Point(8, 8);
            this.labelThreshold.Name = "labelThreshold";
            this.labelThreshold.Size = new System.Drawing.Size(150, 14);
            this.labelThreshold.TabIndex = 0;
            this.labelThreshold.Text = "Pressure threshold :";
            // 
            // comboBoxThreshold
            // 
            this.comboBoxThreshold.Items.AddRange(new object[] {
            "Equal",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28",
            "29",
            "30",
            "31",
            "32",
            "33",
            "34",
            "35",
            "36",
            "37",
            "38",
            "39",
            "40",
            "41",
            "42",
            "43",
            "44",
            "45",
            "46",
            "47",
            "48",
            "49",
            "50",
            "51",
            "52",
            "53",
            "54",
            "55",
            "56",
            "57",
            "58",
            "59",
            "60"});
            this.comboBoxThreshold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxThreshold.FormattingEnabled = true;
            this.comboBoxThreshold.Location = new System.Drawing.Point(160, 4);
            this.comboBoxThreshold.Name = "comboBoxThreshold";
            this.comboBoxThreshold.Size = new System.Drawing.Size(70, 21);
            this.comboBoxThreshold.TabIndex = 1;
            this.comboBoxThreshold.SelectedIndexChanged += new System.EventHandler(this.Application_Mission_Label_PSRinSecond_Update);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(234, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(238, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "s  (Equal : pressure sample rate from ratio)";
            // 
            // labelWeetagEstimatedEndDate
            // 
            this.labelWeetagEstimatedEndDate.BackColor = System.Drawing.Color.Transparent;
            this.labelWeetagEstimatedEndDate.ForeColor = System.Drawing.Color.White;
            this.labelWeetagEstimatedEndDate.Location = new System.Drawing.Point(8, 140);
            this.labelWeetagEstimatedEndDate.Name = "labelWeetagEstimatedEndDate";
            this.labelWeetagEstimatedEndDate.Size = new System.Drawing.Size(150, 14);
            this.labelWeetagEstimatedEndDate.TabIndex = 13;
            this.labelWeetagEstimatedEndDate.Text = "Estimated end of memory :";
            // 
            // labelWeeTagEndDate
            // 
            this.labelWeeTagEndDate.BackColor = System.Drawing.Color.Transparent;
            this.labelWeeTagEndDate.ForeColor = System.Drawing.Color.White;
            this.labelWeeTagEndDate.Location = new System.Drawing.Point(160, 140);
            this.labelWeeTagEndDate.Name = "labelWeeTagEndDate";
            this.labelWeeTagEndDate.Size = new System.Drawing.Size(312, 14);
            this.labelWeeTagEndDate.TabIndex = 14;
            this.labelWeeTagEndDate.Text = "";
            // 
            // labelMemo
            // 
            this.labelMemo.BackColor = System.Drawing.Color.Transparent;
            this.labelMemo.ForeColor = System.Drawing.Color.White;
            this.labelMemo.Location = new System.Drawing.Point(8, 166);
            this.labelMemo.Name = "labelMemo";
            this.labelMemo.Size = new System.Drawing.Size(150, 14);
            this.labelMemo.TabIndex = 15;
            this.labelMemo.Text = "Memo";
            // 
            // labelMemoMax
            // 
            this.labelMemoMax.BackColor = System.Drawing.Color.Transparent;
            this.labelMemoMax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.labelMemoMax.Location = new System.Drawing.Point(160, 166);
            this.labelMemoMax.Name = "labelMemoMax";
            this.labelMemoMax.Size = new System.Drawing.Size(312, 14);
            this.labelMemoMax.TabIndex = 16;
            this.labelMemoMax.Text = "(95 characters maximum)";
            // 
            // richTextBoxMemo
            // 
            this.richTextBoxMemo.Location = new System.Drawing.Point(8, 184);
            this.richTextBoxMemo.Name = "richTextBoxMemo";
            this.richTextBoxMemo.Size = new System.Drawing.Size(464, 150);
            this.richTextBoxMemo.TabIndex = 17;
            this.richTextBoxMemo.Text = "";
            this.richTextBoxMemo.TextChanged += new System.EventHandler(this.Application_Mission_Memo_TextChanged);
            // 
            // buttonInitiateMission
            // 
            this.buttonInitiateMission.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(86)))));
            this.buttonInitiateMission.BackgroundImage = global::WeeButton.Properties.Resources.Bouton_LaunchMission;
            this.buttonInitiateMission.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonInitiateMission.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonInitiateMission.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(118)))));
            this.buttonInitiateMission.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonInitiateMission.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonInitiateMission.ForeColor = System.Drawing.Color.White;
            this.buttonInitiateMission.Location = new System.Drawing.Point(8, 344);
            this.buttonInitiateMission.Name = "buttonInitiateMission";
            this.buttonInitiateMission.Size = new System.Drawing.Size(200, 52);
            this.buttonInitiateMission.TabIndex = 18;
            this.buttonInitiateMission.Text = "Launch mission";
            this.buttonInitiateMission.UseVisualStyleBackColor = false;
            this.buttonInitiateMission.Click += new System.EventHandler(this.Application_Mission_Button_InitMission_Click);
            this.buttonInitiateMission.MouseEnter += new System.EventHandler(this.Application_Mission_Button_InitMission_MouseEnter);
            this.buttonInitiateMission.MouseLeave += new System.EventHandler(this.Application_Mission_Button_InitMission_MouseLeave);
            // 
            // panelStatus
            // 
            this.panelStatus.Controls.Add(this.labelMissionStatus);
            this.panelStatus.Controls.Add(this.labelMissionStatus2);
            this.panelStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(64)))));
            this.panelStatus.Location = new System.Drawing.Point(512, 284);
            this.panelStatus.Name = "panelStatus";
            this.panelStatus.Size = new System.Drawing.Size(480, 406);
            this.panelStatus.TabIndex = 8;
            this.panelStatus.Visible = false;
            // 
            // labelMissionStatus
            // 
            this.labelMissionStatus.BackColor = System.Drawing.Color.Transparent;
            this.labelMissionStatus.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMissionStatus.ForeColor = System.Drawing.Color.White;
            this.labelMissionStatus.Location = new System.Drawing.Point(10, 20);
            this.labelMissionStatus.Name = "labelMissionStatus";
            this.labelMissionStatus.Size = new System.Drawing.Size(460, 50);
            this.labelMissionStatus.TabIndex = 0;
            this.labelMissionStatus.Text = "";
            // 
            // labelMissionStatus2
            // 
            this.labelMissionStatus2.BackColor = System.Drawing.Color.Transparent;
            this.labelMissionStatus2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMissionStatus2.ForeColor = System.Drawing.Color.White;
            this.labelMissionStatus2.Location = new System.Drawing.Point(10, 80);
            this.labelMissionStatus2.Name = "labelMissionStatus2";
            this.labelMissionStatus2.Size = new System.Drawing.Size(460, 80);
            this.labelMissionStatus2.TabIndex = 1;
            this.labelMissionStatus2.Text = "";
            // 
            // panelDownload
            // 
            this.panelDownload.Controls.Add(this.labelExportData);
            this.panelDownload.Controls.Add(this.buttonXls);
            this.panelDownload.Controls.Add(this.buttonTxt);
            this.panelDownload.Controls.Add(this.labelBoxDownloadNote);
            this.panelDownload.Controls.Add(this.listBoxData);
            this.panelDownload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(64)))));
            this.panelDownload.Location = new System.Drawing.Point(512, 284);
            this.panelDownload.Name = "panelDownload";
            this.panelDownload.Size = new System.Drawing.Size(480, 406);
            this.panelDownload.TabIndex = 9;
            this.panelDownload.Visible = false;
            // 
            // labelExportData
            // 
            this.labelExportData.BackColor = System.Drawing.Color.Transparent;
            this.labelExportData.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelExportData.ForeColor = System.Drawing.Color.White;
            this.labelExportData.Location = new System.Drawing.Point(8, 8);
            this.labelExportData.Name = "labelExportData";
            this.labelExportData.Size = new System.Drawing.Size(464, 16);
            this.labelExportData.TabIndex = 0;
            this.labelExportData.Text = "Export data";
            // 
            // buttonXls
            // 
            this.buttonXls.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(86)))));
            this.buttonXls.BackgroundImage = global::WeeButton.Properties.Resources.Bouton_ExportExcel;
            this.buttonXls.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonXls.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonXls.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(118)))));
            this.buttonXls.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonXls.ForeColor = System.Drawing.Color.White;
            this.buttonXls.Location = new System.Drawing.Point(8, 30);
            this.buttonXls.Name = "buttonXls";
            this.buttonXls.Size = new System.Drawing.Size(150, 44);
            this.buttonXls.TabIndex = 1;
            this.buttonXls.Text = "Excel";
            this.buttonXls.UseVisualStyleBackColor = false;
            this.buttonXls.Click += new System.EventHandler(this.Application_Download_buttonXls_Click);
            this.buttonXls.MouseEnter += new System.EventHandler(this.Application_Download_Excel_MouseEnter);
            this.buttonXls.MouseLeave += new System.EventHandler(this.Application_Download_Excel_MouseLeave);
            // 
            // buttonTxt
            // 
            this.buttonTxt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(86)))));
            this.buttonTxt.BackgroundImage = global::WeeButton.Properties.Resources.Bouton_ExportText;
            this.buttonTxt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonTxt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonTxt.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(118)))));
            this.buttonTxt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonTxt.ForeColor = System.Drawing.Color.White;
            this.buttonTxt.Location = new System.Drawing.Point(166, 30);
            this.buttonTxt.Name = "buttonTxt";
            this.buttonTxt.Size = new System.Drawing.Size(150, 44);
            this.buttonTxt.TabIndex = 2;
            this.buttonTxt.Text = "Text";
            this.buttonTxt.UseVisualStyleBackColor = false;
            this.buttonTxt.Click += new System.EventHandler(this.Application_Download_buttonTxt_Click);
            this.buttonTxt.MouseEnter += new System.EventHandler(this.Application_Download_Texte_MouseEnter);
            this.buttonTxt.MouseLeave += new System.EventHandler(this.Application_Download_Texte_MouseLeave);
            // 
            // labelBoxDownloadNote
            // 
            this.labelBoxDownloadNote.BackColor = System.Drawing.Color.Transparent;
            this.labelBoxDownloadNote.ForeColor = System.Drawing.Color.White;
            this.labelBoxDownloadNote.Location = new System.Drawing.Point(8, 82);
            this.labelBoxDownloadNote.Name = "labelBoxDownloadNote";
            this.labelBoxDownloadNote.Size = new System.Drawing.Size(464, 16);
            this.labelBoxDownloadNote.TabIndex = 3;
            this.labelBoxDownloadNote.Text = "This operation may take a few seconds.";
            // 
            // listBoxData
            // 
            this.listBoxData.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxData.FormattingEnabled = true;
            this.listBoxData.HorizontalScrollbar = true;
            this.listBoxData.IntegralHeight = false;
            this.listBoxData.Location = new System.Drawing.Point(8, 104);
            this.listBoxData.Name = "listBoxData";
            this.listBoxData.Size = new System.Drawing.Size(464, 294);
            this.listBoxData.TabIndex = 4;
            // 
            // panelInfoWeeTag
            // 
            this.panelInfoWeeTag.Controls.Add(this.labelWeeTag);
            this.panelInfoWeeTag.Controls.Add(this.pictureBoxRefresh);
            this.panelInfoWeeTag.Controls.Add(this.labelBattery);
            this.panelInfoWeeTag.Controls.Add(this.pictureBoxBattery);
            this.panelInfoWeeTag.Controls.Add(this.lblBatteryLevelCOUNT);
            this.panelInfoWeeTag.Controls.Add(this.panelInfoWeetagSUB);
            this.panelInfoWeeTag.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(64)))));
            this.panelInfoWeeTag.Location = new System.Drawing.Point(512, 56);
            this.panelInfoWeeTag.Name = "panelInfoWeeTag";
            this.panelInfoWeeTag.Size = new System.Drawing.Size(480, 164);
            this.panelInfoWeeTag.TabIndex = 10;
            // 
            // labelWeeTag
            // 
            this.labelWeeTag.AutoSize = true;
            this.labelWeeTag.BackColor = System.Drawing.Color.Transparent;
            this.labelWeeTag.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWeeTag.ForeColor = System.Drawing.Color.White;
            this.labelWeeTag.Location = new System.Drawing.Point(8, 8);
            this.labelWeeTag.Name = "labelWeeTag";
            this.labelWeeTag.Size = new System.Drawing.Size(150, 18);
            this.labelWeeTag.TabIndex = 0;
            this.labelWeeTag.Text = "Select a WeeTag";
            // 
            // pictureBoxRefresh
            // 
            this.pictureBoxRefresh.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxRefresh.Image = global::WeeButton.Properties.Resources.checkmarkgreen;
            this.pictureBoxRefresh.Location = new System.Drawing.Point(200, 6);
            this.pictureBoxRefresh.Name = "pictureBoxRefresh";
            this.pictureBoxRefresh.Size = new System.Drawing.Size(22, 22);
            this.pictureBoxRefresh.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxRefresh.TabIndex = 1;
            this.pictureBoxRefresh.TabStop = false;
            this.pictureBoxRefresh.Visible = false;
            // 
            // labelBattery
            // 
            this.labelBattery.BackColor = System.Drawing.Color.Transparent;
            this.labelBattery.ForeColor = System.Drawing.Color.White;
            this.labelBattery.Location = new System.Drawing.Point(300, 10);
            this.labelBattery.Name = "labelBattery";
            this.labelBattery.Size = new System.Drawing.Size(58, 14);
            this.labelBattery.TabIndex = 2;
            this.labelBattery.Text = "Battery :";
            this.labelBattery.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pictureBoxBattery
            // 
            this.pictureBoxBattery.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxBattery.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxBattery.Location = new System.Drawing.Point(362, 6);
            this.pictureBoxBattery.Name = "pictureBoxBattery";
            this.pictureBoxBattery.Size = new System.Drawing.Size(44, 22);
            this.pictureBoxBattery.TabIndex = 3;
            this.pictureBoxBattery.TabStop = false;
            this.pictureBoxBattery.Click += new System.EventHandler(this.pictureBoxBattery_Click);
            // 
            // lblBatteryLevelCOUNT
            // 
            this.lblBatteryLevelCOUNT.BackColor = System.Drawing.Color.Transparent;
            this.lblBatteryLevelCOUNT.ForeColor = System.Drawing.Color.White;
            this.lblBatteryLevelCOUNT.Location = new System.Drawing.Point(410, 10);
            this.lblBatteryLevelCOUNT.Name = "lblBatteryLevelCOUNT";
            this.lblBatteryLevelCOUNT.Size = new System.Drawing.Size(64, 14);
            this.lblBatteryLevelCOUNT.TabIndex = 4;
            this.lblBatteryLevelCOUNT.Text = "";
            this.lblBatteryLevelCOUNT.Click += new System.EventHandler(this.lblBatteryLevelCOUNT_Click);
            // 
            // panelInfoWeetagSUB
            // 
            this.panelInfoWeetagSUB.Controls.Add(this.labelMissionStatusMain);
            this.panelInfoWeetagSUB.Controls.Add(this.labelMissionRunningMainValue);
            this.panelInfoWeetagSUB.Controls.Add(this.labelInitDate);
            this.panelInfoWeetagSUB.Controls.Add(this.labelInitDateValue);
            this.panelInfoWeetagSUB.Controls.Add(this.labelStartTimeMain);
            this.panelInfoWeetagSUB.Controls.Add(this.labelStartTimeValue);
            this.panelInfoWeetagSUB.Controls.Add(this.labelStartTimeValueUTC);
            this.panelInfoWeetagSUB.Controls.Add(this.labelTSRMain);
            this.panelInfoWeetagSUB.Controls.Add(this.labelTSRMainValue);
            this.panelInfoWeetagSUB.Controls.Add(this.labelPSRMain);
            this.panelInfoWeetagSUB.Controls.Add(this.labelPSRMainValue);
            this.panelInfoWeetagSUB.Controls.Add(this.lblFirmwareVersion);
            this.panelInfoWeetagSUB.Controls.Add(this.lblFirmwareVersionValue);
            this.panelInfoWeetagSUB.Controls.Add(this.labelMemoMain);
            this.panelInfoWeetagSUB.Controls.Add(this.richTextBoxMemoMain);
            this.panelInfoWeetagSUB.Location = new System.Drawing.Point(4, 34);
            this.panelInfoWeetagSUB.Name = "panelInfoWeetagSUB";
            this.panelInfoWeetagSUB.Size = new System.Drawing.Size(470, 124);
            this.panelInfoWeetagSUB.TabIndex = 5;
            // 
            // labelMissionStatusMain
            // 
            this.labelMissionStatusMain.BackColor = System.Drawing.Color.Transparent;
            this.labelMissionStatusMain.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.labelMissionStatusMain.Location = new System.Drawing.Point(4, 4);
            this.labelMissionStatusMain.Name = "labelMissionStatusMain";
            this.labelMissionStatusMain.Size = new System.Drawing.Size(130, 14);
            this.labelMissionStatusMain.TabIndex = 0;
            this.labelMissionStatusMain.Text = "Status :";
            this.labelMissionStatusMain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelMissionRunningMainValue
            // 
            this.labelMissionRunningMainValue.BackColor = System.Drawing.Color.Transparent;
            this.labelMissionRunningMainValue.ForeColor = System.Drawing.Color.White;
            this.labelMissionRunningMainValue.Location = new System.Drawing.Point(138, 4);
            this.labelMissionRunningMainValue.Name = "labelMissionRunningMainValue";
            this.labelMissionRunningMainValue.Size = new System.Drawing.Size(196, 14);
            this.labelMissionRunningMainValue.TabIndex = 1;
            this.labelMissionRunningMainValue.Text = "N/A";
            // 
            // labelInitDate
            // 
            this.labelInitDate.BackColor = System.Drawing.Color.Transparent;
            this.labelInitDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.labelInitDate.Location = new System.Drawing.Point(4, 21);
            this.labelInitDate.Name = "labelInitDate";
            this.labelInitDate.Size = new System.Drawing.Size(130, 14);
            this.labelInitDate.TabIndex = 2;
            this.labelInitDate.Text = "Programmed on :";
            this.labelInitDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelInitDateValue
            // 
            this.labelInitDateValue.BackColor = System.Drawing.Color.Transparent;
            this.labelInitDateValue.ForeColor = System.Drawing.Color.White;
            this.labelInitDateValue.Location = new System.Drawing.Point(138, 21);
            this.labelInitDateValue.Name = "labelInitDateValue";
            this.labelInitDateValue.Size = new System.Drawing.Size(196, 14);
            this.labelInitDateValue.TabIndex = 3;
            this.labelInitDateValue.Text = "N/A";
            // 
            // labelStartTimeMain
            // 
            this.labelStartTimeMain.BackColor = System.Drawing.Color.Transparent;
            this.labelStartTimeMain.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.labelStartTimeMain.Location = new System.Drawing.Point(4, 38);
            this.labelStartTimeMain.Name = "labelStartTimeMain";
            this.labelStartTimeMain.Size = new System.Drawing.Size(130, 14);
            this.labelStartTimeMain.TabIndex = 4;
            this.labelStartTimeMain.Text = "Mission start :";
            this.labelStartTimeMain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelStartTimeValue
            // 
            this.labelStartTimeValue.BackColor = System.Drawing.Color.Transparent;
            this.labelStartTimeValue.ForeColor = System.Drawing.Color.White;
            this.labelStartTimeValue.Location = new System.Drawing.Point(138, 38);
            this.labelStartTimeValue.Name = "labelStartTimeValue";
            this.labelStartTimeValue.Size = new System.Drawing.Size(196, 14);
            this.labelStartTimeValue.TabIndex = 5;
            this.labelStartTimeValue.Text = "N/A";
            // 
            // labelStartTimeValueUTC
            // 
            this.labelStartTimeValueUTC.BackColor = System.Drawing.Color.Transparent;
            this.labelStartTimeValueUTC.ForeColor = System.Drawing.Color.White;
            this.labelStartTimeValueUTC.Location = new System.Drawing.Point(138, 55);
            this.labelStartTimeValueUTC.Name = "labelStartTimeValueUTC";
            this.labelStartTimeValueUTC.Size = new System.Drawing.Size(196, 14);
            this.labelStartTimeValueUTC.TabIndex = 6;
            this.labelStartTimeValueUTC.Text = "";
            // 
            // labelTSRMain
            // 
            this.labelTSRMain.BackColor = System.Drawing.Color.Transparent;
            this.labelTSRMain.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.labelTSRMain.Location = new System.Drawing.Point(4, 72);
            this.labelTSRMain.Name = "labelTSRMain";
            this.labelTSRMain.Size = new System.Drawing.Size(130, 14);
            this.labelTSRMain.TabIndex = 7;
            this.labelTSRMain.Text = "Temp. sample rate (s) :";
            this.labelTSRMain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTSRMainValue
            // 
            this.labelTSRMainValue.BackColor = System.Drawing.Color.Transparent;
            this.labelTSRMainValue.ForeColor = System.Drawing.Color.White;
            this.labelTSRMainValue.Location = new System.Drawing.Point(138, 72);
            this.labelTSRMainValue.Name = "labelTSRMainValue";
            this.labelTSRMainValue.Size = new System.Drawing.Size(196, 14);
            this.labelTSRMainValue.TabIndex = 8;
            this.labelTSRMainValue.Text = "N/A";
            // 
            // labelPSRMain
            // 
            this.labelPSRMain.BackColor = System.Drawing.Color.Transparent;
            this.labelPSRMain.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.labelPSRMain.Location = new System.Drawing.Point(4, 89);
            this.labelPSRMain.Name = "labelPSRMain";
            this.labelPSRMain.Size = new System.Drawing.Size(130, 14);
            this.labelPSRMain.TabIndex = 9;
            this.labelPSRMain.Text = "Pres. sample rate (s) :";
            this.labelPSRMain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelPSRMainValue
            // 
            this.labelPSRMainValue.BackColor = System.Drawing.Color.Transparent;
            this.labelPSRMainValue.ForeColor = System.Drawing.Color.White;
            this.labelPSRMainValue.Location = new System.Drawing.Point(138, 89);
            this.labelPSRMainValue.Name = "labelPSRMainValue";
            this.labelPSRMainValue.Size = new System.Drawing.Size(196, 14);
            this.labelPSRMainValue.TabIndex = 10;
            this.labelPSRMainValue.Text = "N/A";
            // 
            // lblFirmwareVersion
            // 
            this.lblFirmwareVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblFirmwareVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.lblFirmwareVersion.Location = new System.Drawing.Point(4, 106);
            this.lblFirmwareVersion.Name = "lblFirmwareVersion";
            this.lblFirmwareVersion.Size = new System.Drawing.Size(130, 14);
            this.lblFirmwareVersion.TabIndex = 11;
            this.lblFirmwareVersion.Text = "Firmware :";
            this.lblFirmwareVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFirmwareVersionValue
            // 
            this.lblFirmwareVersionValue.BackColor = System.Drawing.Color.Transparent;
            this.lblFirmwareVersionValue.ForeColor = System.Drawing.Color.White;
            this.lblFirmwareVersionValue.Location = new System.Drawing.Point(138, 106);
            this.lblFirmwareVersionValue.Name = "lblFirmwareVersionValue";
            this.lblFirmwareVersionValue.Size = new System.Drawing.Size(196, 14);
            this.lblFirmwareVersionValue.TabIndex = 12;
            this.lblFirmwareVersionValue.Text = "N/A";
            // 
            // labelMemoMain
            // 
            this.labelMemoMain.BackColor = System.Drawing.Color.Transparent;
            this.labelMemoMain.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.labelMemoMain.Location = new System.Drawing.Point(340, 4);
            this.labelMemoMain.Name = "labelMemoMain";
            this.labelMemoMain.Size = new System.Drawing.Size(126, 14);
            this.labelMemoMain.TabIndex = 13;
            this.labelMemoMain.Text = "Memo :";
            // 
            // richTextBoxMemoMain
            // 
            this.richTextBoxMemoMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.richTextBoxMemoMain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxMemoMain.ForeColor = System.Drawing.Color.White;
            this.richTextBoxMemoMain.Location = new System.Drawing.Point(340, 20);
            this.richTextBoxMemoMain.Name = "richTextBoxMemoMain";
            this.richTextBoxMemoMain.ReadOnly = true;
            this.richTextBoxMemoMain.Size = new System.Drawing.Size(126, 98);
            this.richTextBoxMemoMain.TabIndex = 14;
            this.richTextBoxMemoMain.Text = "";
            // 
            // panelTutorial
            // 
            this.panelTutorial.Controls.Add(this.textBoxTutorial);
            this.panelTutorial.Controls.Add(this.buttonPrevious);
            this.panelTutorial.Controls.Add(this.buttonTutorialNext);
            this.panelTutorial.Controls.Add(this.buttonFinish);
            this.panelTutorial.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(64)))));
            this.panelTutorial.Location = new System.Drawing.Point(8, 362);
            this.panelTutorial.Name = "panelTutorial";
            this.panelTutorial.Size = new System.Drawing.Size(496, 328);
            this.panelTutorial.TabIndex = 11;
            this.panelTutorial.Visible = false;
            // 
            // textBoxTutorial
            // 
            this.textBoxTutorial.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxTutorial.Location = new System.Drawing.Point(6, 6);
            this.textBoxTutorial.Name = "textBoxTutorial";
            this.textBoxTutorial.ReadOnly = true;
            this.textBoxTutorial.Size = new System.Drawing.Size(484, 276);
            this.textBoxTutorial.TabIndex = 0;
            this.textBoxTutorial.Text = "";
            // 
            // buttonPrevious
            // 
            this.buttonPrevious.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(86)))));
            this.buttonPrevious.BackgroundImage = global::WeeButton.Properties.Resources.Previous;
            this.buttonPrevious.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonPrevious.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(118)))));
            this.buttonPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPrevious.ForeColor = System.Drawing.Color.White;
            this.buttonPrevious.Location = new System.Drawing.Point(6, 288);
            this.buttonPrevious.Name = "buttonPrevious";
            this.buttonPrevious.Size = new System.Drawing.Size(110, 34);
            this.buttonPrevious.TabIndex = 1;
            this.buttonPrevious.Text = "Previous";
            this.buttonPrevious.UseVisualStyleBackColor = false;
            this.buttonPrevious.Click += new System.EventHandler(this.Application_Tutorial_ButtonPrevious_Click);
            this.buttonPrevious.MouseEnter += new System.EventHandler(this.buttonPrevious_MouseEnter);
            this.buttonPrevious.MouseLeave += new System.EventHandler(this.buttonPrevious_MouseLeave);
            // 
            // buttonTutorialNext
            // 
            this.buttonTutorialNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(86)))));
            this.buttonTutorialNext.BackgroundImage = global::WeeButton.Properties.Resources.next;
            this.buttonTutorialNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonTutorialNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonTutorialNext.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(118)))));
            this.buttonTutorialNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonTutorialNext.ForeColor = System.Drawing.Color.White;
            this.buttonTutorialNext.Location = new System.Drawing.Point(122, 288);
            this.buttonTutorialNext.Name = "buttonTutorialNext";
            this.buttonTutorialNext.Size = new System.Drawing.Size(110, 34);
            this.buttonTutorialNext.TabIndex = 2;
            this.buttonTutorialNext.Text = "Next";
            this.buttonTutorialNext.UseVisualStyleBackColor = false;
            this.buttonTutorialNext.Click += new System.EventHandler(this.Application_Tutorial_ButtonNext_Click);
            this.buttonTutorialNext.MouseEnter += new System.EventHandler(this.buttonTutorialNext_MouseEnter);
            this.buttonTutorialNext.MouseLeave += new System.EventHandler(this.buttonTutorialNext_MouseLeave);
            // 
            // buttonFinish
            // 
            this.buttonFinish.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(86)))));
            this.buttonFinish.BackgroundImage = global::WeeButton.Properties.Resources.StopSquare;
            this.buttonFinish.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonFinish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonFinish.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(118)))));
            this.buttonFinish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonFinish.ForeColor = System.Drawing.Color.White;
            this.buttonFinish.Location = new System.Drawing.Point(380, 288);
            this.buttonFinish.Name = "buttonFinish";
            this.buttonFinish.Size = new System.Drawing.Size(110, 34);
            this.buttonFinish.TabIndex = 3;
            this.buttonFinish.Text = "Finish";
            this.buttonFinish.UseVisualStyleBackColor = false;
            this.buttonFinish.Click += new System.EventHandler(this.Application_Tutorial_ButtonFinish_Click);
            this.buttonFinish.MouseEnter += new System.EventHandler(this.buttonFinish_MouseEnter);
            this.buttonFinish.MouseLeave += new System.EventHandler(this.buttonFinish_MouseLeave);
            // 
            // panelProduct
            // 
            this.panelProduct.Controls.Add(this.panelCalibData);
            this.panelProduct.Controls.Add(this.pictureBoxPubImages);
            this.panelProduct.Location = new System.Drawing.Point(8, 362);
            this.panelProduct.Name = "panelProduct";
            this.panelProduct.Size = new System.Drawing.Size(496, 328);
            this.panelProduct.TabIndex = 12;
            // 
            // panelCalibData
            // 
            this.panelCalibData.Controls.Add(this.richTextBoxCalibData);
            this.panelCalibData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.panelCalibData.Location = new System.Drawing.Point(0, 0);
            this.panelCalibData.Name = "panelCalibData";
            this.panelCalibData.Size = new System.Drawing.Size(496, 328);
            this.panelCalibData.TabIndex = 0;
            this.panelCalibData.Visible = false;
            // 
            // richTextBoxCalibData
            // 
            this.richTextBoxCalibData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.richTextBoxCalibData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxCalibData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxCalibData.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBoxCalibData.ForeColor = System.Drawing.Color.White;
            this.richTextBoxCalibData.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxCalibData.Name = "richTextBoxCalibData";
            this.richTextBoxCalibData.ReadOnly = true;
            this.richTextBoxCalibData.Size = new System.Drawing.Size(496, 328);
            this.richTextBoxCalibData.TabIndex = 0;
            this.richTextBoxCalibData.Text = "";
            this.richTextBoxCalibData.WordWrap = false;
            // 
            // pictureBoxPubImages
            // 
            this.pictureBoxPubImages.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxPubImages.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxPubImages.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxPubImages.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxPubImages.Name = "pictureBoxPubImages";
            this.pictureBoxPubImages.Size = new System.Drawing.Size(496, 328);
            this.pictureBoxPubImages.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxPubImages.TabIndex = 1;
            this.pictureBoxPubImages.TabStop = false;
            this.pictureBoxPubImages.Click += new System.EventHandler(this.Application_Publicity_PictureBox_MouseClick);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.labelAccess);
            this.panelMain.Controls.Add(this.dataGridViewWeetag);
            this.panelMain.Controls.Add(this.CmdFeedBack);
            this.panelMain.Controls.Add(this.lstEtatComm);
            this.panelMain.Controls.Add(this.CmdFeedBack2);
            this.panelMain.Controls.Add(this.pictureBoxStrobing);
            this.panelMain.Controls.Add(this.pbRefreshWeeTagList);
            this.panelMain.Location = new System.Drawing.Point(8, 56);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(496, 300);
            this.panelMain.TabIndex = 13;
            // 
            // labelAccess
            // 
            this.labelAccess.BackColor = System.Drawing.Color.Transparent;
            this.labelAccess.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAccess.ForeColor = System.Drawing.Color.White;
            this.labelAccess.Location = new System.Drawing.Point(4, 4);
            this.labelAccess.Name = "labelAccess";
            this.labelAccess.Size = new System.Drawing.Size(488, 20);
            this.labelAccess.TabIndex = 0;
            this.labelAccess.Text = "Select a WeeTag in range";
            this.labelAccess.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dataGridViewWeetag
            // 
            this.dataGridViewWeetag.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            columnSignalImage,
            columnIdString,
            columnStatus,
            columnIdInt});
            this.dataGridViewWeetag.AllowUserToAddRows = false;
            this.dataGridViewWeetag.AllowUserToDeleteRows = false;
            this.dataGridViewWeetag.AllowUserToResizeRows = false;
            this.dataGridViewWeetag.AutoGenerateColumns = false;
            this.dataGridViewWeetag.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewWeetag.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewWeetag.Location = new System.Drawing.Point(4, 30);
            this.dataGridViewWeetag.MultiSelect = false;
            this.dataGridViewWeetag.Name = "dataGridViewWeetag";
            this.dataGridViewWeetag.ReadOnly = true;
            this.dataGridViewWeetag.RowHeadersVisible = false;
            this.dataGridViewWeetag.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewWeetag.Size = new System.Drawing.Size(324, 232);
            this.dataGridViewWeetag.TabIndex = 1;
            this.dataGridViewWeetag.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Application_DataGrid_DoubleClick);
            this.dataGridViewWeetag.DataSourceChanged += new System.EventHandler(this.dataGridViewWeetag_DataSourceChanged);
            // 
            // SignalImage
            // 
            columnSignalImage.DataPropertyName = "SignalImage";
            dataGridViewCellStyle1.NullValue = null;
            columnSignalImage.DefaultCellStyle = dataGridViewCellStyle1;
            columnSignalImage.HeaderText = "Signal";
            columnSignalImage.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            columnSignalImage.Name = "SignalImage";
            columnSignalImage.ReadOnly = true;
            columnSignalImage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            columnSignalImage.Width = 101;
            // 
            // IdString
            // 
            columnIdString.DataPropertyName = "IdString";
            columnIdString.HeaderText = "ID";
            columnIdString.Name = "IdString";
            columnIdString.ReadOnly = true;
            columnIdString.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            columnIdString.Width = 101;
            // 
            // Status
            // 
            columnStatus.DataPropertyName = "Status";
            columnStatus.HeaderText = "Status";
            columnStatus.Name = "Status";
            columnStatus.ReadOnly = true;
            columnStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            columnStatus.Width = 101;
            // 
            // IdInt
            // 
            columnIdInt.DataPropertyName = "ID";
            columnIdInt.HeaderText = "IdInt";
            columnIdInt.Name = "IdInt";
            columnIdInt.ReadOnly = true;
            columnIdInt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            columnIdInt.Visible = false;
            columnIdInt.Width = 101;
            // 
            // CmdFeedBack
            // 
            this.CmdFeedBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.CmdFeedBack.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CmdFeedBack.ForeColor = System.Drawing.Color.White;
            this.CmdFeedBack.Location = new System.Drawing.Point(332, 30);
            this.CmdFeedBack.Multiline = true;
            this.CmdFeedBack.Name = "CmdFeedBack";
            this.CmdFeedBack.ReadOnly = true;
            this.CmdFeedBack.Size = new System.Drawing.Size(160, 150);
            this.CmdFeedBack.TabIndex = 2;
            // 
            // lstEtatComm
            // 
            this.lstEtatComm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lstEtatComm.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstEtatComm.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstEtatComm.ForeColor = System.Drawing.Color.White;
            this.lstEtatComm.FormattingEnabled = true;
            this.lstEtatComm.IntegralHeight = false;
            this.lstEtatComm.Location = new System.Drawing.Point(332, 182);
            this.lstEtatComm.Name = "lstEtatComm";
            this.lstEtatComm.Size = new System.Drawing.Size(160, 80);
            this.lstEtatComm.TabIndex = 3;
            // 
            // CmdFeedBack2
            // 
            this.CmdFeedBack2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.CmdFeedBack2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CmdFeedBack2.ForeColor = System.Drawing.Color.White;
            this.CmdFeedBack2.Location = new System.Drawing.Point(4, 270);
            this.CmdFeedBack2.Multiline = true;
            this.CmdFeedBack2.Name = "CmdFeedBack2";
            this.CmdFeedBack2.ReadOnly = true;
            this.CmdFeedBack2.Size = new System.Drawing.Size(290, 22);
            this.CmdFeedBack2.TabIndex = 4;
            this.CmdFeedBack2.Text = "           Ready !";
            // 
            // pictureBoxStrobing
            // 
            this.pictureBoxStrobing.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxStrobing.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxStrobing.Image = global::WeeButton.Properties.Resources.ajax_loader;
            this.pictureBoxStrobing.Location = new System.Drawing.Point(300, 268);
            this.pictureBoxStrobing.Name = "pictureBoxStrobing";
            this.pictureBoxStrobing.Size = new System.Drawing.Size(26, 26);
            this.pictureBoxStrobing.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxStrobing.TabIndex = 5;
            this.pictureBoxStrobing.TabStop = false;
            this.pictureBoxStrobing.Visible = false;
            // 
            // pbRefreshWeeTagList
            // 
            this.pbRefreshWeeTagList.BackColor = System.Drawing.Color.Transparent;
            this.pbRefreshWeeTagList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbRefreshWeeTagList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbRefreshWeeTagList.Image = global::WeeButton.Properties.Resources.RefreshSmall;
            this.pbRefreshWeeTagList.Location = new System.Drawing.Point(300, 268);
            this.pbRefreshWeeTagList.Name = "pbRefreshWeeTagList";
            this.pbRefreshWeeTagList.Size = new System.Drawing.Size(26, 26);
            this.pbRefreshWeeTagList.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbRefreshWeeTagList.TabIndex = 6;
            this.pbRefreshWeeTagList.TabStop = false;
            this.pbRefreshWeeTagList.Click += new System.EventHandler(this.pbRefreshWeeTagList_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(96)))));
            this.panel1.Location = new System.Drawing.Point(506, 56);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(2, 634);
            this.panel1.TabIndex = 14;
            // 
            // timerChangePub
            // 
            this.timerChangePub.Interval = 8000;
            this.timerChangePub.Tick += new System.EventHandler(this.System_timerChangePub_Tick);
            // 
            // timerRefreshClock
            // 
            this.timerRefreshClock.Interval = 1000;
            this.timerRefreshClock.Tick += new System.EventHandler(this.System_timerRefreshClock_Tick);
            // 
            // timerStrobe
            // 
            this.timerStrobe.Interval = 500;
            this.timerStrobe.Tick += new System.EventHandler(this.timerStrobe_Tick);
            // 
            // timer_WeeID
            // 
            this.timer_WeeID.Interval = 1000;
            this.timer_WeeID.Tick += new System.EventHandler(this.timer_WeeID_Tick);
            // 
            // backgroundWorkerAutoWeeID
            // 
            this.backgroundWorkerAutoWeeID.WorkerSupportsCancellation = true;
            this.backgroundWorkerAutoWeeID.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Thread_AutoWeeID_DoWork);
            this.backgroundWorkerAutoWeeID.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Thread_AutoWeeID_Completed);
            // 
            // backgroundWorkerDownload
            // 
            this.backgroundWorkerDownload.WorkerReportsProgress = true;
            this.backgroundWorkerDownload.WorkerSupportsCancellation = true;
            this.backgroundWorkerDownload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Thread_Download_DoWork);
            this.backgroundWorkerDownload.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.Thread_Download_ProgressChanged);
            this.backgroundWorkerDownload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Thread_Download_Completed);
            // 
            // backgroundWorkerErrReport
            // 
            this.backgroundWorkerErrReport.WorkerSupportsCancellation = true;
            // 
            // backgroundWorkerTEST
            // 
            this.backgroundWorkerTEST.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Thread_TEST_DoWork);
            this.backgroundWorkerTEST.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Thread_TEST_Completed);
            // 
            // backgroundWorkerTutorial
            // 
            this.backgroundWorkerTutorial.WorkerSupportsCancellation = true;
            this.backgroundWorkerTutorial.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Thread_Tutorial_DoWork);
            this.backgroundWorkerTutorial.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Thread_Tutorial_Completed);
            // 
            // backgroundWorkerCalibration
            // 
            this.backgroundWorkerCalibration.WorkerReportsProgress = true;
            // 
            // backgroundWorkerExportXLS
            // 
            this.backgroundWorkerExportXLS.WorkerSupportsCancellation = true;
            this.backgroundWorkerExportXLS.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Thread_ExportXLS_DoWork);
            this.backgroundWorkerExportXLS.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Thread_ExportXLS_Completed);
            // 
            // backgroundWorkerExportTXT
            // 
            this.backgroundWorkerExportTXT.WorkerSupportsCancellation = true;
            this.backgroundWorkerExportTXT.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Thread_ExportTXT_DoWork);
            this.backgroundWorkerExportTXT.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Thread_ExportTXT_Completed);
            // 
            // backgroundWorkerLogSave
            // 
            this.backgroundWorkerLogSave.WorkerSupportsCancellation = true;
            this.backgroundWorkerLogSave.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Thread_LogSave_DoWork);
            this.backgroundWorkerLogSave.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Thread_LogSave_Completed);
            // 
            // backgroundWorkerLogAdd
            // 
            this.backgroundWorkerLogAdd.WorkerSupportsCancellation = true;
            this.backgroundWorkerLogAdd.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Thread_LogAdd_DoWork);
            this.backgroundWorkerLogAdd.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Thread_LogAdd_Completed);
            // 
            // backgroundWorkerAll
            // 
            this.backgroundWorkerAll.WorkerSupportsCancellation = true;
            this.backgroundWorkerAll.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Thread_All_DoWork);
            this.backgroundWorkerAll.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Thread_All_Completed);
            // 
            // backgroundWorkerDownloadAfterCalibration
            // 
            this.backgroundWorkerDownloadAfterCalibration.WorkerReportsProgress = true;
            this.backgroundWorkerDownloadAfterCalibration.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Thread_DownloadAfterCalibration_DoWork);
            this.backgroundWorkerDownloadAfterCalibration.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.Thread_DownloadAfterCalibration_ProgressChanged);
            this.backgroundWorkerDownloadAfterCalibration.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Thread_DownloadAfterCalibration_Completed);
            // 
            // backgroundWorkerUpdateList
            // 
            // 
            // backgroundWorkerDownloadRaw
            // 
            this.backgroundWorkerDownloadRaw.WorkerReportsProgress = true;
            this.backgroundWorkerDownloadRaw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Thread_DownloadRaw_DoWork);
            this.backgroundWorkerDownloadRaw.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.Thread_DownloadRaw_ProgressChanged);
            this.backgroundWorkerDownloadRaw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Thread_DownloadRaw_Completed);
            // 
            // backgroundWorkerStopMission
            // 
            this.backgroundWorkerStopMission.WorkerReportsProgress = true;
            this.backgroundWorkerStopMission.WorkerSupportsCancellation = true;
            this.backgroundWorkerStopMission.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Thread_StopMission_DoWork);
            this.backgroundWorkerStopMission.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerStopMission_ProgressChanged);
            this.backgroundWorkerStopMission.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Thread_StopMission_Completed);
            // 
            // backgroundWorkerInitMission
            // 
            this.backgroundWorkerInitMission.WorkerReportsProgress = true;
            this.backgroundWorkerInitMission.WorkerSupportsCancellation = true;
            this.backgroundWorkerInitMission.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Thread_InitMission_DoWork);
            this.backgroundWorkerInitMission.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerInitMission_ProgressChanged);
            this.backgroundWorkerInitMission.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Thread_InitMission_Completed);
            // 
            // backgroundWorkerWeeTagSelect
            // 
            this.backgroundWorkerWeeTagSelect.WorkerReportsProgress = true;
            this.backgroundWorkerWeeTagSelect.WorkerSupportsCancellation = true;
            this.backgroundWorkerWeeTagSelect.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Thread_UpdateInfo_DoWork);
            this.backgroundWorkerWeeTagSelect.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerWeeTagSelect_ProgressChanged);
            this.backgroundWorkerWeeTagSelect.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Thread_UpdateInfo_Completed);
            // 
            // LorneTix
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(48)))));
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.panelBorder);
            this.Controls.Add(this.mainMenuStrip);
            this.Controls.Add(this.panelAutomaticMissionRequest);
            this.Controls.Add(this.panelCalibration);
            this.Controls.Add(this.buttonMission);
            this.Controls.Add(this.buttonStop);
            this.Controls.Add(this.buttonDownload);
            this.Controls.Add(this.panelControls);
            this.Controls.Add(this.panelMission);
            this.Controls.Add(this.panelStatus);
            this.Controls.Add(this.panelDownload);
            this.Controls.Add(this.panelInfoWeeTag);
            this.Controls.Add(this.panelTutorial);
            this.Controls.Add(this.panelProduct);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = global::WeeButton.Properties.Resources.Weetag;
            this.MainMenuStrip = this.mainMenuStrip;
            this.Name = "LorneTix";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WeeTag";
            this.Load += new System.EventHandler(this.Application_LorneTix_Load);
            this.Shown += new System.EventHandler(this.Application_LorneTix_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LorneTix_MouseDown);
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.panelBorder.ResumeLayout(false);
            this.panelBorder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelAutomaticMissionRequest.ResumeLayout(false);
            this.panelAutomaticMissionRequest.PerformLayout();
            this.panelCalibration.ResumeLayout(false);
            this.panelCalibration.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panelInfoWeeTag.ResumeLayout(false);
            this.panelInfoWeeTag.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRefresh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBattery)).EndInit();
            this.panelInfoWeetagSUB.ResumeLayout(false);
            this.panelInfoWeetagSUB.PerformLayout();
            this.panelControls.ResumeLayout(false);
            this.panelControls.PerformLayout();
            this.panelMission.ResumeLayout(false);
            this.panelMission.PerformLayout();
            this.panelPressureSR.ResumeLayout(false);
            this.panelPressureSR.PerformLayout();
            this.panelPopUp.ResumeLayout(false);
            this.panelPopUp.PerformLayout();
            this.panelWeeBird.ResumeLayout(false);
            this.panelWeeBird.PerformLayout();
            this.panelStatus.ResumeLayout(false);
            this.panelStatus.PerformLayout();
            this.panelDownload.ResumeLayout(false);
            this.panelDownload.PerformLayout();
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewWeetag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStrobing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRefreshWeeTagList)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelProduct.ResumeLayout(false);
            this.panelProduct.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPubImages)).EndInit();
            this.panelCalibData.ResumeLayout(false);
            this.panelCalibData.PerformLayout();
            this.panelTutorial.ResumeLayout(false);
            this.panelTutorial.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
