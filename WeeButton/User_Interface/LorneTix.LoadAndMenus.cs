/*
 * Runs the main window's start-up, shutdown and menu actions, and binds the tag list to its grid.
 * On load it binds the grid, restores the temperature, pressure and language choices from the user
 * options XML file, and picks a random banner. On closing it writes those choices back to the same
 * file in the attribute format that load expects, then unhooks the receive handler and closes the
 * serial links. Each option setter stores its value in the ProgramOptions.Instance_ singleton and
 * keeps one menu item checked. Changing the language re-applies localized text to labels and menus
 * through keys formed as "WEETAG_" plus the control name. Grid updates coming from worker threads
 * are passed to the UI thread with Invoke.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Xml;
using System.Xml.Serialization;
using WeeButton.Constants;
using WeeButton.Device;
using WeeButton.Properties;
using WeeButton.Weetag;
using static WeeButton.Weetag.WeeTag;

namespace WeeButton.User_Interface
{
    public partial class LorneTix : Form
    {
		/// <summary>
		/// Order matters here: the grid is bound and labels get default text before the saved
		/// options are applied. If the options file is missing or malformed, the exception is
		/// caught and the options keep their current values.
		/// </summary>
		private void Application_LorneTix_Load(object sender, EventArgs e)
        {
			Application_DataGrid_Load();

			// The strobe timer is started only for the RF link type; other link types leave it
			// off.
			if (Communication.Type == TypeComm_SansFil.RF)
			{
				timerStrobe.Enabled = true;
			}

			Visible = true;

			Application_AllLabels_Refresh();

			// Load default user preference
			try
			{
				string path = Path.Combine(Service_ProgramPath_Get(), UserInfoFolder);
				string filename = "WeeFile_UserOption.xml";
				string Pathname = Path.Combine(path, filename);

				// The reader walks every node, but only a start element named WeeButtonOptions is
				// acted on. If several such elements appear, each is applied in turn and the last
				// one wins.
				using (var reader = XmlReader.Create(Pathname))
				{
					while (reader.Read())
					{
						if (reader.IsStartElement())
						{
							switch (reader.Name)
							{
								case "WeeButtonOptions":
									// The indexer returns null for a missing attribute, so no
									// branch matches and the unit stays as it was. The compared
									// strings are enum names, which is what
									// Application_UserOption_Save writes through ToString().
									if (reader["TempUnits"] == "TEMP_CELSIUS")
									{
										Application_Menu_Option_Temperature_Set(PhysicsConstants.TempType.TEMP_CELSIUS);
									}
									else if (reader["TempUnits"] == "TEMP_FAHRENHEIT")
									{
										Application_Menu_Option_Temperature_Set(PhysicsConstants.TempType.TEMP_FAHRENHEIT);
									}
									else if (reader["TempUnits"] == "TEMP_KELVIN")
									{
										Application_Menu_Option_Temperature_Set(PhysicsConstants.TempType.TEMP_KELVIN);
									}

									// Only these two pressure names are recognised here; any other
									// stored value leaves the pressure setting as it was.
									if (reader["PresUnits"] == "PRESS_PSI")
									{
										Application_Menu_Option_Pressure_Set(PhysicsConstants.PressType.PRESS_PSI);
									}
									else if (reader["PresUnits"] == "PRESS_KPA")
									{
										Application_Menu_Option_Pressure_Set(PhysicsConstants.PressType.PRESS_KPA);
									}


									// The file stores full culture names. They are mapped to the
									// neutral codes used by the Language menu, and only these
									// four are recognised.
									if (reader["Language"] == "en-US")
									{
										Application_Menu_Option_Langage_Set("en");
									}
									else if (reader["Language"] == "fr-FR")
									{
										Application_Menu_Option_Langage_Set("fr");
									}
									else if (reader["Language"] == "es-ES")
									{
										Application_Menu_Option_Langage_Set("es");
									}
									else if (reader["Language"] == "pt-BR")
									{
										Application_Menu_Option_Langage_Set("pt");
									}

									// Refreshes again so that text is current even when no
									// language value matched and the language setter never ran.
									Application_AllLabels_Refresh();

									break;
							}
						}
					}
				}
			}
			catch(Exception EX)
			{

			}

			// create a new folder
			string ImageFolder = Path.Combine(Service_ProgramPath_Get(), ImageFolderName);

			Export_Bin_PathCreate(ImageFolder);

			// Load Label files in desired Language
			Application_LoadImageList();

			try
			{
				using (var wc = new System.Net.WebClient())
				{
					// Adds 20 banner images to fondEcran for the rotating picture box; the random
					// pick below indexes into this list.
					fondEcran.Add(Resources.WeeButtonBanner_CompostManagement);
					fondEcran.Add(Resources.WeeButtonBanner_FoodProcess);
					fondEcran.Add(Resources.WeeButtonBanner_HarshEnvironments);
					fondEcran.Add(Resources.WeeButtonBanner_iBee);
					fondEcran.Add(Resources.WeeButtonBanner_iButton);
					fondEcran.Add(Resources.WeeButtonBanner_iBWetLand);
					fondEcran.Add(Resources.WeeButtonBanner_Implantable);
					fondEcran.Add(Resources.WeeButtonBanner_LightWeight);
					fondEcran.Add(Resources.WeeButtonBanner_MicroClimate);
					fondEcran.Add(Resources.WeeButtonBanner_SensorRod);
					fondEcran.Add(Resources.WeeButtonBanner_Submersible);
					fondEcran.Add(Resources.WeeButtonBanner_TreeArchivalTag);
					fondEcran.Add(Resources.WeeButtonBanner_UltraMiniature);
					fondEcran.Add(Resources.WeeButtonBanner_WeBuildYouDiscover);
					fondEcran.Add(Resources.WeeButtonBanner_WeeDive);
					fondEcran.Add(Resources.WeeButtonBanner_WeeNode);
					fondEcran.Add(Resources.WeeButtonBanner_WeePit);
					fondEcran.Add(Resources.WeeButtonBanner_WeeTag);
					fondEcran.Add(Resources.WeeButtonBanner_WeeTag_Family);
					fondEcran.Add(Resources.WeeButtonBanner_WeeTagMemory);



				}
			}
			catch
			{

			}

			var random = new Random();
			// Random.Next has an exclusive upper bound, so with the 20 banners added above the
			// index runs from 0 to 19.
			int index = random.Next(0, fondEcran.Count());

			pictureBoxPubImages.Image = fondEcran[index];

			// The rotation counter starts at 0 whatever banner was picked at random for the first
			// display.
			imageIndex_ = 0;

			timerChangePub.Start();


		}

		/// <summary>
		/// Runs after the window first appears. It starts the automatic ID thread, clears the
		/// feedback text, then loads the stored user information if its file exists or creates a
		/// new record otherwise.
		/// </summary>
		private void Application_LorneTix_Shown(object sender, EventArgs e)
        {
			Thread_AutoWeeID();

			labelWeeTag.Text = ProgramOptions.Instance_.WeeTagMainMan_.GetString("LORNETIX_SELECT_WEETAG", ProgramOptions.Instance_.Culture_);
			CmdFeedBack.Text = "";
			
			if (System_UserInfo_FileExist())
			{
				
				System_UserInfo_Load();
				
			}
			else
			{
				
				System_UserInfo_New();
				
			}
		}

		/// <summary>
		/// Writes the user options file the Load handler reads back: the units and the culture
		/// name of the language (en-US, fr-FR, es-ES or pt-BR). A failure leaves the old file.
		/// </summary>
		private void Application_UserOption_Save()
		{
			// Directory.CreateDirectory does nothing when the folder already exists, so this save
			// works on the first run as well as later ones. Exceptions thrown while saving are
			// caught here and do not reach the closing sequence.
			try
			{
				string path = Path.Combine(Service_ProgramPath_Get(), UserInfoFolder);
				Directory.CreateDirectory(path);
				using (XmlWriter writer = XmlWriter.Create(Path.Combine(path, "WeeFile_UserOption.xml")))
				{
					writer.WriteStartElement("WeeButtonOptions");
					// Enum ToString() yields names such as TEMP_CELSIUS, which are the exact
					// strings the Load handler compares against.
					writer.WriteAttributeString("TempUnits", ProgramOptions.Instance_.TempType_.ToString());
					writer.WriteAttributeString("PresUnits", ProgramOptions.Instance_.PressType_.ToString());
					// Culture_ is set from CreateSpecificCulture, so its ToString() gives a full
					// culture name such as fr-FR, which Load maps back to a menu code.
					writer.WriteAttributeString("Language", ProgramOptions.Instance_.Culture_.ToString());
					writer.WriteEndElement();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Options are saved before anything is torn down. base.OnFormClosing runs last so that
		/// FormClosing subscribers see the links already closed.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			flagFormClosed = true;

			Application_UserOption_Save();

			// A closed window no longer takes the link's packets: from a worker, its Invoke throws.
			Communication.OnReceive_UpdateInterface -= Communication_OnReceive_UpdateInterface;
			// The link is disposed only after the handler is detached, so packets arriving during
			// disposal no longer reach this window.
			Communication.Linker_dispose();

			System_Timer_Stop();

			cDebugWindow.Hide();

			// Because these steps share one try block, an exception in any step skips the steps
			// after it. The base call below still runs.
			try
			{
				Session_WeeID_Lock();

				ButtonAll_Lock();

				Application_Log_Close();

				System_AllThread_Close();

				// Only the port that matches the current link type is closed. The calibration bath
				// port is closed only when it was opened and is non-null.
				if (Communication.Type == TypeComm_SansFil.RF)
				{
					CC2511Dongle.Instance_.ClosePort();
				}

				if (Communication.Type == TypeComm_SansFil.RFID)
				{
					RFIDCable.Instance_.ClosePort();
				}

				if (CalibrationBath.Instance_.serialPort != null)
				{
					CalibrationBath.Instance_.ClosePort();
				}

			}
			catch
			{

			}

			base.OnFormClosing(e);

		}


        private void dataGridViewWeetag_DataSourceChanged(object sender, EventArgs e)
        {
            Application_DataGrid_DataSourceChanged();
        }

        /// <summary>
        /// Collects the WeeTagList entries for the selected rows, matching row index to list
        /// position, then marks every row whose IdInt cell equals one of those IDs. This relies on
        /// grid rows being in the same order as WeeTagList.
        /// </summary>
        private void Application_DataGrid_DataSourceChanged()
        {
            var selectedWeeTags = dataGridViewWeetag.Rows
                .Cast<DataGridViewRow>()
                .Where(row => row.Selected)
                .Select(row => WeeTagList[row.Index])
                .ToList();

            foreach (var weetag in selectedWeeTags)
            {
                foreach (DataGridViewRow row in dataGridViewWeetag.Rows)
                {
                    // Equals on the boxed cell value is true only when the cell holds the same
                    // type and value as weetag.ID.
                    if (row.Cells["IdInt"].Value.Equals(weetag.ID))
                    {
                        row.Selected = true;
                    }
                }
            }
        }


        private void Application_DataGrid_Load()
		{

			dataGridViewWeetag.DataSource = null;           // bypasses an issue about column auto-sizing after the re-binding of source
			dataGridViewWeetag.DataSource = WeeTagList;

			// Sorting is turned off so that row order stays equal to WeeTagList order, which the
			// row.Index lookups depend on.
			for (int i = 0; i < dataGridViewWeetag.ColumnCount; i++)
			{
				dataGridViewWeetag.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
			}

			//set for the all grid view
			dataGridViewWeetag.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing; //even padding
			dataGridViewWeetag.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;

			dataGridViewWeetag.RowHeadersWidth = 100;
			
			foreach (DataGridViewColumn column in dataGridViewWeetag.Columns)
			{
				column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
				column.Width = 101;
				column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			}

			// Selection colours are set to the normal background and black text so that selected
			// rows do not look highlighted.
			dataGridViewWeetag.DefaultCellStyle.SelectionBackColor = SystemColors.Control;

			dataGridViewWeetag.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
			
			//Not to forget to not remain selected
			dataGridViewWeetag.ClearSelection();

			Application_DataGrid_DataSourceChanged();
		}

		/// <summary>
		/// When called from a worker thread, it re-runs itself on the UI thread and returns. The
		/// Invoke call is synchronous, so the caller waits until the selection is made. The
		/// background worker must not already be busy, because RunWorkerAsync throws in that case.
		/// </summary>
		public void Application_DataGrid_DoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			//make it OnClick (Thread of controls...)
			if (this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(() => Application_DataGrid_DoubleClick(sender, e)));
				return;
			}

			// A double click on the column headers gives row -1: no tag is chosen.
			if (e.RowIndex < 0) return;

			ButtonAll_Lock();

			RightSide_Show();

			Session_WeeID_Lock();

			// The tag is identified by its IdString cell text, and System_ChooseCurrentWeeTag
			// receives that text before the worker starts.
			String WeeTag_SelectedID = Convert.ToString(dataGridViewWeetag.Rows[e.RowIndex].Cells["IdString"].Value);

			System_ChooseCurrentWeeTag(WeeTag_SelectedID);

			backgroundWorkerWeeTagSelect.RunWorkerAsync();
		}

		/// <summary>
		/// Builds "0x" plus eight upper-case hex digits, filled from the right by repeated %16 and
		/// /16, with unused slots left as '0'. For example, 419 gives 3, then 10 ('A'), then 1,
		/// which makes "0x000001A3". An id of 0 gives "0x00000000". A uint never has more than
		/// eight hex digits, so positions 2 to 9 always suffice.
		/// </summary>
		private string Application_DataGrid_IDtoString(uint id)
		{
			uint ID_temp = id;
			int j = 9;
			uint temp_hexa;
			char[] nombreHexaChar = new char[10] { '0', 'x', '0', '0', '0', '0', '0', '0', '0', '0' };



			while (ID_temp > 0 && j >= 2)
			{

				temp_hexa = ID_temp % 16;
				ID_temp = ID_temp / 16;

				switch (temp_hexa)
				{
					case 10:
						nombreHexaChar[j--] = 'A';
						break;

					case 11:
						nombreHexaChar[j--] = 'B';
						break;

					case 12:
						nombreHexaChar[j--] = 'C';
						break;

					case 13:
						nombreHexaChar[j--] = 'D';
						break;

					case 14:
						nombreHexaChar[j--] = 'E';
						break;

					case 15:
						nombreHexaChar[j--] = 'F';
						break;

					default:
						// Remainders 0 to 9 plus 48 give the ASCII characters '0' to '9'.
						nombreHexaChar[j--] = Convert.ToChar(temp_hexa + 48);
						break;
				}

			}

			return new string(nombreHexaChar);



		}

		/// <summary>
		/// Writes the tag's Status into every row whose IdString cell matches the tag's IdString.
		/// Rows that do not match are left untouched.
		/// </summary>
		private void Application_Data_Grid_Status_Update(WeeTag weetag)
		{
			//make it OnClick (Thread of controls...)
			if (this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(() => Application_Data_Grid_Status_Update(weetag)));
				return;
			}

			foreach (DataGridViewRow row in dataGridViewWeetag.Rows)
			{
				if (weetag.IdString == Convert.ToString(row.Cells["IdString"].Value))
				{
					row.Cells["Status"].Value = weetag.Status;
				}
			}
		}

		/// <summary>
		/// The status is stored on the tag first, so the grid shows the tag's own value. Clear
		/// below uses "-" as the empty marker.
		/// </summary>
		private void Application_Data_Grid_Status_Set(WeeTag weetag, String status)
		{
			weetag.Status = status;

			Application_Data_Grid_Status_Update(weetag);

		}
		private void Application_Data_Grid_Status_Clear(WeeTag weetag)
		{
			weetag.Status = "-";

			Application_Data_Grid_Status_Update(weetag);
		}

		/// <summary>
		/// The window title and three labels are set here by key, in addition to the name-based
		/// pass. Refresh then repaints at once.
		/// </summary>
		private void Application_AllLabels_Refresh()
		{

			Application_AllLabels_Text_Set(this, mainMenuStrip);

			Text = ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_MAIN_NAME", ProgramOptions.Instance_.Culture_);

			labelAccess.Text = ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_SELECT_WEETAG_IN_RANGE", ProgramOptions.Instance_.Culture_);

			labelExportData.Text = ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_EXPORT_DATA", ProgramOptions.Instance_.Culture_);

			labelMemo.Text = ProgramOptions.Instance_.WeeTagMainMan_.GetString("WEETAG_MEMO", ProgramOptions.Instance_.Culture_);

			//Attention à l'update des status après le refresh

			Refresh();



		}

		/// <summary>
		/// Matches exact types only, so subclasses of Label, CheckBox or RichTextBox are skipped.
		/// It descends only into Panel and GroupBox children. A null lookup result leaves a
		/// control's existing text in place.
		/// </summary>
		private void Application_AllLabels_Text_Set(Control c, MenuStrip m)
		{
			foreach (Control ctl in c.Controls)
			{
				if (ctl.GetType() == typeof(Label) ||
					ctl.GetType() == typeof(RichTextBox) ||
					ctl.GetType() == typeof(CheckBox))
				{
					String label = Service_LabelLanguageText_Get("WEETAG_" + ctl.Name, ProgramOptions.Instance_.Culture_);

					if (label != null)
					{
						ctl.Text = label;
					}
				}

				if (ctl.GetType() == typeof(Panel))
				{
					Application_AllLabels_Text_Set(ctl, m);
				}

				if (ctl.GetType() == typeof(GroupBox))
				{
					String label = Service_LabelLanguageText_Get("WEETAG_" + ctl.Name, ProgramOptions.Instance_.Culture_);
					if (label != null)
					{
						ctl.Text = label;
					}

					Application_AllLabels_Text_Set(ctl, m);
				}


			}

			List<ToolStripMenuItem> T = new List<ToolStripMenuItem>();

			// Each top-level menu item and whatever Service_ToolStripMenu_GetItems returns for it
			// are gathered into one list. Each entry then gets its text through the same "WEETAG_"
			// plus Name key rule.
			foreach (ToolStripMenuItem ctl in m.Items)
			{
				T.Add(ctl);
				T.AddRange(Service_ToolStripMenu_GetItems(ctl));
			}

			foreach (ToolStripMenuItem ctl in T)
			{
				String label = Service_LabelLanguageText_Get("WEETAG_" + ctl.Name, ProgramOptions.Instance_.Culture_);
				if (label != null)
				{
					ctl.Text = label;
				}

			}
			




		}
		private void Application_Calibration_LabelTimer_UpdateClock()
		{
			// The label's Refresh call repaints it immediately instead of waiting for the next
			// paint cycle.
			labelDateTImeNow.Text = Service_Date_GetToday() + " " + Service_Time_GetToday();

			labelDateTImeNow.Refresh();
		}


		private void Application_Menu_File_Quit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Stores the choice in the shared options and checks exactly the matching menu item. A
		/// value other than these three leaves all three unchecked.
		/// </summary>
		private void Application_Menu_Option_Temperature_Set(PhysicsConstants.TempType choice)
		{
			ProgramOptions.Instance_.TempType_ = choice;

			if (choice == PhysicsConstants.TempType.TEMP_CELSIUS)
			{
				celsiusToolStripMenuItem.Checked = true;
			}
			else
			{
				celsiusToolStripMenuItem.Checked = false;
			}

			if (choice == PhysicsConstants.TempType.TEMP_FAHRENHEIT)
			{
				fahrenheitToolStripMenuItem.Checked = true;
			}
			else
			{
				fahrenheitToolStripMenuItem.Checked = false;
			}

			if (choice == PhysicsConstants.TempType.TEMP_KELVIN)
			{
				kelvinToolStripMenuItem.Checked = true;
			}
			else
			{
				kelvinToolStripMenuItem.Checked = false;
			}


		}

		private void Application_Menu_Option_Temperature_Celsius_Select(object sender, EventArgs e)
		{
			Application_Menu_Option_Temperature_Set(PhysicsConstants.TempType.TEMP_CELSIUS);
		}

		private void Application_Menu_Option_Temperature_Farenheit_Select(object sender, EventArgs e)
		{
			Application_Menu_Option_Temperature_Set(PhysicsConstants.TempType.TEMP_FAHRENHEIT);
		}

		private void Application_Menu_Option_Temperature_Kelvin_Select(object sender, EventArgs e)
		{
			Application_Menu_Option_Temperature_Set(PhysicsConstants.TempType.TEMP_KELVIN);
		}

		/// <summary>
		/// Same pattern as temperature, across the seven pressure items. Only one item ends up
		/// checked, or none for an unlisted value.
		/// </summary>
		private void Application_Menu_Option_Pressure_Set(PhysicsConstants.PressType choice)
		{
			ProgramOptions.Instance_.PressType_ = choice;

			if (choice == PhysicsConstants.PressType.PRESS_BAR)
			{
				barToolStripMenuItem.Checked = true;
			}
			else
			{
				barToolStripMenuItem.Checked = false;
			}
			if (choice == PhysicsConstants.PressType.PRESS_FF)
			{
				feetFreshWaterToolStripMenuItem.Checked = true;
			}
			else
			{
				feetFreshWaterToolStripMenuItem.Checked = false;
			}
			if (choice == PhysicsConstants.PressType.PRESS_FS)
			{
				feetSaltWaterToolStripMenuItem.Checked = true;
			}
			else
			{
				feetSaltWaterToolStripMenuItem.Checked = false;
			}
			if (choice == PhysicsConstants.PressType.PRESS_KPA)
			{
				kPaToolStripMenuItem1.Checked = true;
			}
			else
			{
				kPaToolStripMenuItem1.Checked = false;
			}
			if (choice == PhysicsConstants.PressType.PRESS_MF)
			{
				metersFreshWaterToolStripMenuItem.Checked = true;
			}
			else
			{
				metersFreshWaterToolStripMenuItem.Checked = false;

			}
			if (choice == PhysicsConstants.PressType.PRESS_MS)
			{
				metersSaltWaterToolStripMenuItem.Checked = true;
			}
			else
			{
				metersSaltWaterToolStripMenuItem.Checked = false;
			}
			if (choice == PhysicsConstants.PressType.PRESS_PSI)
			{
				pSIToolStripMenuItem.Checked = true;
			}
			else
			{
				pSIToolStripMenuItem.Checked = false;
			}




		}
		private void Application_Menu_Option_Pressure_PSI_Select(object sender, EventArgs e)
		{
			Application_Menu_Option_Pressure_Set(PhysicsConstants.PressType.PRESS_PSI);
		}

		private void Application_Menu_Option_Pressure_KPA_Select(object sender, EventArgs e)
		{
			Application_Menu_Option_Pressure_Set(PhysicsConstants.PressType.PRESS_KPA);
		}

		private void Application_Menu_Option_Pressure_BAR_Select(object sender, EventArgs e)
		{
			Application_Menu_Option_Pressure_Set(PhysicsConstants.PressType.PRESS_BAR);

		}

		private void Application_Menu_Option_Pressure_MeterFresh_Select(object sender, EventArgs e)
		{
			Application_Menu_Option_Pressure_Set(PhysicsConstants.PressType.PRESS_MF);

		}

		private void Application_Menu_Option_Pressure_MeterSalt_Select(object sender, EventArgs e)
		{
			Application_Menu_Option_Pressure_Set(PhysicsConstants.PressType.PRESS_MS);

		}

		private void Application_Menu_Option_Pressure_FeetFresh_Select(object sender, EventArgs e)
		{
			Application_Menu_Option_Pressure_Set(PhysicsConstants.PressType.PRESS_FF);

		}

		private void Application_Menu_Option_Pressure_FeetSalt_Select(object sender, EventArgs e)
		{
			Application_Menu_Option_Pressure_Set(PhysicsConstants.PressType.PRESS_FS);
		}

		private void Application_Menu_Option_Langage_Set(String culture)
		{
			// CreateSpecificCulture turns a neutral code into a specific culture, for example "fr"
			// into fr-FR. That full name is what the save method writes and the Load handler maps
			// back.
			ProgramOptions.Instance_.Culture_ = System.Globalization.CultureInfo.CreateSpecificCulture(culture);

			if (culture == "fr")
			{
				frenchToolStripMenuItem.Checked = true;
			}
			else
			{
				frenchToolStripMenuItem.Checked = false;
			}
			if (culture == "en")
			{
				englishToolStripMenuItem.Checked = true;
			}
			else
			{
				englishToolStripMenuItem.Checked = false;
			}
			if (culture == "es")
			{
				spanishToolStripMenuItem.Checked = true;
			}
			else
			{
				spanishToolStripMenuItem.Checked = false;
			}
			if (culture == "pt")
			{
				portugueseToolStripMenuItem.Checked = true;
			}
			else
			{
				portugueseToolStripMenuItem.Checked = false;
			}

			// Re-applies every localized text in the newly chosen culture.
			Application_AllLabels_Refresh();
		}
		private void Application_Menu_Option_Langage_English_Select(object sender, EventArgs e)
		{
			Application_Menu_Option_Langage_Set("en");
		}
		private void Application_Menu_Option_Langage_Francais_Select(object sender, EventArgs e)
		{
			Application_Menu_Option_Langage_Set("fr");
		}
		private void Application_Menu_Option_Langage_Espanol_Select(object sender, EventArgs e)
		{
			Application_Menu_Option_Langage_Set("es");
		}
		private void Application_Menu_Option_Langage_portuguese_Select(object sender, EventArgs e)
		{
			Application_Menu_Option_Langage_Set("pt");
		}
		private void Application_Menu_Option_MyInformation_Click(object sender, EventArgs e)
		{
			// A closed form is disposed and cannot be shown again, so a new instance replaces it.
			if (UserInfo.IsDisposed)
			{
				UserInfo = new UserInfo(this);
			}
			UserInfo.ShowProcess();
		}
		private void Application_Menu_Help_TechnicalSupport_Click(object sender, EventArgs e)
		{
			// Same disposal check as the user information window.
			if (TechnicalSupport.IsDisposed) { TechnicalSupport = new WindowEmailInfo(this); }
			TechnicalSupport.ShowProcess();
		}


		/// <summary>
		/// First opens the document through the shell's default handler. If that fails, it tries
		/// the copy under Resources, resolved against the working directory, and finally shows a
		/// localized error message.
		/// </summary>
		private void Application_Menu_Help_ProductListing_Click(object sender, EventArgs e)
		{


			try
			{
				System.Diagnostics.Process.Start("http://www.vendor.example/Product_Listing.pdf");
			}
			catch
			{
				try
				{
					// Disposing the Process object releases only the handle; the started program
					// keeps running.
					using (Process p = new Process())
					{
						p.StartInfo.UseShellExecute = false;
						p.StartInfo.FileName = "Resources\\Product_Listing.pdf";
						p.StartInfo.CreateNoWindow = true;
						p.Start();
					}
				}
				catch
				{
					MessageBox.Show(ProgramOptions.Instance_.WeeTagMainMan_.GetString("ERROR_DOC_NOT_FOUND", ProgramOptions.Instance_.Culture_));
				}
			}


		}

		private void Application_Menu_Help_About_Click(object sender, EventArgs e)
		{
			HelpAbout about = new HelpAbout();
			// ShowDialog blocks this window until the About box closes.
			about.ShowDialog();
		}

		private void Application_Menu_Help_WebSite_Click(object sender, EventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start("http://www.vendor.example/");
			}
			catch
			{
				MessageBox.Show(ProgramOptions.Instance_.WeeTagMainMan_.GetString("ERROR_CONNECT_TO_WEB", ProgramOptions.Instance_.Culture_));
			}
		}

		/// <summary>
		/// Unlike the other document handlers, one Process object serves both attempts. The
		/// fallback changes its settings before the second Start.
		/// </summary>
		private void Application_Menu_Help_ThermalTimeConstant_Click(object sender, EventArgs e)
		{

			using (Process process = new Process())
			{
				try
				{
					process.StartInfo.UseShellExecute = true;
					process.StartInfo.FileName = "http://vendor.example/uploads/Temperature_Time_Constant_iButton.pdf";
					process.Start();
				}
				catch
				{
					try
					{
						process.StartInfo.UseShellExecute = false;
						process.StartInfo.FileName = "Resources\\Thermal_Time_Constant_iButton_Weetag.pdf";
						process.StartInfo.CreateNoWindow = true;
						process.Start();
					}
					catch
					{
						MessageBox.Show(ProgramOptions.Instance_.WeeTagMainMan_.GetString("ERROR_DOC_NOT_FOUND", ProgramOptions.Instance_.Culture_));
					}
				}
			}
		}
		private void Application_Menu_Help_UserManual_Click(object sender, EventArgs e)
		{
			

			try
			{
				System.Diagnostics.Process.Start("http://www.vendor.example/WeetagUserManual.pdf");
			}
			catch
			{
				try
				{
					using (Process p = new Process())
					{
						p.StartInfo.UseShellExecute = false;
						p.StartInfo.FileName = "Resources\\WeetagUserManual.pdf";
						p.StartInfo.CreateNoWindow = true;
						p.Start();
					}
				}
				catch
				{
					MessageBox.Show(ProgramOptions.Instance_.WeeTagMainMan_.GetString("ERROR_DOC_NOT_FOUND", ProgramOptions.Instance_.Culture_));
				}
			}


		}
		/// <summary>
		/// After one correct entry, PasswordApproved stays true and later clicks open the window
		/// without asking. An empty entry, which includes a cancelled prompt, does nothing.
		/// </summary>
		private void Application_Menu_Help_DebugWindow_Click(object sender, EventArgs e)
		{

			if (!PasswordApproved)
			{

				String strInformed = Microsoft.VisualBasic.Interaction.InputBox("Enter Password please", "Reserved function");

				if (strInformed != "")
				{
					if (strInformed == PasswordHardcode)
					{
						PasswordApproved = true;

						// When the debug window is not the active form, a new session marker is
						// logged before it is shown.
						if (!cDebugWindow.Active)
						{
							cDebugWindow.logWindowNewSessionTatoo();
						}

						cDebugWindow.Show();
					}
					else
					{
						MessageBox.Show("The Password is wrong", "Connection", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
			else
			{
				if (!cDebugWindow.Active)
				{
					cDebugWindow.logWindowNewSessionTatoo();
				}

				cDebugWindow.Show();
			}

		}


		/// <summary>
		/// Opens the document through the shell, with a localized message if that fails.
		/// </summary>
		private void Application_Menu_Help_User_Manual(object sender, EventArgs e)
		{
			//pdf link
			try
			{
				System.Diagnostics.Process.Start("http://vendor.example/uploads/WeetagRFRFID_UserManual.pdf");
			}
			catch
			{
				MessageBox.Show(ProgramOptions.Instance_.WeeTagMainMan_.GetString("ERROR_CONNECT_TO_WEB", ProgramOptions.Instance_.Culture_));
			}
		}
		private void fAQToolStripMenuItem_Click(object sender, EventArgs e)
		{
			//faq link
			try
			{
				System.Diagnostics.Process.Start("http://vendor.example/faq/");
			}
			catch
			{
				MessageBox.Show(ProgramOptions.Instance_.WeeTagMainMan_.GetString("ERROR_CONNECT_TO_WEB", ProgramOptions.Instance_.Culture_));
			}
		}

		private void storeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			//store link
			try
			{
				System.Diagnostics.Process.Start("http://vendor.example/shop/");
			}
			catch
			{
				MessageBox.Show(ProgramOptions.Instance_.WeeTagMainMan_.GetString("ERROR_CONNECT_TO_WEB", ProgramOptions.Instance_.Culture_));
			}
		}

		/// <summary>
		/// Acts as a toggle across four panels. Passing a hidden panel shows it and hides the
		/// others. Passing an already visible panel, or a different one, hides it. A null argument
		/// changes nothing.
		/// </summary>
		private void Application_Controls_Panel_Select(Panel p = null)
        {
            if (!(p is null))
            {
                if (p == panelMission && !panelMission.Visible)
                {
                    if (p == panelMission && panelMission.Visible)
                    {
                        panelMission.Visible = false;
                    }
                    else
                    {
                        panelMission.Visible = true;
                        panelMission.BringToFront();
                        panelAutomaticMissionRequest.Visible = false;
                        button_Automatic_Mission_Stop.Visible = false;
                        // Tag-specific sub-panels are shown only when a tag is currently chosen.
                        if (currentWeetag != null) Show_Pannel_Corresponding_To_WeeTagType(currentWeetag);
                    }
                }
                else
                {
                    panelMission.Visible = false;
                }


                if (p == panelStatus && !panelStatus.Visible)
                {
                    if (p == panelStatus && panelStatus.Visible)
                    {
                        panelStatus.Visible = false;
                    }
                    else
                    {
                        panelStatus.Visible = true;
                        labelMissionStatus.Text = "";
                        labelMissionStatus2.Text = "";
                    }
                }
                else
                {
                    panelStatus.Visible = false;
                    labelMissionStatus.Text = "";
                    labelMissionStatus2.Text = "";
                }


                if (p == panelDownload && !panelDownload.Visible)
                {
                    if (p == panelDownload && panelDownload.Visible)
                    {
                        panelDownload.Visible = true;
                    }
                    else
                    {
                        panelDownload.Visible = true;
                    }
                }
                else
                {
                    panelDownload.Visible = false;
                }

                if (p == panelCalibration && !panelCalibration.Visible)
                {

                    panelCalibration.Visible = true;
                    panelCalibration.BringToFront();

                    // The calibration panel takes the place of the info and controls panels. Any
                    // other call to this method restores them.
                    panelInfoWeeTag.Visible = false;
                    panelControls.Visible = false;

                }
                else
                {

                    panelCalibration.Visible = false;
                    panelInfoWeeTag.Visible = true;
                    panelControls.Visible = true;

                }
            }
        }


        /// <summary>
        /// Sets sub-panel visibility by the tag's WeeType. Type 0 shows the pressure rate and
        /// pop-up panels, types 1 and 2 show neither, types 3 to 5 show pressure rate only, type 6
        /// shows both, and type 7 shows only the WeeBird panel. Other types get only the reset
        /// below.
        /// </summary>
        private void Show_Pannel_Corresponding_To_WeeTagType(WeeTag weetag)
        {
            //make it OnClick (Thread of controls...)
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => Show_Pannel_Corresponding_To_WeeTagType(weetag)));
                return;
            }
            // Shown again for the types after a type 7, which hides them.
            comboBoxPSRratio.Visible = labelPressureSampleRate.Visible = labelpresSampleRatio.Visible = labelPresSRCalc.Visible = true;

            if (weetag.Calibration.Configuration.WeeType == 0u)
			{

				panelPressureSR.Visible = true;
				panelPressureSR.BringToFront();

				panelPopUp.Visible = true;
				panelPopUp.BringToFront();

				panelWeeBird.Visible=false;

				comboBoxThreshold.SelectedIndex = 0;
				// The pressure ratio combo is reset only for types 0, 1 and 2. For other types its
				// selection is kept.
				comboBoxPSRratio.SelectedIndex = 0;
                
            }

            if ((weetag.Calibration.Configuration.WeeType == 1u) || 
                (weetag.Calibration.Configuration.WeeType == 2u))
			{
				panelPressureSR.Visible = false;
				panelPopUp.Visible=false;
				panelWeeBird.Visible=false;

				comboBoxThreshold.SelectedIndex = 0;
				comboBoxPSRratio.SelectedIndex = 0;
			}
            if ((weetag.Calibration.Configuration.WeeType == 3u) ||
                (weetag.Calibration.Configuration.WeeType == 4u) ||
                (weetag.Calibration.Configuration.WeeType == 5u))
            {
                panelPressureSR.Visible = true;
                labelPressureSampleRate.Visible = true;
                labelpresSampleRatio.Visible = true;
                labelpresSampleRatio.BringToFront();
                labelPresSRCalc.Visible = true;
                panelPressureSR.BringToFront();
                panelPopUp.Visible = false;
                panelWeeBird.Visible = false;

                comboBoxThreshold.SelectedIndex = 0;
            }
            if (weetag.Calibration.Configuration.WeeType == 6u)
            {

				panelPressureSR.Visible = true;
                panelPopUp.Visible = true;
                panelWeeBird.Visible = false;

                panelPressureSR.BringToFront();
                panelPopUp.BringToFront();

                comboBoxThreshold.SelectedIndex = 0;
            }

            if (weetag.Calibration.Configuration.WeeType == 7u)
			{
				panelPopUp.Visible = false;
				panelPopUp.BringToFront();

				panelWeeBird.Visible=true;
				panelWeeBird.BringToFront();

                panelPressureSR.Visible = false;

                comboBoxPSRratio.Visible = false;
                labelPressureSampleRate.Visible = false;
                labelpresSampleRatio.Visible = false;
                labelPresSRCalc.Visible = false;

                comboBoxThreshold.SelectedIndex = 0;
            }


        }

        private void Application_Controls_Mission_MouseEnter(object sender, EventArgs e)
        {
			// Only the mouse-enter image swap is done here.
			buttonMission.BackgroundImage = Resources.Bouton_Mission_Selected;

		}
	


	}

}
