/*
 * Main window for a tag-programming tool, built with Windows Forms. The constructor formats the
 * calibration date pickers, registers for USB device notifications, publishes the form through
 * Utilities.UserInterface.LorneTix and starts the communication link. It then subscribes to
 * Communication.OnReceive_UpdateInterface, whose handler moves each packet text onto the UI thread
 * and keeps the last seven in lstEtatComm. The form has no border, so user32 calls let a mouse
 * press drag the window, and a composited window style reduces flicker. The known WeeTag objects
 * sit in a BindingList that can be searched by ID, and many flags are volatile so threads other
 * than the UI thread see their latest values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using WeeButton.Device;
using WeeButton.Weetag;
using WeeButton.Utilities;
using System.Linq;
using System.Reflection;

namespace WeeButton.User_Interface
{
    public partial class LorneTix : Form
    {
        #region CLASS CONSTANTES  /*STRING_TAGS*/
        /// <summary>
        /// The trailing spaces give every mission prefix a width of 21 characters and every rate or
        /// count prefix a width of 26, so values appended after them start in the same column when
        /// the lines are shown in a fixed-width font.
        /// </summary>
        private const string STR_MISSION_PROGRAMMED = "Mission Programmed : ";
        private const string STR_MISSION_STARTED = "Mission Started :    ";
        private const string STR_MISSION_STOPPED = "Mission Stopped :    ";
        private const string STR_TEMPERATURE_SAMPLE_RATE = "Temperature sample rate : ";
        private const string STR_PRESSURE_SAMPLE_RATE = "Pressure sample rate :    ";
        private const string STR_MEASURE_COUNT = "Measure count :           ";
        #endregion

        #region CONST POUR ERASING DE LA BARRE DE MENU
        /// <summary>
        /// These are standard Win32 values. Sending WM_NCLBUTTONDOWN (0xA1) with hit-test
        /// HT_CAPTION (2) tells Windows the left button went down on a title bar, which starts its
        /// normal window-move loop.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;
        /// <summary>
        /// P/Invoke into user32; SendMessage is synchronous and returns only after the window
        /// procedure has handled the message.
        /// </summary>
        [DllImportAttribute("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        /// <summary>
        /// Releases the mouse capture that the pressed control holds, so Windows can take the mouse
        /// for the move loop that SendMessage starts.
        /// </summary>
        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();
        #endregion

        #region CLASS VARIABLES
        // main class variables
        private DebugWindow cDebugWindow = new DebugWindow();
        /// <summary>
        /// These helper windows are created with the form, and the constructor disposes three of
        /// them before the form is shown.
        /// </summary>
        private WindowEmailInfo TechnicalSupport = new WindowEmailInfo();
        private WelcomeAndUserInfo wUserInfo = new WelcomeAndUserInfo();
        private UserInfo UserInfo = new UserInfo();
        private DataTable dataTable = new DataTable();
        /// <summary>
        /// Volatile so that reads and writes from any thread see the latest value, without locking;
        /// it adds no atomicity to read-modify-write sequences.
        /// </summary>
        private volatile bool flag_Busy = false;
        /// <summary>
        /// Volatile reference read by Session_GetCurrentWeeTagID; while it is null, that method
        /// throws when it reads IdString.
        /// </summary>
        private volatile WeeTag currentWeetag;
        /// <summary>
        /// BindingList raises ListChanged events, so controls bound to these lists refresh when
        /// items are added or removed.
        /// </summary>
        private BindingList<WeeTag> selectedWeetags = new BindingList<WeeTag>();
        /// <summary>
        /// Backing store for the WeeTagList property, which both exposes it and allows it to be
        /// replaced.
        /// </summary>
        private BindingList<WeeTag> weetagList_ = new BindingList<WeeTag>();
        private string PasswordHardcode = "wt";
        private bool PasswordApproved = false;

        /// <summary>
        /// Public and volatile so that code outside the form, on any thread, can read whether the
        /// form has been closed.
        /// </summary>
        public volatile bool flagFormClosed = false;

        //Variables de images
        List<Image> fondEcran = new List<Image>();
        private int imageIndex_ = 0;

        // main interface interaction variables
        public volatile bool flag_Strobe = false;
        private volatile bool flag_ProgramInit = false;
        private volatile bool flag_WeeID = true;
        private volatile bool flag_WeeID_Force_Check = false;
        private bool flag_pittag = false;
        private string ImageFolderName = "Images";
        private bool flag_Select = false;
        private bool flag_Mission = false;
        public bool flag_Mission_Automatic = false;
        public bool flag_Calibration_Automatic = false;
        private volatile bool flag_StopMission = false;
        private volatile bool flag_ALL = false;
        private volatile bool flag_TEST = false;
        public int pageInput = 1;

        // publicity
        private string publicityHyperLink = "http://www.tagvendor.example/shop/";

        // User information 
        public string UserName = string.Empty;
        public string UserOrganization = string.Empty;
        public string UserEmail = string.Empty;
        private string UserInfoFolder = "UserInfo";
        private string UserInfoFileName = "WeeFile_UserInfo.bin";

        // Download management
        private volatile bool flag_DownloadRaw = false;
        private volatile bool flag_PAGE = false;
        private byte PAGE_actualPart = 0;
        /// <summary>
        /// Allocated once with the form at a fixed 512 bytes; PAGE_actualPart is a byte, so it can
        /// count only from 0 to 255.
        /// </summary>
        private byte[] PAGE_buffer = new byte[512];
        // Memo management
        private byte[] Memo = new byte[128];
        // mission management
        public MissionParameters Mission_Parameters = new MissionParameters();
        private string labelStatusValue = String.Empty;
        /// <summary>
        /// Declared as ushort, so the download count it holds cannot exceed 65535.
        /// </summary>
        private ushort nMeasureDWNLD = 0;
        //D measure management
        private List<UInt16> D_measures = new List<ushort>();

        // Tutorial
        private volatile bool flag_Tutorial = false;
        /// <summary>
        /// Volatile int; a single read or write is atomic, but an increment such as step_Tutorial++
        /// is not.
        /// </summary>
        private volatile int step_Tutorial = 0;

        // export
        private List<string> ScreenDataWeeTagSelect = new List<string>();

        // download folder management
        private string download_folderName = "WeeTags_Downloaded";

        // log management
        public string LogFolderName = "Log";
        public string LogSummaryFileName = "WeeButtonLogSummary.txt";
        public string LogDetailFileName = "WeeButtonLogDetail.txt";
        public string LogCommunicationFileName = "WeeButtonLogCommunication.txt";
        /// <summary>
        /// 2097152 is 2 × 1024 × 1024 bytes, which is 2 MiB.
        /// </summary>
        private int Log_SizeLimit = 2097152; // bytes (Max2MB)
        private volatile bool flag_UserInfoSave = false;
        private int Log_Reference;

        // calibration
        private bool flag_Calibration = false;
        /// <summary>
        /// Field initialisers run before the constructor body, so Communication.BaseWeeIDTime is
        /// read before Communication.Type is set. The stamp starts that many seconds in the past:
        /// with a value of 5 and a form created at 10:00:10, it holds 10:00:05.
        /// </summary>
        private DateTime _TimeStamp = DateTime.Now.AddSeconds((-Communication.BaseWeeIDTime));

        // Automatic management
        private bool flag_autoMissionning = false;
        private bool flag_autoCalibrate = false;

        // informations calibration
        private string calibData = "Name\tMean\tDelta\tSDev\tMax\tMin\n";

        // resources
        private ComponentResourceManager resources = new ComponentResourceManager(typeof(LorneTix));
        #endregion

        #region CONTROLS
        /// <summary>
        /// Designer-managed container; components added to it, such as the timers, are disposed
        /// when the container is disposed.
        /// </summary>
        private IContainer components;
        private MenuStrip mainMenuStrip;
        private ToolStripMenuItem toolStripMenuItemOptions;
        private ToolStripMenuItem temperatureUnitsToolStripMenuItem;
        private ToolStripMenuItem celsiusToolStripMenuItem;
        private ToolStripMenuItem fahrenheitToolStripMenuItem;
        private ToolStripMenuItem kelvinToolStripMenuItem;
        private ToolStripMenuItem pressureUnitsToolStripMenuItem;
        private ToolStripMenuItem pSIToolStripMenuItem;
        private ToolStripMenuItem kPaToolStripMenuItem1;
        private ToolStripMenuItem barToolStripMenuItem;
        private ToolStripMenuItem metersFreshWaterToolStripMenuItem;
        private ToolStripMenuItem metersSaltWaterToolStripMenuItem;
        private ToolStripMenuItem feetFreshWaterToolStripMenuItem;
        private ToolStripMenuItem feetSaltWaterToolStripMenuItem;
        private ToolStripMenuItem languageToolStripMenuItem;
        private ToolStripMenuItem englishToolStripMenuItem;
        private ToolStripMenuItem frenchToolStripMenuItem;
        private ToolStripMenuItem spanishToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItemHelp;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem websiteToolStripMenuItem;
        private System.Windows.Forms.Timer timerChangePub;
        private Panel panelMission;
        private Panel panelDownload;
        private Panel panelStatus;
        private Label labelMemoMax;
        private Label labelMemo;
        private RichTextBox richTextBoxMemo;
        private Label labelpresSampleRatio;
        private Label labelPresSRCalc;
        private Label labelPressureSampleRate;
        private ComboBox comboBoxPSRratio;
        private Label labelTsrSec;
        private Label labelTsrMin;
        private Label labelTsrHour;
        private Label labelTemperatureSampleRate;
        private ComboBox comboBoxTSRminutes;
        private ComboBox comboBoxTSRseconds;
        private ComboBox comboBoxTSRhours;
        private Label labelWeeTagEndDate;
        private Label labelWeetagEstimatedEndDate;
        private DateTimePicker dateTimePickerClock;
        private DateTimePicker dateTimePickerCalendar;
        private Label labelStartDateTime;
        private Button buttonInitiateMission;
        private System.Windows.Forms.Timer timerRefreshClock;
        private Label labelStartTimeMain;
        private RadioButton buttonDownload;
        private RadioButton buttonStop;
        private RadioButton buttonMission;
        private PictureBox pictureBoxRefresh;
        private Panel panelMain;
        private Label labelWeeTag;
        private Label labelBattery;
        private Label labelInitDate;
        private Label labelTSRMain;
        private Label labelMissionStatusMain;
        private Label labelPSRMain;
        private Button buttonXls;
        private Button buttonTxt;
        private Label labelTSRMainValue;
        private Label labelStartTimeValue;
        private Label labelInitDateValue;
        private Label labelPSRMainValue;
        private Label labelMissionRunningMainValue;
        private Label labelMemoMain;
        private Panel panelCalibration;
        private DateTimePicker dateTimePickerTimeP5;
        private DateTimePicker dateTimePickerDateP5;
        private Label labelPref9;
        private Label labelPref8;
        private Label labelPref7;
        private Label labelPref6;
        private Label labelPref5;
        private Label labelPref4;
        private DateTimePicker dateTimePickerTimeP9;
        private DateTimePicker dateTimePickerTimeP8;
        private DateTimePicker dateTimePickerTimeP7;
        private DateTimePicker dateTimePickerTimeP6;
        private DateTimePicker dateTimePickerDateP7;
        private DateTimePicker dateTimePickerDateP4;
        private DateTimePicker dateTimePickerTimeP4;
        private DateTimePicker dateTimePickerDateP6;
        private DateTimePicker dateTimePickerDateP8;
        private DateTimePicker dateTimePickerDateP9;
        private TextBox textBoxP9;
        private TextBox textBoxP4;
        private TextBox textBoxP6;
        private TextBox textBoxP5;
        private TextBox textBoxP7;
        private TextBox textBoxP8;
        private Label labelFixT3T4;
        private Label labelFixT1T2;
        private Label labelFixP7P8P9;
        private Label labelFixP4P5P6;
        private Label labelFixP1P2P3;
        private Button buttonCalibrate;
        private RichTextBox richTextBoxMemoMain;
        private BackgroundWorker backgroundWorkerAutoWeeID;
        public BackgroundWorker backgroundWorkerDownload;
        private BackgroundWorker backgroundWorkerErrReport;
        private BackgroundWorker backgroundWorkerTEST;
        private BackgroundWorker backgroundWorkerTutorial;
        public BackgroundWorker backgroundWorkerCalibration;
        private BackgroundWorker backgroundWorkerExportXLS;
        private BackgroundWorker backgroundWorkerExportTXT;
        private BackgroundWorker backgroundWorkerLogSave;
        private BackgroundWorker backgroundWorkerLogAdd;
        private BackgroundWorker backgroundWorkerAll;
        private Panel panelInfoWeeTag;
        private ListBox listBoxData;
        private ToolStripMenuItem userInformationToolStripMenuItem;
        private ToolStripMenuItem technicalSupportToolStripMenuItem;
        private ToolStripMenuItem sendTechnicalSupportRequestToolStripMenuItem;
        private ToolStripMenuItem debugWindowToolStripMenuItem1;
        private TextBox CmdFeedBack;
        private Label labelTempRef1;
        private TextBox textBoxT1;
        private TextBox textBoxT3;
        private TextBox textBoxT2;
        private DateTimePicker dateTimePickerDateT1;
        private DateTimePicker dateTimePickerDateT3;
        private DateTimePicker dateTimePickerDateT2;
        private DateTimePicker dateTimePickerTimeT3;
        private DateTimePicker dateTimePickerTimeT2;
        private Label labelTempRef2;
        private Label labelTempRef3;
        private Button buttonCloseCalibration;
        private Label labelDateTImeNow;
        private Panel panelInfoWeetagSUB;
        private Label labelMissionStatus2;
        private Label labelMissionStatus;
        private Label labelExportData;
        private Panel panelProduct;
        private Panel panelTutorial;
        private Button buttonPrevious;
        private Button buttonTutorialNext;
        private PictureBox pictureBoxPubImages;
        private Button buttonFinish;
        private Label labelAccess;
        private RichTextBox textBoxTutorial;
        private PictureBox pictureBox1;
        private Button buttonClose;
        private Label labelTitle;
        private Label labelStartTimeValueUTC;
        private Label labelBoxDownloadNote;
        private Label labelTempRef4;
        private DateTimePicker dateTimePickerTimeT4;
        private DateTimePicker dateTimePickerDateT4;
        private TextBox textBoxT4;
        private TextBox textBoxBattRef;
        private Label labelBref1;
        public CheckBox checkBoxPressureCalibration;
        public BackgroundWorker backgroundWorkerDownloadAfterCalibration;
        private Panel panel1;
        private Panel panelControls;
        private BackgroundWorker backgroundWorkerUpdateList;
        private BackgroundWorker backgroundWorkerDownloadRaw;
        private System.Windows.Forms.Timer timerStrobe;
        private TextBox CmdFeedBack2;
        private PictureBox pictureBoxStrobing;
        private DataGridView dataGridViewWeetag;
        private PictureBox pbRefreshWeeTagList;
        private TextBox txtCalibration_PitTagID;
        private Label lblCalibration_PitTagID;
        public BackgroundWorker backgroundWorkerStopMission;
        public BackgroundWorker backgroundWorkerInitMission;
        public BackgroundWorker backgroundWorkerWeeTagSelect;
        private ListBox lstEtatComm;
        private Label lblFirmwareVersion;
        private Label lblFirmwareVersionValue;
        private Label lblBatteryLevelCOUNT;
        private PictureBox pictureBoxBattery;
        private Label labelWeeButtonVersionValue;
        private Label labelWeeButtonVersion;
        private Button buttonMinimize;
        private Panel panelBorder;
        private System.Windows.Forms.Timer timer_WeeID;
        private Button buttonUploadParameters;
        private Label labelFixP4;
        private Label labelFixP5;
        private Label labelFixP9;
        private Label labelFixP6;
        private Label labelFixP7;
        private Label labelFixP8;
        private Label labelFixP2;
        private Label labelFixP3;
        private Label labelFixP1;
        private Label labelFixT2;
        private Label labelFixT3;
        private Label labelFixT4;
        private Label labelFixT1;
        public CheckBox cb_SerialNoOnly;
        private ToolStripMenuItem usersManualToolStripMenuItem;
        private ToolStripMenuItem fAQToolStripMenuItem;
        private ToolStripMenuItem storeToolStripMenuItem;
        private Label labelPopUpDateTime;
        private DateTimePicker dateTimePickerClockPopUp;
        private DateTimePicker dateTimePickerCalendarPopUp;
        private Panel panelPopUp;
        private Panel panelPressureSR;
        private Panel panelWeeBird;
        private ComboBox comboBoxThreshold;
        private Label label1;
        private Label labelThreshold;
        private Button buttonSaveParameters;
        private DateTimePicker dateTimePickerMissionDateQA;
        private DateTimePicker dateTimePickerMissionHeureQA;
        private Label label_CalibDateHeureMissionQA;
        private TextBox textBoxBattShutdown;
        private Label label2;
        private TextBox textBoxTempShutDown;
        private Label label3;
        private Panel panelAutomaticMissionRequest;
        private Label labelAutomaticMissionEnable;
        private Button button_Automatic_Mission_Stop;
        private DateTimePicker dateTimePickerTimeT1;
        private GroupBox groupBox3;
        private GroupBox groupBox2;
        private DateTimePicker dateTimePickerTimeP2;
        private DateTimePicker dateTimePickerDateP2;
        private TextBox textBoxP2;
        private TextBox textBoxP3;
        private Label labelPref3;
        private TextBox textBoxP1;
        private Label labelPref2;
        private DateTimePicker dateTimePickerDateP1;
        private DateTimePicker dateTimePickerTimeP3;
        private DateTimePicker dateTimePickerTimeP1;
        private Label labelPref1;
        private DateTimePicker dateTimePickerDateP3;
        private GroupBox groupBox1;
        private Panel panelCalibData;
        private RichTextBox richTextBoxCalibData;
        private GroupBox groupBox4;
        private TextBox textBoxMissionQA_PSR;
        private TextBox textBoxMissionQA_TSR;
        private Label label_CalibPSR_MissionQA;
        private Label label_CalibTSR_MissionQA;
        private Button buttonStopAutoCalibrate;
        private ToolStripMenuItem portugueseToolStripMenuItem;
        #endregion

        #region CONSTRUCTOR
        /// <summary>
        /// Builds the form for the given wireless communication type. It then sets up the link,
        /// logging and panels, and finally starts timer_WeeID to scan periodically for tags.
        /// </summary>
        public LorneTix(WeeButton.Weetag.TypeComm_SansFil comm)
        {

            // Must run first, because every later line uses controls that InitializeComponent
            // creates.
            InitializeComponent();


            // standardize date picker
            this.dateTimePickerDateT1.Format = DateTimePickerFormat.Custom;
            // A fixed custom format shows day, month and year in that order whatever the system
            // culture is, so every calibration date picker reads the same way.
            this.dateTimePickerDateT1.CustomFormat = "dd/MM/yyyy";

            this.dateTimePickerDateT2.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerDateT2.CustomFormat = "dd/MM/yyyy";

            this.dateTimePickerDateT3.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerDateT3.CustomFormat = "dd/MM/yyyy";

            this.dateTimePickerDateT4.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerDateT4.CustomFormat = "dd/MM/yyyy";

            // The pressure reference pickers P1 to P9 get the same day/month/year format as the
            // temperature pickers T1 to T4 above.
            this.dateTimePickerDateP1.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerDateP1.CustomFormat = "dd/MM/yyyy";

            this.dateTimePickerDateP2.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerDateP2.CustomFormat = "dd/MM/yyyy";

            this.dateTimePickerDateP3.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerDateP3.CustomFormat = "dd/MM/yyyy";

            this.dateTimePickerDateP4.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerDateP4.CustomFormat = "dd/MM/yyyy";

            this.dateTimePickerDateP5.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerDateP5.CustomFormat = "dd/MM/yyyy";

            this.dateTimePickerDateP6.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerDateP6.CustomFormat = "dd/MM/yyyy";

            this.dateTimePickerDateP7.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerDateP7.CustomFormat = "dd/MM/yyyy";

            this.dateTimePickerDateP8.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerDateP8.CustomFormat = "dd/MM/yyyy";

            this.dateTimePickerDateP9.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerDateP9.CustomFormat = "dd/MM/yyyy";


            // registration of the USB notification
            UsbNotification.RegisterUsbDeviceNotification(this.Handle);

            // link the main interface class to utilities
            Utilities.UserInterface.LorneTix = this;

            // Set the communication type            
            Communication.Type = comm;

            // Init USB Communication
            if (!Communication.Linker_init())
            {
                // When link initialisation fails, the form is closed and the constructor returns
                // early. The receive subscription, the version label, the input-format setup, the
                // debug window wiring, the panel setup and the timer_WeeID start are then all
                // skipped.
                this.Close();
                return;
            }

            // instantiate delegate from communication class
            Communication.OnReceive_UpdateInterface += new ReceiveInfoEventHandler(Communication_OnReceive_UpdateInterface);

            // set label to activate debug window
            this.labelWeeButtonVersionValue.Text = "V12 R068 : " + Communication.Type.ToString();

            // Scenario Input Control
            Application_Mission_InputFormat_Set();

            // code to remove the windows form3 frame if needed
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;

            // init debug window if not created by console
            if (!this.cDebugWindow.Active)
            {
                // A new debug session is started, and the back-reference to this form is set, only
                // when the debug window is not already active.
                this.cDebugWindow.logWindowNewSessionTatoo();
                this.cDebugWindow.cLorneTix = this;
            }
            // Communication and Utilities.UserInterface receive the same debug window instance,
            // whether or not it was already active.
            Communication.cDebugWindow = this.cDebugWindow; // Instancie
            WeeButton.Utilities.UserInterface.DebugWindow = this.cDebugWindow; // register debug window

            // init windows
            TechnicalSupport.Dispose();
            // wUserInfo and UserInfo are disposed along with TechnicalSupport right after
            // construction; the fields still hold the disposed instances.
            wUserInfo.Dispose();
            UserInfo.Dispose();

            // show welcom window - auto missionning - pub
            this.panelTutorial.Visible = false;
            // At start-up only the product panel is visible; the tutorial panel and the
            // automatic-mission request panel stay hidden.
            this.panelAutomaticMissionRequest.Visible = false;
            this.panelProduct.Visible = true;

            // hide right side
            this.RightSide_Hide();

            // start scan to detect weetag periodically
            this.timer_WeeID.Start();

        }
        #endregion

        #region COMMUNICATION LINK FROM THERM COMMUNICATION CLASS
        /// <summary>
        /// Handles each packet text raised by Communication.OnReceive_UpdateInterface. The event
        /// can arrive on a thread other than the UI thread, which must not touch the controls
        /// directly.
        /// </summary>
        private void Communication_OnReceive_UpdateInterface(string txtPacket)
        {
            // InvokeRequired is true when the caller is not on the thread that created the form's
            // handle.
            if (this.InvokeRequired)
            {
                // Invoke runs the same method again on the UI thread and blocks the raising thread
                // until it finishes. The return below then stops this first call from updating the
                // list a second time.
                this.Invoke(new System.Windows.Forms.MethodInvoker(delegate()
                {
                    Communication_OnReceive_UpdateInterface(txtPacket);
                }));
                return;
            }

            // Keeps a rolling window of seven packets by removing the oldest entry before adding
            // when the count is exactly 7. For example, with packets 1 to 7 shown, packet 8
            // removes 1 and the list shows 2 to 8.
            if (lstEtatComm.Items.Count == 7)
                lstEtatComm.Items.RemoveAt(0);

            lstEtatComm.Items.Add(txtPacket);
        }
        #endregion

        #region Methods to allow sliding the Form with the mouse over the MenuStrip
        /// <summary>
        /// Mouse-down handler that lets the borderless form be dragged by pressing on the control
        /// it is attached to; only the left button starts a drag.
        /// </summary>
        private void LorneTix_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The capture is released before sending, because otherwise the pressed control
                // would keep the mouse and the system move loop could not take it.
                LorneTix.ReleaseCapture();
                // Windows treats the press as a click on the caption and moves the window with the
                // mouse until the button is released.
                LorneTix.SendMessage(this.Handle, LorneTix.WM_NCLBUTTONDOWN, LorneTix.HT_CAPTION, 0);
            }
        }
        #endregion

        #region Property to prevent flickering effect with form
        /// <summary>
        /// Called by Windows Forms when the window handle is created, so the style takes effect
        /// from the first paint.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The OR keeps the base extended styles. WS_EX_COMPOSITED makes Windows paint the
                // window and all its children bottom to top with double buffering, which hides
                // flicker from overlapping redraws.
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED 
                return cp;
            }
        }
        #endregion

        /// <summary>
        /// Setting it replaces only the reference; controls already bound to the previous list stay
        /// bound to that instance and do not see the new one.
        /// </summary>
        public BindingList<WeeTag> WeeTagList
        {
            get
            {
                return this.weetagList_;
            }

            set
            {
                this.weetagList_ = value;
            }
        }

        /// <summary>
        /// Linear scan that returns false at the first entry whose ID equals id, and true when none
        /// matches, including when the list is empty. With IDs {12, 40}, id 40 returns false at i =
        /// 1 and id 7 returns true. The loop bound reads the count through
        /// Utilities.UserInterface.LorneTix, which the constructor points at this form.
        /// </summary>
        public bool WeeTagList_VerifyExistance_isNewWeeTag(UInt32 id)
        {
            for (int i = 0; i < Utilities.UserInterface.LorneTix.WeeTagList.Count; i++)
            {
                if (this.WeeTagList[i].ID == id)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Return ID of the given weetag
        /// </summary>
        private string Session_GetWeeTagID(WeeTag weetag)
        {
            // Reads IdString directly, so a null weetag throws a NullReferenceException.
            return weetag.IdString;
        }

        /// <summary>
        /// Return ID of the current weetag
        /// </summary>
        private string Session_GetCurrentWeeTagID()
        {
            // Reads the volatile currentWeetag once and passes that reference on, so a change made
            // by another thread during the call does not split the read.
            return Session_GetWeeTagID(currentWeetag);
        }

    }
}
