/*
 * Main window of a Windows Forms tool that sets up and reads 1-Wire logger devices, either one at
 * a time from a list box or as a group fitted in a sensor rod. The constructor builds the
 * controls, takes the device list from IButtonAdapter.Instance_, loads the database and reads an
 * options XML file that sets the temperature unit and culture on ProgramOptions.Instance_ before
 * the labels are refreshed. The Load handler then fills the banner list and the device and status
 * list boxes, hides every mission, rod and plot control, and starts the timers. The mission
 * handler has two paths chosen by RodDetected_. With a rod, it sorts AllDevices_ into device kinds
 * through the shared InSensorRod flags and counters and opens a mission panel only when exactly
 * one kind is found; without one, it sets missionButton and hands over to the list-box selection
 * handler.
 */
namespace WeeButton.User_Interface
{
    #region Library
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Management;
    using System.Net;
    using System.Net.NetworkInformation;
    using System.Resources;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Linq;

    using NPlot;
    using NPlot.Windows;

    using com.dalsemi.onewire.utils;
    using com.dalsemi.onewire.container;

    using WeeButton.Constants;
    using WeeButton.Device;
    using WeeButton.Properties;
    #endregion
    public partial class IButtonMain : Form
    {
        #region Constant values and Arrays
        #region Constantes
        /// <summary>
        /// Win32 message for a left-button press in the non-client area; sent with HT_CAPTION it
        /// makes Windows treat a press anywhere on the form as a press on the title bar, so the
        /// user can drag the window.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;
        #endregion
        #region Lists
        /// <summary>
        /// Banner images shown in pictureBoxPubImages, filled once in the Load handler. Each random
        /// pick uses ElementAt, so the list needs at least one image before a pick: with an empty
        /// list, Random.Next(0, 0) returns 0 and ElementAt(0) throws.
        /// </summary>
        List<Image> fondEcran = new List<Image>();
        #endregion
        #region private members
        private int imageIndex_ = 0;

        private int missionCounter_ = 0;

        private string ImageFolderName = "Images";

        private string publicityHyperLink = "http://www.dalsabex.com/shop/";

        /// <summary>
        /// Containers found on the adapter. The constructor replaces this list with the adapter's
        /// result, and the mission handler walks it to sort the rod's devices into kinds. The 10 is
        /// only an initial capacity, not a limit.
        /// </summary>
        private List<com.dalsemi.onewire.container.OneWireContainer> AllDevices_ = new List<com.dalsemi.onewire.container.OneWireContainer>(10);

        private List<double> TemperatureList_ = new List<double>(10);

        private BackgroundWorker BackgroundWorker_ = new BackgroundWorker();

        /// <summary>
        /// Chooses the mission handler's path: when true, every device in AllDevices_ is handled as
        /// one sensor rod; when false, the single-device selection path is used.
        /// </summary>
        private bool RodDetected_ = false;

        /// <summary>
        /// The mission handler sets this to true before it sorts rod devices and before it calls
        /// the list-box selection handler. Each flag assignment in the rod loop also tests it.
        /// </summary>
        private bool missionButton = false;

        private bool type21ListBoxDevicesSelected = false;
        private bool type22ListBoxDevicesSelected = false;
        private bool type23ListBoxDevicesSelected = false;
        private bool type41ListBoxDevicesSelected = false;

        private int typeSelectedCounter = 0;

        private List<com.dalsemi.onewire.container.OneWireContainer> TempAllDevices_ = new List<com.dalsemi.onewire.container.OneWireContainer>(10);

        /// <summary>
        /// One flag per device kind (21, 22, 23) found in the rod during the last mission click.
        /// They are reset at the start of each rod mission click, so results from an earlier rod
        /// cannot carry over.
        /// </summary>
        private bool detectorType21_InSensorRod = false;
        private bool detectorType22_InSensorRod = false;
        private bool detectorType23_InSensorRod = false;

        /// <summary>
        /// typeCounter_InSensorRod counts distinct kinds found, from 0 to 3, not devices.
        /// typeDetected_InsensorRod keeps the last kind seen, or 0 if none.
        /// </summary>
        private int typeCounter_InSensorRod = 0;
        private int typeDetected_InsensorRod = 0;

        private bool FoundInDatabase_ = false;

        private bool RealTimeView_ = false;

        private XElement dataBase_;

        private bool RodPasswordApproved = false;

