/*
 * Dialog that collects seven lines of mission text plus a start time, sample rate and roll-over
 * choice, then programs a connected 1-Wire iButton datalogger with them. On load it fills the
 * sample-rate list and starts a one-second timer that keeps the PC date and time labels current.
 * Clicking the start button asks General.GetiButtonInformation for the attached device and
 * dispatches on its type to one of three initialisation routines. Each routine takes the default
 * adapter exclusively, picks the last matching device container, resets it, sets its clock, works
 * out a start delay in minutes, writes the text into user memory and starts the mission. Each
 * routine releases the adapter in a finally block and reports success as a bool, so the dialog can
 * stay open for another mission.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Verdict.Dataloggers.iButtons;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GarneTec
{
	/// <summary>
	/// Designer-generated form whose controls are exposed through internal virtual properties; the
	/// timer and the start button are wired to their handlers inside those property setters rather
	/// than in InitializeComponent.
	/// </summary>
	[DesignerGenerated()]
	public class NewMissionForm : System.Windows.Forms.Form
	{

		/// <summary>
		/// Container that InitializeComponent passes to the Timer constructor, so disposing it in
		/// Dispose also disposes the timer.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox _TextBox1;

		private System.Windows.Forms.TextBox _TextBox2;

		private System.Windows.Forms.TextBox _TextBox3;

		private System.Windows.Forms.TextBox _TextBox4;

		private System.Windows.Forms.TextBox _TextBox5;

		private System.Windows.Forms.TextBox _TextBox6;

		private System.Windows.Forms.TextBox _TextBox7;

		private System.Windows.Forms.GroupBox _GroupBox1;

		private System.Windows.Forms.GroupBox _GroupBox2;

		private System.Windows.Forms.Label _Label4;

		private System.Windows.Forms.Label _lblCurrentTime;

		private System.Windows.Forms.Label _lblCurrentDate;
		private System.Windows.Forms.Label _Label1;

		private System.Windows.Forms.Label _lblTotalDays;

		private System.Windows.Forms.Label _Label6;

		private System.Windows.Forms.CheckBox _chkEnableRollOver;

		private System.Windows.Forms.Label _Label5;

		private System.Windows.Forms.ComboBox _cmbSampleRate;

		private System.Windows.Forms.DateTimePicker _DateTimePicker1;

		private System.Windows.Forms.Timer _tmr;

		private System.Windows.Forms.Button _btnCancel;
		private System.Windows.Forms.Button _btnOk;
		/// <summary>
		/// Load is hooked before InitializeComponent runs; the Tick and Click handlers are attached
		/// later, when InitializeComponent assigns tmr and btnOk through their property setters.
		/// </summary>
		public NewMissionForm() : base()
		{
			Load += NewMissionForm_Load;
			InitializeComponent();
		}
		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// The base Dispose runs in finally so the form is torn down even if disposing the
			// component container throws.
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		//Required by the Windows Form Designer

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewMissionForm));
			this.TextBox1 = new System.Windows.Forms.TextBox();
			this.TextBox2 = new System.Windows.Forms.TextBox();
			this.TextBox3 = new System.Windows.Forms.TextBox();
			this.TextBox4 = new System.Windows.Forms.TextBox();
			this.TextBox5 = new System.Windows.Forms.TextBox();
			this.TextBox6 = new System.Windows.Forms.TextBox();
			this.TextBox7 = new System.Windows.Forms.TextBox();
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.GroupBox2 = new System.Windows.Forms.GroupBox();
			this.lblTotalDays = new System.Windows.Forms.Label();
			this.Label6 = new System.Windows.Forms.Label();
			this.chkEnableRollOver = new System.Windows.Forms.CheckBox();
			this.Label5 = new System.Windows.Forms.Label();
			this.cmbSampleRate = new System.Windows.Forms.ComboBox();
			this.DateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.Label4 = new System.Windows.Forms.Label();
			this.lblCurrentTime = new System.Windows.Forms.Label();
			this.lblCurrentDate = new System.Windows.Forms.Label();
			this.Label1 = new System.Windows.Forms.Label();
			this.tmr = new System.Windows.Forms.Timer(this.components);
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.GroupBox1.SuspendLayout();
			this.GroupBox2.SuspendLayout();
			this.SuspendLayout();
			//
			//TextBox1
			//
			this.TextBox1.Location = new System.Drawing.Point(17, 19);
			this.TextBox1.MaxLength = 32;
			this.TextBox1.Name = "TextBox1";
			this.TextBox1.Size = new System.Drawing.Size(299, 20);
			this.TextBox1.TabIndex = 0;
			//
			//TextBox2
			//
			this.TextBox2.Location = new System.Drawing.Point(17, 45);
			this.TextBox2.MaxLength = 32;
			this.TextBox2.Name = "TextBox2";
			this.TextBox2.Size = new System.Drawing.Size(299, 20);
			this.TextBox2.TabIndex = 1;
			//
			//TextBox3
			//
			this.TextBox3.Location = new System.Drawing.Point(17, 71);
			this.TextBox3.MaxLength = 32;
			this.TextBox3.Name = "TextBox3";
			this.TextBox3.Size = new System.Drawing.Size(299, 20);
			this.TextBox3.TabIndex = 2;
			//
			//TextBox4
			//
			this.TextBox4.Location = new System.Drawing.Point(17, 97);
			this.TextBox4.MaxLength = 32;
			this.TextBox4.Name = "TextBox4";
			this.TextBox4.Size = new System.Drawing.Size(299, 20);
			this.TextBox4.TabIndex = 3;
			//
			//TextBox5
			//
			this.TextBox5.Location = new System.Drawing.Point(17, 123);
			this.TextBox5.MaxLength = 32;
			this.TextBox5.Name = "TextBox5";
			this.TextBox5.Size = new System.Drawing.Size(299, 20);
			this.TextBox5.TabIndex = 4;
			//
			//TextBox6
			//
			this.TextBox6.Location = new System.Drawing.Point(17, 149);
			this.TextBox6.MaxLength = 32;
			this.TextBox6.Name = "TextBox6";
			this.TextBox6.Size = new System.Drawing.Size(299, 20);
			this.TextBox6.TabIndex = 5;
			//
			//TextBox7
			//
			this.TextBox7.Location = new System.Drawing.Point(17, 175);
			this.TextBox7.MaxLength = 32;
			this.TextBox7.Name = "TextBox7";
			this.TextBox7.Size = new System.Drawing.Size(299, 20);
			this.TextBox7.TabIndex = 6;
			//
			//GroupBox1
			//
			this.GroupBox1.Controls.Add(this.TextBox1);
			this.GroupBox1.Controls.Add(this.TextBox7);
			this.GroupBox1.Controls.Add(this.TextBox6);
			this.GroupBox1.Controls.Add(this.TextBox2);
			this.GroupBox1.Controls.Add(this.TextBox5);
			this.GroupBox1.Controls.Add(this.TextBox3);
			this.GroupBox1.Controls.Add(this.TextBox4);
			this.GroupBox1.Location = new System.Drawing.Point(12, 12);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(339, 211);
			this.GroupBox1.TabIndex = 3;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "Mission information";
			//
			//GroupBox2
			//
			this.GroupBox2.Controls.Add(this.lblTotalDays);
			this.GroupBox2.Controls.Add(this.Label6);
			this.GroupBox2.Controls.Add(this.chkEnableRollOver);
			this.GroupBox2.Controls.Add(this.Label5);
			this.GroupBox2.Controls.Add(this.cmbSampleRate);
			this.GroupBox2.Controls.Add(this.DateTimePicker1);
			this.GroupBox2.Controls.Add(this.Label4);
			this.GroupBox2.Controls.Add(this.lblCurrentTime);
			this.GroupBox2.Controls.Add(this.lblCurrentDate);
			this.GroupBox2.Controls.Add(this.Label1);
			this.GroupBox2.Location = new System.Drawing.Point(12, 229);
			this.GroupBox2.Name = "GroupBox2";
			this.GroupBox2.Size = new System.Drawing.Size(339, 131);
			this.GroupBox2.TabIndex = 4;
			this.GroupBox2.TabStop = false;
			this.GroupBox2.Text = "Mission settings";
			//
			//lblTotalDays
			//
			this.lblTotalDays.AutoSize = true;
			this.lblTotalDays.Location = new System.Drawing.Point(224, 77);
			this.lblTotalDays.Name = "lblTotalDays";
			this.lblTotalDays.Size = new System.Drawing.Size(0, 13);
			this.lblTotalDays.TabIndex = 9;
			//
			//Label6
			//
			this.Label6.AutoSize = true;
			this.Label6.Location = new System.Drawing.Point(182, 77);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(35, 13);
			this.Label6.TabIndex = 8;
			this.Label6.Text = "( min )";
			//
			//chkEnableRollOver
			//
			this.chkEnableRollOver.AutoSize = true;
			this.chkEnableRollOver.Location = new System.Drawing.Point(10, 102);
			this.chkEnableRollOver.Name = "chkEnableRollOver";
			this.chkEnableRollOver.Size = new System.Drawing.Size(99, 17);
			this.chkEnableRollOver.TabIndex = 9;
			this.chkEnableRollOver.Text = "Enable roll-over";
			this.chkEnableRollOver.UseVisualStyleBackColor = true;
			//
			//Label5
			//
			this.Label5.AutoSize = true;
			this.Label5.Location = new System.Drawing.Point(7, 75);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(66, 13);
			this.Label5.TabIndex = 6;
			this.Label5.Text = "Sample rate:";
			//
			//cmbSampleRate
			//
			this.cmbSampleRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSampleRate.FormattingEnabled = true;
			this.cmbSampleRate.Location = new System.Drawing.Point(114, 75);
			this.cmbSampleRate.Name = "cmbSampleRate";
			this.cmbSampleRate.Size = new System.Drawing.Size(68, 21);
			this.cmbSampleRate.TabIndex = 8;
			//
			//DateTimePicker1
			//
			this.DateTimePicker1.CustomFormat = "yyyy-MM-dd HH:mm";
			this.DateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.DateTimePicker1.Location = new System.Drawing.Point(111, 45);
			this.DateTimePicker1.Name = "DateTimePicker1";
			this.DateTimePicker1.Size = new System.Drawing.Size(128, 20);
			this.DateTimePicker1.TabIndex = 7;
			//
			//Label4
			//
			this.Label4.AutoSize = true;
			this.Label4.Location = new System.Drawing.Point(7, 50);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(68, 13);
			this.Label4.TabIndex = 3;
			this.Label4.Text = "Mission start:";
			//
			//lblCurrentTime
			//
			this.lblCurrentTime.AutoSize = true;
			this.lblCurrentTime.Location = new System.Drawing.Point(168, 20);
			this.lblCurrentTime.Name = "lblCurrentTime";
			this.lblCurrentTime.Size = new System.Drawing.Size(0, 13);
			this.lblCurrentTime.TabIndex = 2;
			//
			//lblCurrentDate
			//
			this.lblCurrentDate.AutoSize = true;
			this.lblCurrentDate.Location = new System.Drawing.Point(111, 20);
			this.lblCurrentDate.Name = "lblCurrentDate";
			this.lblCurrentDate.Size = new System.Drawing.Size(0, 13);
			this.lblCurrentDate.TabIndex = 1;
			//
			//Label1
			//
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(7, 20);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(97, 13);
			this.Label1.TabIndex = 0;
			this.Label1.Text = "PC Date and Time:";
			//
			//btnCancel
			//
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(256, 375);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(95, 23);
			this.btnCancel.TabIndex = 11;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			//
			//btnOk
			//
			this.btnOk.Location = new System.Drawing.Point(156, 375);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(95, 23);
			this.btnOk.TabIndex = 10;
			this.btnOk.Text = "&Start Datalogger";
			this.btnOk.UseVisualStyleBackColor = true;
			//
			//NewMissionForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(363, 411);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.GroupBox2);
			this.Controls.Add(this.GroupBox1);
			this.Icon = (System.Drawing.Icon)(resources.GetObject("$this.Icon"));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewMissionForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Start New Datalogger";
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			this.GroupBox2.ResumeLayout(false);
			this.GroupBox2.PerformLayout();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Plain wrapper over the backing field; the setter is marked Synchronized, so it locks on
		/// the form instance while assigning. Text from this box is written at offset 0 of the
		/// device's user memory.
		/// </summary>
		internal virtual System.Windows.Forms.TextBox TextBox1
		{
			get { return _TextBox1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TextBox1 = value;
			}
		}

		internal virtual System.Windows.Forms.TextBox TextBox2
		{
			get { return _TextBox2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TextBox2 = value;
			}
		}

		internal virtual System.Windows.Forms.TextBox TextBox3
		{
			get { return _TextBox3; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TextBox3 = value;
			}
		}

		internal virtual System.Windows.Forms.TextBox TextBox4
		{
			get { return _TextBox4; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TextBox4 = value;
			}
		}

		internal virtual System.Windows.Forms.TextBox TextBox5
		{
			get { return _TextBox5; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TextBox5 = value;
			}
		}

		internal virtual System.Windows.Forms.TextBox TextBox6
		{
			get { return _TextBox6; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TextBox6 = value;
			}
		}

		internal virtual System.Windows.Forms.TextBox TextBox7
		{
			get { return _TextBox7; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_TextBox7 = value;
			}
		}

		internal virtual System.Windows.Forms.GroupBox GroupBox1
		{
			get { return _GroupBox1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_GroupBox1 = value;
			}
		}

		internal virtual System.Windows.Forms.GroupBox GroupBox2
		{
			get { return _GroupBox2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_GroupBox2 = value;
			}
		}

		internal virtual System.Windows.Forms.Label Label4
		{
			get { return _Label4; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label4 = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblCurrentTime
		{
			get { return _lblCurrentTime; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblCurrentTime = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblCurrentDate
		{
			get { return _lblCurrentDate; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblCurrentDate = value;
			}
		}

		internal virtual System.Windows.Forms.Label Label1
		{
			get { return _Label1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label1 = value;
			}
		}

		internal virtual System.Windows.Forms.Label lblTotalDays
		{
			get { return _lblTotalDays; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblTotalDays = value;
			}
		}

		internal virtual System.Windows.Forms.Label Label6
		{
			get { return _Label6; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label6 = value;
			}
		}

		internal virtual System.Windows.Forms.CheckBox chkEnableRollOver
		{
			get { return _chkEnableRollOver; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_chkEnableRollOver = value;
			}
		}

		internal virtual System.Windows.Forms.Label Label5
		{
			get { return _Label5; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label5 = value;
			}
		}

		internal virtual System.Windows.Forms.ComboBox cmbSampleRate
		{
			get { return _cmbSampleRate; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_cmbSampleRate = value;
			}
		}

		internal virtual System.Windows.Forms.DateTimePicker DateTimePicker1
		{
			get { return _DateTimePicker1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_DateTimePicker1 = value;
			}
		}

		/// <summary>
		/// The setter removes tmr_Tick from the old timer before storing the new one and hooks it
		/// to the new one, so reassigning the property never leaves the handler attached twice or
		/// on a discarded timer.
		/// </summary>
		internal virtual System.Windows.Forms.Timer tmr
		{
			get { return _tmr; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler tmrEventHandler = tmr_Tick;
				if (_tmr != null)
				{
					_tmr.Tick -= tmrEventHandler;
				}

				_tmr = value;
				if (_tmr != null)
				{
					_tmr.Tick += tmrEventHandler;
				}
			}
		}

		internal virtual System.Windows.Forms.Button btnCancel
		{
			get { return _btnCancel; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_btnCancel = value;
			}
		}

		/// <summary>
		/// Same pattern as tmr: the Click handler moves from the previous button to the new one,
		/// and a null value just detaches it.
		/// </summary>
		internal virtual System.Windows.Forms.Button btnOk
		{
			get { return _btnOk; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler btnOkClickEventHandler = btnOk_Click;
				if (_btnOk != null)
				{
					_btnOk.Click -= btnOkClickEventHandler;
				}

				_btnOk = value;
				if (_btnOk != null)
				{
					_btnOk.Click += btnOkClickEventHandler;
				}
			}
		}
		/// <summary>
		/// Labels are filled immediately so the clock shows before the first tick arrives one
		/// second (1000 ms) later.
		/// </summary>
		private void NewMissionForm_Load(System.Object sender, System.EventArgs e)
		{
			Utils.LoadSampleRateValues(cmbSampleRate);
			DateTime dtRightNow = DateTime.Now;
			lblCurrentDate.Text = dtRightNow.ToString("yyyy-MM-dd");
			lblCurrentTime.Text = dtRightNow.ToString("HH:mm:ss");
			{
				var withBlock = tmr;
				withBlock.Interval = 1000;
				withBlock.Start();
			}

			// Sets the default sample rate; the combo text is later parsed as an integer by every
			// mission routine, so the list loaded by Utils.LoadSampleRateValues has to hold
			// numeric strings.
			cmbSampleRate.Text = "10";
		}

		/// <summary>
		/// Refreshes the PC date and time labels on every one-second tick, in the same formats used
		/// at load.
		/// </summary>
		private void tmr_Tick(System.Object sender, System.EventArgs e)
		{
			DateTime dtTime = DateTime.Now;
			lblCurrentDate.Text = dtTime.ToString("yyyy-MM-dd");
			lblCurrentTime.Text = dtTime.ToString("HH:mm:ss");
		}

		/// <summary>
		/// Thermochron4K and Thermochron32K share one routine. Any other type, including
		/// NotRecognized, shows a message and returns false without touching the adapter.
		/// </summary>
		private bool InitializeDatalogger(iButtonType iButtonType)
		{
			switch (iButtonType)
			{
				case iButtonType.Thermochron:
					return InitializeThermochronMission();

				case iButtonType.Hygrochron:
					return InitializeHumidityMission();

				case iButtonType.Thermochron4K:
					return InitializeThermochron4kMission();

				case iButtonType.Thermochron32K:
					return InitializeThermochron4kMission();

				default:
					System.Windows.Forms.MessageBox.Show("Datalogger not implemented");
					return false;
			}
		}

		////*************************************************************
		////**************************THERMOCHRON MISSION****************
		////*************************************************************
		private bool InitializeThermochronMission()
		{
			// adapter starts as null, so if DefaultAdapter throws, the calls in the finally block
			// throw on null and are swallowed by their empty catch.
			com.dalsemi.onewire.adapter.DSPortAdapter adapter = null;
			bool result = false;
			try
			{
				adapter = com.dalsemi.onewire.OneWireAccessProvider.DefaultAdapter;
				try
				{
					// Releases any exclusive hold still in place before claiming it again; a
					// failure here is deliberately ignored.
					adapter.endExclusive();
				}
				catch (Exception ex)
				{
				}

				// Takes the adapter exclusively and limits the search to family code 0x21, the
				// family the loop below casts to OneWireContainer21.
				adapter.beginExclusive(true);
				adapter.targetFamily(0x21);
				adapter.setSearchAllDevices();
				com.dalsemi.onewire.container.OneWireContainer dlg = null;
				// single drop random search, some containers may not be present before selectContainer is called.
				dlg = adapter.FirstDeviceContainer;
				com.dalsemi.onewire.container.OneWireContainer21 owc = null;
				// Walks every device found; after the loop owc is the last container that cast
				// successfully, and failed casts are ignored. If none cast, owc stays null and the
				// method returns false with no message.
				while (dlg != null)
				{
					try
					{
						owc = (com.dalsemi.onewire.container.OneWireContainer21) dlg;
					}
					catch (Exception ex)
					{
					}

					dlg = adapter.NextDeviceContainer;
				}

				if (!ReferenceEquals(owc, null))
				{
					// When the flag at 0x214 with mask 32 is set, the mission is disabled and
					// memory is cleared before reprogramming.
					if (owc.getFlag(0x214, 32))
					{
						owc.disableMission();
						owc.clearMemory();
					}

					this.Cursor = Cursors.WaitCursor;
					owc.clearMemory();
					// The array is replaced by readDevice; state is the register image that
					// setFlag, setClock and setMissionStartDelay edit in place and that
					// writeDevice below commits in a single write.
					byte[] state = new byte[33];
					state = owc.readDevice();
					owc.setFlag(0x20E, 2, false, state);
					owc.setFlag(0x20E, 4, false, state);
					// The 0x20E flag with mask 8 mirrors the roll-over checkbox, while masks 2 and
					// 4 are always cleared.
					if (chkEnableRollOver.Checked)
					{
						owc.setFlag(0x20E, 8, true, state);
					}
					else
					{
						owc.setFlag(0x20E, 8, false, state);
					}

					DateTime dtTemp = DateTime.Now;
					DateTime dtRightNow = dtTemp.ToUniversalTime();
					var temp = owc;
					dtTemp = dtRightNow;
					// Clock value is the UTC time in milliseconds since 1970-01-01 00:00:00,
					// rounded; for example, 1970-01-01 00:01:00 UTC gives 60000. The checked cast
					// throws on overflow, and the outer catch then reports it.
					temp.setClock(checked((long)(Math.Round((dtTemp - new DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds))), state);
					dtTemp = DateTimePicker1.Value;
					var dtStartOfMission = dtTemp.ToUniversalTime();
					long lngDelay;
					// A start time in the past gives a delay of 0 (start now); otherwise the delay
					// is in minutes, e.g. now 10:00 UTC and start 10:30 UTC gives 30.
					if (DateTime.Compare(dtStartOfMission, dtRightNow) < 0)
					{
						lngDelay = 0L;
					}
					else
					{
						lngDelay = DateAndTime.DateDiff(DateInterval.Minute, dtRightNow, dtStartOfMission, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
					}

					// Text goes only into banks described exactly as "Main Memory" or "Data
					// Memory" (case-sensitive compare). Slots are 0x20 bytes apart, matching the
					// 32-character limit of the text boxes; TextBox3 lands at 0x60 and TextBox4 at
					// 0x40.
					IEnumerator banks = owc.MemoryBanks;
					while (banks.MoveNext())
					{
						var mb = (com.dalsemi.onewire.container.MemoryBank) banks.Current;
						if (Operators.CompareString(mb.BankDescription, "Main Memory", false) == 0 || Operators.CompareString(mb.BankDescription, "Data Memory", false) == 0)
						{
							byte[] buffer;
							buffer = Utils.ConvertStringToByteArray(Utils.CreateFullString(TextBox1.Text));
							mb.write(0, buffer, 0, buffer.Length);
							buffer = Utils.ConvertStringToByteArray(Utils.CreateFullString(TextBox2.Text));
							mb.write(0x20, buffer, 0, buffer.Length);
							buffer = Utils.ConvertStringToByteArray(Utils.CreateFullString(TextBox3.Text));
							mb.write(0x60, buffer, 0, buffer.Length);
							buffer = Utils.ConvertStringToByteArray(Utils.CreateFullString(TextBox4.Text));
							mb.write(0x40, buffer, 0, buffer.Length);
							buffer = Utils.ConvertStringToByteArray(Utils.CreateFullString(TextBox5.Text));
							mb.write(0x80, buffer, 0, buffer.Length);
							buffer = Utils.ConvertStringToByteArray(Utils.CreateFullString(TextBox6.Text));
							mb.write(0xA0, buffer, 0, buffer.Length);
							buffer = Utils.ConvertStringToByteArray(Utils.CreateFullString(TextBox7.Text));
							mb.write(0xC0, buffer, 0, buffer.Length);
						}
					}

					// The delay is cast checked to int, so an out-of-range value throws and is
					// reported by the catch block.
					owc.setMissionStartDelay(checked((int)lngDelay), state);
					owc.setClockRunEnable(true, state);
					owc.writeDevice(state);
					// The rate is passed as the integer typed in the combo, unscaled, whereas the
					// family-0x41 routines multiply it by 60 before starting.
					owc.enableMission(Conversions.ToInteger(cmbSampleRate.Text));
					// The adapter is released here on success; the finally block repeats the same
					// calls, and anything they throw there is ignored.
					adapter.endExclusive();
					adapter.freePort();
					System.Windows.Forms.MessageBox.Show("Datalogger successfully initialised");
					result = true;
				}
			}
			catch (Exception ex)
			{
				// Any failure in the sequence is reported by message only; the device may be left
				// partly programmed.
				System.Windows.Forms.MessageBox.Show(ex.Message);
				result = false;
			}
			finally
			{
				// Runs on every exit, including when no device was found, so the cursor is always
				// restored; errors from releasing an adapter that is null or already freed are
				// swallowed.
				try
				{
					this.Cursor = Cursors.Default;
					adapter.endExclusive();
					adapter.freePort();
				}
				catch (Exception ex)
				{
				}
			}

			return result;
		}

		////*************************************************************
		////**************************HUMICHRON MISSION****************
		////*************************************************************
		private bool InitializeHumidityMission()
		{
			// Same adapter lifecycle as the Thermochron path, but it targets family 0x41 and uses
			// the mission API of OneWireContainer41 instead of raw register flags.
			com.dalsemi.onewire.adapter.DSPortAdapter adapter = null;
			bool result = false;
			try
			{
				adapter = com.dalsemi.onewire.OneWireAccessProvider.DefaultAdapter;
				try
				{
					adapter.endExclusive();
				}
				catch (Exception ex)
				{
				}

				adapter.beginExclusive(true);
				adapter.targetFamily(0x41);
				adapter.setSearchAllDevices();

				//single drop random search, some containers may not be present before selectContainer is called.
				com.dalsemi.onewire.container.OneWireContainer dlg = adapter.FirstDeviceContainer;
				com.dalsemi.onewire.container.OneWireContainer41 owc = null;
				while (dlg != null)
				{
					try
					{
						owc = (com.dalsemi.onewire.container.OneWireContainer41) dlg;
					}
					catch (Exception ex)
					{
					}

					dlg = adapter.NextDeviceContainer;
				}

				if (!ReferenceEquals(owc, null))
				{
					// A running mission is stopped and memory cleared, and the sequence after
					// setting the wait cursor repeats stopMission and clearMemory regardless and
					// also clears the stored mission results.
					if (owc.MissionRunning)
					{
						owc.stopMission();
						owc.clearMemory();
					}

					this.Cursor = Cursors.WaitCursor;
					owc.stopMission();
					owc.clearMemory();
					owc.clearMissionResults();
					byte[] state = new byte[33];
					// Here the clock write is committed right away with writeDevice, before
					// startNewMission is called.
					state = owc.readDevice();
					var dtRightNow = DateTime.Now.ToUniversalTime();
					// This logger's clock gets UTC milliseconds since 1970-01-01 00:00:00, rounded,
					// as in the Thermochron path.
					owc.setClock(checked((long)(Math.Round((dtRightNow - new DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds))), state);
					owc.writeDevice(state);
					var dtStartOfMission = DateTimePicker1.Value.ToUniversalTime();
					long lngDelay;
					if (DateTime.Compare(dtStartOfMission, dtRightNow) < 0)
					{
						lngDelay = 0L;
					}
					else
					{
						lngDelay = DateAndTime.DateDiff(DateInterval.Minute, dtRightNow, dtStartOfMission, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
					}

					IEnumerator banks = owc.MemoryBanks;
					while (banks.MoveNext())
					{
						var mb = (com.dalsemi.onewire.container.MemoryBank) banks.Current;
						// Only the bank described as "User Data Memory" receives the text, using
						// the same slot offsets as the Thermochron path.
						if (Operators.CompareString(mb.BankDescription, "User Data Memory", false) == 0)
						{
							byte[] buffer;
							buffer = Utils.ConvertStringToByteArray(Utils.CreateFullString(TextBox1.Text));
							mb.write(0, buffer, 0, buffer.Length);
							buffer = Utils.ConvertStringToByteArray(Utils.CreateFullString(TextBox2.Text));
							mb.write(0x20, buffer, 0, buffer.Length);
							buffer = Utils.ConvertStringToByteArray(Utils.CreateFullString(TextBox3.Text));
							mb.write(0x60, buffer, 0, buffer.Length);
							buffer = Utils.ConvertStringToByteArray(Utils.CreateFullString(TextBox4.Text));
							mb.write(0x40, buffer, 0, buffer.Length);
							buffer = Utils.ConvertStringToByteArray(Utils.CreateFullString(TextBox5.Text));
							mb.write(0x80, buffer, 0, buffer.Length);
							buffer = Utils.ConvertStringToByteArray(Utils.CreateFullString(TextBox6.Text));
							mb.write(0xA0, buffer, 0, buffer.Length);
							buffer = Utils.ConvertStringToByteArray(Utils.CreateFullString(TextBox7.Text));
							mb.write(0xC0, buffer, 0, buffer.Length);
						}
					}

					// Turns off alarm types 0 and 1 on channels 0 and 1 and gives each channel the
					// first resolution the device reports.
					owc.setMissionAlarmEnable(0, 1, false);
					owc.setMissionAlarmEnable(0, 0, false);
					owc.setMissionAlarmEnable(1, 1, false);
					owc.setMissionAlarmEnable(1, 0, false);
					owc.setMissionResolution(0, owc.getMissionResolutions(0)[0]);
					owc.setMissionResolution(1, owc.getMissionResolutions(1)[0]);
					// The array has one element more than NumberMissionChannels; only channels 0
					// and 1 are set to log, and any other entries stay false.
					bool[] logChannels = new bool[owc.NumberMissionChannels + 1];
					logChannels[0] = true;
					logChannels[1] = true;
					// The sample-rate text is multiplied by 60, so "10" becomes 600; both this
					// product and the delay are checked conversions that throw on overflow. The
					// roll-over checkbox is passed straight through.
					owc.startNewMission(checked(Convert.ToInt32(cmbSampleRate.Text) * 60), checked((int)lngDelay), chkEnableRollOver.Checked, false, logChannels);
					System.Windows.Forms.MessageBox.Show("Datalogger successfully initialised");
					result = true;
				}
			}
			catch (Exception ex)
			{
				// Both the message and the stack trace are shown, in two separate boxes.
				System.Windows.Forms.MessageBox.Show(ex.Message);
				System.Windows.Forms.MessageBox.Show(ex.StackTrace);
				result = false;
			}
			finally
			{
				try
				{
					this.Cursor = Cursors.Default;
					adapter.endExclusive();
					adapter.freePort();
				}
				catch (Exception ex)
				{
				}
			}

			return result;
		}

		////*************************************************************
		////**************************THERMOCHRON 4K MISSION*************
		////*************************************************************
		private bool InitializeThermochron4kMission()
		{
			// Unlike the other two routines, this one does not call endExclusive before
			// beginExclusive.
			com.dalsemi.onewire.adapter.DSPortAdapter adapter = null;
			bool result = false;
			try
			{
				adapter = com.dalsemi.onewire.OneWireAccessProvider.DefaultAdapter;
				adapter.beginExclusive(true);
				// Targets family 0x41, the same as the humidity routine, and casts to
				// OneWireContainer41.
				adapter.targetFamily(0x41);
				adapter.setSearchAllDevices();

				//single drop random search, some containers may not be present before selectContainer is called.
				com.dalsemi.onewire.container.OneWireContainer dlg = adapter.FirstDeviceContainer;
				com.dalsemi.onewire.container.OneWireContainer41 owc = null;
				while (dlg != null)
				{
					try
					{
						owc = (com.dalsemi.onewire.container.OneWireContainer41) dlg;
					}
					catch (Exception ex)
					{
					}

					dlg = adapter.NextDeviceContainer;
				}

				if (!ReferenceEquals(owc, null))
				{
					if (owc.MissionRunning)
					{
						owc.stopMission();
						owc.clearMemory();
					}

					this.Cursor = Cursors.WaitCursor;
					owc.stopMission();
					owc.clearMemory();
					owc.clearMissionResults();
					byte[] state = new byte[33];
					state = owc.readDevice();
					DateTime dtRightNow;
					dtRightNow = DateTime.Now.ToUniversalTime();
					owc.setClock(checked((long)(Math.Round((dtRightNow - new DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds))), state);
					owc.writeDevice(state);
					var dtStartOfMission = DateTimePicker1.Value.ToUniversalTime();
					long lngDelay;
					if (DateTime.Compare(dtStartOfMission, dtRightNow) < 0)
					{
						lngDelay = 0L;
					}
					else
					{
						lngDelay = DateAndTime.DateDiff(DateInterval.Minute, dtRightNow, dtStartOfMission, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
					}

					IEnumerator banks = owc.MemoryBanks;
					while (banks.MoveNext())
					{
						var mb = (com.dalsemi.onewire.container.MemoryBank) banks.Current;
						if (Operators.CompareString(mb.BankDescription, "User Data Memory", false) == 0)
						{
							byte[] buffer;
							buffer = Utils.ConvertStringToByteArray(Utils.CreateFullString(TextBox1.Text));
							mb.write(0, buffer, 0, buffer.Length);
							buffer = Utils.ConvertStringToByteArray(Utils.CreateFullString(TextBox2.Text));
							mb.write(0x20, buffer, 0, buffer.Length);
							buffer = Utils.ConvertStringToByteArray(Utils.CreateFullString(TextBox3.Text));
							mb.write(0x60, buffer, 0, buffer.Length);
							buffer = Utils.ConvertStringToByteArray(Utils.CreateFullString(TextBox4.Text));
							mb.write(0x40, buffer, 0, buffer.Length);
							buffer = Utils.ConvertStringToByteArray(Utils.CreateFullString(TextBox5.Text));
							mb.write(0x80, buffer, 0, buffer.Length);
							buffer = Utils.ConvertStringToByteArray(Utils.CreateFullString(TextBox6.Text));
							mb.write(0xA0, buffer, 0, buffer.Length);
							buffer = Utils.ConvertStringToByteArray(Utils.CreateFullString(TextBox7.Text));
							mb.write(0xC0, buffer, 0, buffer.Length);
						}
					}

					// Only channel 0 gets its alarms disabled, a resolution and logging; with the
					// array sized as in the humidity path, every other channel is left false.
					owc.setMissionAlarmEnable(0, 1, false);
					owc.setMissionAlarmEnable(0, 0, false);
					owc.setMissionResolution(0, owc.getMissionResolutions(0)[0]);
					bool[] logChannels = new bool[owc.NumberMissionChannels + 1];
					logChannels[0] = true;
					owc.startNewMission(checked(Convert.ToInt32(cmbSampleRate.Text) * 60), checked((int)lngDelay), chkEnableRollOver.Checked, false, logChannels);
					System.Windows.Forms.MessageBox.Show("Datalogger successfully initialised");
					result = true;
				}
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message);
				System.Windows.Forms.MessageBox.Show(ex.StackTrace);
				result = false;
			}
			finally
			{
				try
				{
					this.Cursor = Cursors.Default;
					adapter.endExclusive();
					adapter.freePort();
				}
				catch (Exception ex)
				{
				}
			}

			return result;
		}

		/// <summary>
		/// The cursor is restored in finally, so it also resets on the early returns for no device
		/// or an unrecognised type.
		/// </summary>
		private void btnOk_Click(System.Object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				// A null result means no datalogger was found; the else branch reports that and
				// leaves the form open.
				var iButton = General.GetiButtonInformation();
				if (!ReferenceEquals(iButton, null))
				{
					if (iButton.iButtonType == iButtonType.NotRecognized)
					{
						System.Windows.Forms.MessageBox.Show("The connected datalogger type is not recognized." + '\r' + '\n' + "Please try again or connect a new datalogger.", "Error 510 - Datalogger type not recognized", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}

					// On failure the chosen routine has already shown its own message, so nothing
					// more is reported and the form stays open.
					if (InitializeDatalogger(iButton.iButtonType))
					{
						var response = System.Windows.Forms.MessageBox.Show("Would you like to start another mission?", "Start another mission", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

						// Answering No closes the dialog; Yes keeps it open with every field
						// unchanged, so the same settings can be written to the next device.
						if (response == DialogResult.No)
						{
							Close();
						}
						else
						{
							System.Windows.Forms.MessageBox.Show("You can now fill in the settings for a new mission." + '\r' + '\n' + '\r' + '\n' + "Note: Please remember to change the datalogger before saving your new mission.", "Start new mission", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
					}
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("No datalogger found. Please connect a datalogger and try again.");
					return;
				}
			}
			catch (Exception ex)
			{
				// Catches errors from GetiButtonInformation or the dialogs here; the routines
				// handle their own device errors.
				System.Windows.Forms.MessageBox.Show(ex.Message, "Error 100");
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}
	}
}