        private string RodPasswordHardcode = "basque";

        /// <summary>
        /// Declared volatile, so each read on any thread sees the latest write to this flag rather
        /// than a cached value.
        /// </summary>
        public volatile bool RodflagFormClosed;

        #endregion

        #region Controls
        private IContainer components;
        private MenuStrip Calibration;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem languageToolStripMenuItem;
        private ToolStripMenuItem englisToolStripMenuItem;
        private ToolStripMenuItem françaisToolStripMenuItem;
        private ToolStripMenuItem espaToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem websiteToolStripMenuItem;
        private ToolStripMenuItem openRodLayout;
        private Label labelTitle;
        private Button buttonClose;
        private Button buttonMinimize;
        private PictureBox pictureBox1;
        private PictureBox pictureBoxPubImages;
        private System.Windows.Forms.Timer timerChangePub;
        private RadioButton buttonStop;
        private RadioButton buttonDownload;
        private RadioButton buttonMission;
        private ListBox listBoxDevices;
        private Button buttonRefresh;
        private Label deviceBoxLabel;
        private System.Windows.Forms.Timer timerRefresh;
        private Label label21HighAlarm;
        private Label label21LowAlarm;
        private Label label21Sec;
        private Label label21Min;
        private Label label21Hour;
        private Label label21DayOfWeek;
        private TextBox textBox21Sec;
        private TextBox textBox21HighAlarm;
        private TextBox textBox21Min;
        private TextBox textBox21LowAlarm;
        private TextBox textBox21Hour;
        private TextBox textBox21Day;
        private RadioButton radioButton21Week;
        private RadioButton radioButton21Day;
        private RadioButton radioButton21Hour;
        private RadioButton radioButton21Min;
        private RadioButton radioButton21Sec;
        private CheckBox checkBoxEnableAlarm;
        private Label lbl21EndDateHour;
        private Label lbl21EndMissionDate;
        private DateTimePicker dateTime21Time;
        private DateTimePicker dateTime21Date;
        private Label startsOn21;
        private Label label21SR;
        private TextBox textBox21SR;
        private CheckBox checkBox21RollOver;
        private CheckBox checkBox21SynchClock;
        private CheckBox checkBox22SUTA;
        private Label label22HighAlarm;
        private Label label22LowAlarm;
        private TextBox textBox22HighAlarm;
        private TextBox textBox22LowAlarm;
        private CheckBox checkBox22Alarm;
        private CheckBox checkBox22Samp;
        private Label lbl22EndDateHour;
        private Label lbl22EndMissionDate;
        private CheckBox cb22TempHighRes;
        private CheckBox cb22TempLowRes;
        private DateTimePicker dateTime22Date;
        private DateTimePicker dateTime22Time;
        private TextBox textBox22SR;
        private CheckBox checkBox22Rollover;
        private CheckBox checkBox22SynchClock;
        private CheckBox cb23HumidityLowRes;
        private CheckBox cb23HumidityHighRes;
        private CheckBox checkBox23EnableHighAlarmHumi;
        private CheckBox checkBox23EnableLowAlarmHumi;
        private TextBox textBox23HumiHighAlarm;
        private TextBox textBox23HumiLowAlarm;
        private CheckBox checkBox23HumiSamp;
        private CheckBox cb23TempLowRes;
        private CheckBox checkBox23suta;
        private CheckBox cb23TempHighRes;
        private TextBox textBox23TempHighAlarm;
        private TextBox textBox23TempLowAlarm;
        private CheckBox checkBox23TempSamp;
        private Label lbl23EndDateHour;
        private Label lbl23EndMissionDate;
        private DateTimePicker dateTime23Date;
        private DateTimePicker dateTime23Time;
        private Label label4;
        private TextBox textBox23SR;
        private CheckBox checkBox23RollOver;
        private CheckBox checkBox23SynchClock;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel labelMissionStatus;
        private ToolStripStatusLabel toolStripStatusMissioning;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Timer timerDateTimeUpdate;
        /// <summary>
        /// Here volatile applies only to the field reference, so a thread reading the field sees
        /// the latest assigned ListBox. It does not change how the ListBox itself may be used
        /// across threads.
        /// </summary>
        private volatile ListBox listBoxStopStatus;
        private Label lblStatus;
        private Button btn21DownloadTxt;
        private Button btn21DownloadXlsx;
        private RichTextBox richTextBoxDescriptionFree;
        private Panel panelIbuttonMission21;
        private Label startTime21;
        private Label second21;
        private Button buttonInitiateMission21;
        private Label AlarmOn21;
        private Label frequency;
        private Panel panelIbuttonMission22;
        private Button buttonInitiateMission22;
        private Label startTime22;
        private Label startsOn22;
        private Label second22;
        private Label sampleRate22;
        private Panel panelIbuttonMission23;
        private Button buttonInitiateMission23;
        private CheckBox checkBox23EnableLowAlarmTemp;
        private CheckBox checkBox23EnableHighAlarmTemp;
        private Label startTime23;
        private Label startsOn23;
        private Label second23;
        private Label sampleRate23;
        private Label missionChannelTemp22;
        private Label alarmConfig;
        private Label missionChannelHum23;
        private Label missionChannelTemp23;
        private Button btn22DownloadXlsx;
        private Button btn22DownloadTxt;
        private Button btn23DownloadXlsx;
        private Button btn23DownloadTxt;
        private Label statusLabel1;
        private Label statusLabel2;
        private Label selectedDeviceName;
        private Label selectedDeviceCode;
        private Panel panelRodiButtonList;
        private Button buttonArrow10;
        private Button buttonArrow9;
        private Button buttonArrow8;
        private Button buttonArrow7;
        private Button buttonArrow6;
        private Button buttonArrow5;
        private Button buttonArrow4;
        private Button buttonArrow3;
        private Button buttonArrow2;
        private Button buttonArrow1;
        private Label realTimeView;
        private Label label19;
        private Label topOfRod;
        private Label lblRodDeviceList;
        private ProgressBar pbRodiButton3;
        private ProgressBar pbRodiButton1;
        private Label lblRodiButton_1;
        private ProgressBar pbRodiButton2;
        private Label lblRodiButton_2;
        private Label lblRodiButton_3;
        private ProgressBar pbRodiButton4;
        private Label lblRodiButton_4;
        private Label lbiButtonSN7;
        private Label lblNo9;
        private Label lbiButtonSN6;
        private ProgressBar pbRodiButton5;
        private Label lbiButtonSN5;
        private Label lblNo10;
        private Label lbiButtonSN4;
        private Label lblRodiButton_5;
        private Label lbiButtonSN8;
        private Label lblNo5;
        private Label lbiButtonSN3;
        private ProgressBar pbRodiButton6;
        private Label lbiButtonSN9;
        private Label lblNo6;
        private Label lbiButtonSN2;
        private Label lblRodiButton_6;
        private Label lbiButtonSN10;
        private Label lblNo7;
        private Label lbiButtonSN1;
        private ProgressBar pbRodiButton8;
        private Label lblRodiButton_7;
        private Label lblNo8;
        private ProgressBar pbRodiButton7;
        private Label lblRodiButton_8;
        private Label lblNo2;
        private Label lblRodiButton_10;
        private ProgressBar pbRodiButton9;
        private Label lblNo1;
        private Label lblNo3;
        private ProgressBar pbRodiButton10;
        private Label lblRodiButton_9;
        private Label lblNo4;
        private PictureBox pictureBox2;
        private Button updateDatabaseButton;
        private TextBox dateTextBox;
        private TextBox iButtonsTextBox;
        private TextBox rodIdTextBox;
        private Label dateLabel;
        private Label rodIdLabel;
        private Label iButtonsLabel;
        private Label contactLabel;
        private Label adressLabel;
        private Label nameLabel;
        private TextBox contactTextBox;
        private TextBox adressTextBox;
        private TextBox nameTextBox;
        private BackgroundWorker backgroundWorker1;
        private StatusStrip statusStripRod;
        private ToolStripStatusLabel toolStripStatusLabelRod;
        private ToolStripProgressBar toolStripProgressBar1;
        private ToolStripStatusLabel toolStripStatusLabel;
        private MenuStrip menuStrip2;
        private ToolStripMenuItem realTimeMenuToolStripMenuItem;
        private ToolStripMenuItem activateToolStripMenuItem;
        private NPlot.Windows.PlotSurface2D Temperature21Plot;
        private NPlot.Windows.PlotSurface2D Temperature22Plot;
        private Panel panelRodNoInfo;
        private Button buttonDownloadRod;
        private Button closeGraph21;
        private ToolStripMenuItem openLayoutToolStripMenuItem;
        private ToolStripMenuItem closeRodLayout;
        private Button closeGraph22;
        private PictureBox pictureBox3;
        private Label progressLabel;
        private ProgressBar progressBar1;
        private RadioButton buttonRefreshRod;
        private ToolStripMenuItem storeToolStripMenuItem;
        private ToolStripMenuItem fAQToolStripMenuItem;
        private ToolStripMenuItem unitsToolStripMenuItem;
        private ToolStripMenuItem toolStripiButtonMenuCelsius;
        private ToolStripMenuItem toolStripiButtonMenuFahr;
        private ToolStripMenuItem usersManualToolStripMenuItem;
        private ToolStripMenuItem RodCalibrationToolStripMenu;
        private ToolStripMenuItem portugueseToolStripMenuItem;
        #endregion

        #region DllImport

        /// <summary>
        /// Lets the form send the caption-drag message in LorneTix_MouseDown.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]

        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        /// <summary>
        /// Releases mouse capture from the control under the cursor, so the WM_NCLBUTTONDOWN sent
        /// next can start the system's window-move loop.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]

        public static extern bool ReleaseCapture();

        #endregion
        #endregion
        /// <summary>
        /// Order matters: InitializeComponent must run first because every later line touches
        /// designer-created controls. The labels are refreshed only after the options file has set
        /// the culture.
        /// </summary>
        public IButtonMain()
        {
            InitializeComponent();

            InitialiseBackgroundWorker();
            // Replaces the empty preallocated list with the adapter's device list. The Load
            // handler calls GetIButtonList again on its own to fill the list box.
            AllDevices_ = IButtonAdapter.Instance_.GetIButtonList();

            FindDatabase();

            // Every rod progress bar gets the same 0..40 range; readings outside it show as a full
            // or an empty bar.
            pbRodiButton1.Maximum = pbRodiButton2.Maximum = pbRodiButton3.Maximum = pbRodiButton4.Maximum = pbRodiButton5.Maximum = 40;
            pbRodiButton6.Maximum = pbRodiButton7.Maximum = pbRodiButton8.Maximum = pbRodiButton9.Maximum = pbRodiButton10.Maximum = 40;
            // label19 starts as a red "OFF" text.
            label19.ForeColor = Color.Red;
            label19.Text = "OFF";


            #region Read XML File
            // Any failure here, such as a missing file or bad XML, is swallowed. ProgramOptions
            // then keeps the values it had before, or those applied up to the point of failure.
            // The DateTimePicker time formats are set only inside the WeeButtonOptions case, so
            // without that element the pickers keep their designer format.
            try
            {
                // The path is the ProgramFiles() helper's result plus a fixed subfolder and file
                // name. The using block disposes the reader even when an exception leaves the
                // loop.
                using (XmlReader reader = XmlReader.Create(ProgramFiles() + @"\DalsaBex\LorneTix\WeeButton_Program_Options.xml"))
                {
                    while (reader.Read())
                    {
                        // IsStartElement skips to the next content node and tests for a start tag;
                        // attributes are then read through the reader's indexer. Only elements
                        // named WeeButtonOptions are acted on, and if several appear, each one
                        // applies in turn, so the last one wins.
                        if (reader.IsStartElement())
                        {
                            switch (reader.Name)
                            {
                                case "WeeButtonOptions":

                                    // The indexer returns null for a missing attribute, so no
                                    // branch matches and the unit stays unchanged. Matches are
                                    // exact and case-sensitive, so "temp_celsius" is ignored.
                                    if (reader["TempUnits"] == "TEMP_CELSIUS")
                                    {
                                        ProgramOptions.Instance_.TempType_ = PhysicsConstants.TempType.TEMP_CELSIUS;
                                    }
                                    else if (reader["TempUnits"] == "TEMP_FAHRENHEIT")
                                    {
                                        ProgramOptions.Instance_.TempType_ = PhysicsConstants.TempType.TEMP_FAHRENHEIT;
                                    }
                                    else if (reader["TempUnits"] == "TEMP_KELVIN")
                                    {
                                        ProgramOptions.Instance_.TempType_ = PhysicsConstants.TempType.TEMP_KELVIN;
                                    }

                                    // The file stores full culture tags, but only the neutral
                                    // language ("en", "fr", "es", "pt") is applied. An unrecognised
                                    // value changes neither the culture nor the menu checks.
                                    if (reader["Language"] == "en-US")
                                    {
                                        ProgramOptions.Instance_.Culture_ = CultureInfo.CreateSpecificCulture("en");
                                        françaisToolStripMenuItem.Checked = false;
                                        englisToolStripMenuItem.Checked = true;
                                        espaToolStripMenuItem.Checked = false;

                                    }
                                    else if (reader["Language"] == "fr-FR")
                                    {
                                        ProgramOptions.Instance_.Culture_ = CultureInfo.CreateSpecificCulture("fr");
                                        françaisToolStripMenuItem.Checked = true;
                                        englisToolStripMenuItem.Checked = false;
                                        espaToolStripMenuItem.Checked = false;
                                    }
                                    else if (reader["Language"] == "es-ES")
                                    {
                                        ProgramOptions.Instance_.Culture_ = CultureInfo.CreateSpecificCulture("es");
                                        françaisToolStripMenuItem.Checked = false;
                                        englisToolStripMenuItem.Checked = false;
                                        espaToolStripMenuItem.Checked = true;

                                    }
                                    else if (reader["Language"] == "pt-BR")
                                    {
                                        // Of the four language branches, only this one sets
                                        // portugueseToolStripMenuItem; the other three leave its
                                        // check state as it was.
                                        ProgramOptions.Instance_.Culture_ = CultureInfo.CreateSpecificCulture("pt");
                                        françaisToolStripMenuItem.Checked = false;
                                        englisToolStripMenuItem.Checked = false;
                                        espaToolStripMenuItem.Checked = false;
                                        portugueseToolStripMenuItem.Checked = true;
                                    }
                                    // "H:mm:ss" is a 24-hour clock with no leading zero on the
                                    // hour: 9:05 in the morning shows as 9:05:00, and the same
                                    // time in the evening as 21:05:00.
                                    dateTime21Time.Format = DateTimePickerFormat.Custom;
                                    dateTime21Time.CustomFormat = "H:mm:ss";
                                    dateTime22Time.Format = DateTimePickerFormat.Custom;
                                    dateTime22Time.CustomFormat = "H:mm:ss";
                                    dateTime23Time.Format = DateTimePickerFormat.Custom;
                                    dateTime23Time.CustomFormat = "H:mm:ss";

                                    break;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            #endregion
            // After the options file, so the window opens in the saved language.
            RefreshLabel();
        }


        #region Application_LorneTix_MouseDown

        /// <summary>
        /// Lets the user drag the window by its body: a left press releases capture and then sends
        /// the caption-press message to this form's handle, and Windows runs the move from there.
        /// Other buttons do nothing.
        /// </summary>
        private void LorneTix_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();

                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }
        #endregion

        #region Application_Publicity_PictureBox_MouseClick
        private void Application_Publicity_PictureBox_MouseClick(object sender, EventArgs e)
        {
            try
            {
                // Hands the address to the shell, which opens it in the default handler. When no
                // handler exists the call throws, which the empty catch below absorbs.
                System.Diagnostics.Process.Start(publicityHyperLink);
            }
            catch
            {
                //DO NOT REMOVE THIS, because if no hyperlink the app crashes
            }
        }
        #endregion

        #region Application_Publicity_ChangePicture

        /// <summary>
        /// Change the banner image in the middle of the application
        /// </summary>
        private void Application_Publicity_ChangePicture()
        {
            // A new Random is created on each call. Next(0, Count) returns an index from 0 to
            // Count - 1, so with the 20 banners added in Load the index runs from 0 to 19.
            Random r = new Random();
            int i = r.Next(0, fondEcran.Count());

            pictureBoxPubImages.Image = fondEcran.ElementAt(i);
            // Refresh forces an immediate repaint, so the new banner appears at once instead of on
            // the next paint message.
            pictureBoxPubImages.Refresh();
        }
        #endregion
        #region Application_Control

        #region Mission

        /// <summary>
        /// Change the mission image
        /// </summary>
        private void Application_Controls_Mission_MouseEnter(object sender, EventArgs e)
        {
            // Each hover pair swaps one button between its selected and plain resource images. A
            // leave handler must restore the same button's plain image, or the highlight stays
            // after the cursor has left.
            buttonMission.BackgroundImage = Resources.Bouton_Mission_Selected;
        }

        /// <summary>
        /// Change the mission image
        /// </summary>
        private void Application_Controls_Mission_MouseLeave(object sender, EventArgs e)
        {
            buttonMission.BackgroundImage = Resources.Bouton_Mission;
        }
        #endregion

        #region Stop
        /// <summary>
        /// Change the stop image
        /// </summary>
        private void Application_Controls_Stop_MouseEnter(object sender, EventArgs e)
        {
            buttonStop.BackgroundImage = Resources.Bouton_Stop_Selected;
        }

        /// <summary>
        /// Change the stop image
        /// </summary>
        private void Application_Controls_Stop_MouseLeave(object sender, EventArgs e)
        {
            buttonStop.BackgroundImage = Resources.Bouton_Stop;
        }
        #endregion

        #region Download
        /// <summary>
        /// Change the download image
        /// </summary>
        private void Application_Controls_Download_MouseEnter(object sender, EventArgs e)
        {
            buttonDownload.BackgroundImage = Resources.Bouton_Download_Selected;
        }

        /// <summary>
        /// Change the download image
        /// </summary>
        private void Application_Controls_Download_MouseLeave(object sender, EventArgs e)
        {
            buttonDownload.BackgroundImage = Resources.Bouton_Download;
        }
        #endregion
        #endregion



        #region Application_Minimize_MouseClick
        /// <summary>
        /// Event that minimize the window
        /// </summary>
        private void Application_Minimize_MouseClick(object sender, MouseEventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }
        #endregion

        #region Application_Close_Click
        /// <summary>
        /// Event that close the application
        /// </summary>
        private void Application_Close_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region Application_IButtonMain_Load

        /// <summary>
        /// Runs after the constructor and before the form is first shown, so the layout is set up
        /// before the user sees anything.
        /// </summary>
        private void Application_IButtonMain_Load(object sender, EventArgs e)
        {

            // An exception while adding images is swallowed. The pick below then works on whatever
            // images were added; if none were added, ElementAt throws outside this try.
            try
            {
                using (WebClient client = new WebClient())
                {

                    fondEcran.Add(WeeButton.Properties.Resources.WeeButtonBanner_CompostManagement);
                    fondEcran.Add(WeeButton.Properties.Resources.WeeButtonBanner_FoodProcess);
                    fondEcran.Add(WeeButton.Properties.Resources.WeeButtonBanner_HarshEnvironments);
                    fondEcran.Add(WeeButton.Properties.Resources.WeeButtonBanner_iBee);
                    fondEcran.Add(WeeButton.Properties.Resources.WeeButtonBanner_iButton);
                    fondEcran.Add(WeeButton.Properties.Resources.WeeButtonBanner_iBWetLand);
                    fondEcran.Add(WeeButton.Properties.Resources.WeeButtonBanner_Implantable);
                    fondEcran.Add(WeeButton.Properties.Resources.WeeButtonBanner_LightWeight);
                    fondEcran.Add(WeeButton.Properties.Resources.WeeButtonBanner_MicroClimate);
                    fondEcran.Add(WeeButton.Properties.Resources.WeeButtonBanner_SensorRod);
                    fondEcran.Add(WeeButton.Properties.Resources.WeeButtonBanner_Submersible);
                    fondEcran.Add(WeeButton.Properties.Resources.WeeButtonBanner_TreeArchivalTag);
                    fondEcran.Add(WeeButton.Properties.Resources.WeeButtonBanner_UltraMiniature);
                    fondEcran.Add(WeeButton.Properties.Resources.WeeButtonBanner_WeBuildYouDiscover);
                    fondEcran.Add(WeeButton.Properties.Resources.WeeButtonBanner_WeeDive);
                    fondEcran.Add(WeeButton.Properties.Resources.WeeButtonBanner_WeeNode);
                    fondEcran.Add(WeeButton.Properties.Resources.WeeButtonBanner_WeePit);
                    fondEcran.Add(WeeButton.Properties.Resources.WeeButtonBanner_WeeTag);
                    fondEcran.Add(WeeButton.Properties.Resources.WeeButtonBanner_WeeTag_Family);
                    fondEcran.Add(WeeButton.Properties.Resources.WeeButtonBanner_WeeTagMemory);
                }
            }
            catch
            {
            }

            // ************ start ******* Pub Change *******  
            Random r = new Random();
            // Same pick as in the banner-change method: with 20 images the starting index is
            // random in 0..19.
            int i = r.Next(0, fondEcran.Count());
            pictureBoxPubImages.Image = fondEcran.ElementAt(i);
            imageIndex_ = 0;
            // ************ end *********** Pub Change *******                      

            listBoxDevices.Items.Clear();
            // The list box holds the container objects themselves and shows each one through its
            // ToString.
            listBoxDevices.Items.AddRange(IButtonAdapter.Instance_.GetIButtonList().ToArray());
            listBoxStopStatus.Items.Clear();
            // The stop-status list is cleared and refilled from GetIButtonStatus, in the same
            // order as the device list above.
            listBoxStopStatus.Items.AddRange(GetIButtonStatus().ToArray());

            // The window starts in the single-device layout: the device refresh button is shown,
            // the rod refresh button is hidden, and BringToFront draws the visible button above
            // any sibling it overlaps.
            buttonRefresh.Visible = true;
            buttonRefreshRod.Visible = false;
            buttonRefresh.BringToFront();
            // All three mission panels stay hidden until a mission is started. The mission handler
            // then shows at most one of them.
            panelIbuttonMission21.Visible = false;
            panelIbuttonMission22.Visible = false;
            panelIbuttonMission23.Visible = false;
            panelRodiButtonList.Visible = false;
            panelRodNoInfo.Visible = false;
            pictureBox3.Enabled = false;            
            pictureBox3.Visible = false;
            progressLabel.Visible = false;

            // Download buttons for both text and spreadsheet output, and the rod download button,
            // stay hidden at start.
            btn21DownloadXlsx.Visible = false;
            btn22DownloadXlsx.Visible = false;
            btn23DownloadXlsx.Visible = false;
            btn21DownloadTxt.Visible = false;
            btn22DownloadTxt.Visible = false;
            btn23DownloadTxt.Visible = false;
            buttonDownloadRod.Visible = false;

            progressBar1.Visible = false;
            // The ten rod slot arrows start hidden; the rod mission path hides them again each
            // time it runs.
            buttonArrow1.Visible = false;
            buttonArrow2.Visible = false;
            buttonArrow3.Visible = false;
            buttonArrow4.Visible = false;
            buttonArrow5.Visible = false;
            buttonArrow6.Visible = false;
            buttonArrow7.Visible = false;
            buttonArrow8.Visible = false;
            buttonArrow9.Visible = false;
            buttonArrow10.Visible = false;

            // Both temperature plots, their close buttons and the secondary menu strip stay hidden
            // until their features are opened.
            Temperature21Plot.Visible = false;
            Temperature22Plot.Visible = false;
            closeGraph21.Visible = false;
            closeGraph22.Visible = false;
            menuStrip2.Visible = false;

            // Windows Forms timers raise Tick on the UI thread, so none of these handlers runs
            // before Load returns and the hidden-control setup is complete.
            timerChangePub.Start();
            timerDateTimeUpdate.Start();
            timerRefresh.Start();

            statusLabel1.Visible = false;
            statusLabel2.Visible = false;
            // Clearing the selected-device labels leaves them blank until a device is chosen.
            selectedDeviceName.Text = "";
            selectedDeviceCode.Text = "";
            RodCalibrationToolStripMenu.Visible = false;           
        }
        #endregion

        #region missionToolStripMenuItem_Click
        /// <summary>
        /// Rod path: resets the rod flags and counters, hides the rod download button, arrows and
        /// status labels, and sorts every device in AllDevices_ into a kind. A panel opens only if
        /// exactly one kind is present. Non-rod path: sets missionButton and reuses the list-box
        /// selection handler.
        /// </summary>
        private void missionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (RodDetected_)
            {
                missionButton = true;
                // These resets must come before the loop. The flags are only ever set to true
                // inside it, so stale values from an earlier rod would otherwise count toward
                // typeCounter_InSensorRod.
                detectorType21_InSensorRod = false;
                detectorType22_InSensorRod = false;
                detectorType23_InSensorRod = false;
                typeDetected_InsensorRod = 0;
                typeCounter_InSensorRod = 0;

                buttonDownloadRod.Visible = false;

                buttonArrow1.Visible = false;
                buttonArrow2.Visible = false;
                buttonArrow3.Visible = false;
                buttonArrow4.Visible = false;
                buttonArrow5.Visible = false;
                buttonArrow6.Visible = false;
                buttonArrow7.Visible = false;
                buttonArrow8.Visible = false;
                buttonArrow9.Visible = false;
                buttonArrow10.Visible = false;
                statusLabel1.Visible = false;
                statusLabel2.Visible = false;

                // Devices are told apart by the full runtime type name of each container, so a
                // container of any other class lands in the default case.
                foreach (OneWireContainer owc in AllDevices_)
                {
                    switch (owc.GetType().ToString())
                    {
                        case "com.dalsemi.onewire.container.OneWireContainer21":
                            if (missionButton && RodDetected_)
                            {
                                detectorType21_InSensorRod = true;
                                typeDetected_InsensorRod = 21;
                            }
                            break;
                        case "com.dalsemi.onewire.container.OneWireContainer41":
                            if (owc.GetType().ToString() == "com.dalsemi.onewire.container.OneWireContainer41") // Ensure device is type 0x41.
                            {
                                OneWireContainer41 dev2341 = (OneWireContainer41)owc;
                                // For the 0x41 container class, DeviceConfigByte picks the kind:
                                // 0x40, 0x80 and 0x60 count as kind 22, 0x20 as kind 23, and any
                                // other value shows an error.
                                switch (dev2341.DeviceConfigByte)
                                {
                                    case 0x40:
                                    case 0x80:
                                    case 0x60:
                                        if (missionButton && RodDetected_)
                                        {
                                            detectorType22_InSensorRod = true;
                                            typeDetected_InsensorRod = 22;
                                        }
                                        break;
                                    case 0x20:
                                        if (missionButton && RodDetected_)
                                        {
                                            detectorType23_InSensorRod = true;
                                            typeDetected_InsensorRod = 23;
                                        }
                                        break;
                                    default:
                                        // Shows one message per unrecognised device without
                                        // stopping the loop, so a rod with three unknown devices
                                        // shows three messages before the kind check runs.
                                        MessageBox.Show("Unknown device(s) type(s)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        break;
                                }
                            }
                            break;
                        default:
                            // An unknown container class also shows one message per device and is
                            // left out of the kind count.
                            MessageBox.Show("Unknown device(s) type(s)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                }
                // Counts kinds, not devices. For example, eight devices all of kind 21 give a
                // counter of 1 with typeDetected_InsensorRod equal to 21, while a mix of configs
                // 0x40 and 0x20 sets both the 22 and 23 flags, gives a counter of 2, and ends in
                // the error branch.
                if (detectorType21_InSensorRod == true)
                    typeCounter_InSensorRod = typeCounter_InSensorRod + 1;
                if (detectorType22_InSensorRod == true)
                    typeCounter_InSensorRod = typeCounter_InSensorRod + 1;
                if (detectorType23_InSensorRod == true)
                    typeCounter_InSensorRod = typeCounter_InSensorRod + 1;

                // Exactly one kind must be present. An empty AllDevices_, a rod of only
                // unrecognised devices (counter 0), or a mixed rod all fall to the error message,
                // and the panels then keep whatever visibility they had before.
                if ((typeCounter_InSensorRod == 1) && ((typeDetected_InsensorRod == 21) || (typeDetected_InsensorRod == 22) || (typeDetected_InsensorRod == 23)))
                {
                    switch (typeDetected_InsensorRod)
                    {
                        // Kinds 21 and 22 each open their own mission panel and hide the other
                        // two.
                        case 21:
                            panelIbuttonMission21.Visible = true;
                            panelIbuttonMission22.Visible = false;
                            panelIbuttonMission23.Visible = false;
                            break;
                        case 22:
                            panelIbuttonMission21.Visible = false;
                            panelIbuttonMission22.Visible = true;
                            panelIbuttonMission23.Visible = false;
                            break;
                        case 23:
                            // Kind 23 cannot be missioned from the rod layout: after the message,
                            // the rod layout is closed by calling its menu handler directly with
                            // this event's sender and arguments.
                            MessageBox.Show("You cannot mission IButtons of type 23 using the SensorRod layout", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            closeLayoutToolStripMenuItem_Click(sender, e);
                            break;
                    }
                }
                else
                {
                    MessageBox.Show("Multiple or no device types found in your SensorRod", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // missionButton is set before the selection handler is called directly with this
                // event's sender and arguments. The status labels are hidden after that call
                // returns, so they end up hidden whatever the handler did to them.
                missionButton = true;
                listBoxDevices_SelectedIndexChanged(sender, e);
                statusLabel1.Visible = false;
                statusLabel2.Visible = false;
            }
        }
        #endregion        
    }
}
