/*
 * Reads and shows the mission stored on one 1-Wire temperature or temperature/humidity datalogger:
 * whether it is running, its start time, sample rate, roll-over setting, seven blocks of user
 * text, a line chart and a raw value grid. On Load, the device type in the iButtonInformation
 * given to the constructor picks one of three readers. Each reader claims the default adapter
 * exclusively, finds the logger by family code, fills the controls and builds chart series. It
 * then exports the series into a DataSet bound to the grid, and releases the adapter in a finally
 * block. The running state a reader records is shared with the close prompt and the stop button;
 * the stop button opens its own adapter session. The two export buttons hand the bound grid to
 * helpers in Utils.
 */
using com.dalsemi.onewire;
using com.dalsemi.onewire.adapter;
using com.dalsemi.onewire.container;
using com.dalsemi.onewire.utils;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Data;
using System.Drawing;

using System.Windows.Forms;
using Verdict.Dataloggers.iButtons;
using Convert = com.dalsemi.onewire.utils.Convert;

namespace GarneTec
{
	/// <summary>
	/// The designer part (Dispose, InitializeComponent and the control properties) builds a tool
	/// strip and three tabs: general mission details, a chart and a read-only raw data grid. The
	/// hand-written logic is in the "My Code" region.
	/// </summary>
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class AnalyzeMissionForm : System.Windows.Forms.Form
	{
		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		override protected void Dispose(bool disposing)
		{
			// The component container, which also owns the Excel exporter created with it, is
			// disposed only on an explicit Dispose call. The finally block lets the base form
			// release its resources even if that disposal throws.
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components = null;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalyzeMissionForm));
			Dundas.Charting.WinControl.ChartArea ChartArea1 = new Dundas.Charting.WinControl.ChartArea();
			Dundas.Charting.WinControl.Legend Legend1 = new Dundas.Charting.WinControl.Legend();
			Infragistics.Win.Appearance Appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand UltraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Column 0");
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Column 1");
			Infragistics.Win.Appearance Appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance Appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance Appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance Appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance Appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance Appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance Appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance Appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance Appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance Appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance Appearance12 = new Infragistics.Win.Appearance();
			this.ToolStrip1 = new System.Windows.Forms.ToolStrip();
			this.ToolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.ToolStripButton2 = new System.Windows.Forms.ToolStripButton();
			this.ToolStripButton3 = new System.Windows.Forms.ToolStripButton();
			this.TabControl1 = new System.Windows.Forms.TabControl();
			this.TabPage1 = new System.Windows.Forms.TabPage();
			this.GroupBox2 = new System.Windows.Forms.GroupBox();
			this.lblRolloverOccurred = new System.Windows.Forms.Label();
			this.lblTotalDays = new System.Windows.Forms.Label();
			this.Label6 = new System.Windows.Forms.Label();
			this.chkEnableRollOver = new System.Windows.Forms.CheckBox();
			this.Label5 = new System.Windows.Forms.Label();
			this.cmbSampleRate = new System.Windows.Forms.ComboBox();
			this.DateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.Label4 = new System.Windows.Forms.Label();
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.lblMissionStatus = new System.Windows.Forms.Label();
			this.TextBox1 = new System.Windows.Forms.TextBox();
			this.TextBox7 = new System.Windows.Forms.TextBox();
			this.TextBox6 = new System.Windows.Forms.TextBox();
			this.TextBox2 = new System.Windows.Forms.TextBox();
			this.TextBox5 = new System.Windows.Forms.TextBox();
			this.TextBox3 = new System.Windows.Forms.TextBox();
			this.TextBox4 = new System.Windows.Forms.TextBox();
			this.TabPage2 = new System.Windows.Forms.TabPage();
			this.Chart1 = new Dundas.Charting.WinControl.Chart();
			this.TabPage3 = new System.Windows.Forms.TabPage();
			this.dgRawMissionData = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.UltraGridExcelExporter1 = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter(this.components);
			this.ToolStrip1.SuspendLayout();
			this.TabControl1.SuspendLayout();
			this.TabPage1.SuspendLayout();
			this.GroupBox2.SuspendLayout();
			this.GroupBox1.SuspendLayout();
			this.TabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.Chart1).BeginInit();
			this.TabPage3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.dgRawMissionData).BeginInit();
			this.SuspendLayout();
			//
			//ToolStrip1
			//
			this.ToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.ToolStripButton1,
				this.ToolStripButton2,
				this.ToolStripButton3
			});
			this.ToolStrip1.Location = new System.Drawing.Point(0, 0);
			this.ToolStrip1.Name = "ToolStrip1";
			this.ToolStrip1.Size = new System.Drawing.Size(866, 25);
			this.ToolStrip1.TabIndex = 1;
			this.ToolStrip1.Text = "ToolStrip1";
			//
			//ToolStripButton1
			//
			this.ToolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.ToolStripButton1.Image = (Image)resources.GetObject("ToolStripButton1.Image");
			this.ToolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolStripButton1.Name = "ToolStripButton1";
			this.ToolStripButton1.Size = new System.Drawing.Size(96, 22);
			this.ToolStripButton1.Text = "Stop Datalogger";
			this.ToolStripButton1.ToolTipText = "Stop Datalogger";
			//
			//ToolStripButton2
			//
			this.ToolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.ToolStripButton2.Image = (Image)resources.GetObject("ToolStripButton2.Image");
			this.ToolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolStripButton2.Name = "ToolStripButton2";
			this.ToolStripButton2.Size = new System.Drawing.Size(109, 22);
			this.ToolStripButton2.Text = "Export Data to CSV";
			//
			//ToolStripButton3
			//
			this.ToolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.ToolStripButton3.Image = (Image)resources.GetObject("ToolStripButton3.Image");
			this.ToolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolStripButton3.Name = "ToolStripButton3";
			this.ToolStripButton3.Size = new System.Drawing.Size(107, 22);
			this.ToolStripButton3.Text = "Export Data to XLS";
			//
			//TabControl1
			//
			this.TabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.TabControl1.Controls.Add(this.TabPage1);
			this.TabControl1.Controls.Add(this.TabPage2);
			this.TabControl1.Controls.Add(this.TabPage3);
			this.TabControl1.Location = new System.Drawing.Point(0, 25);
			this.TabControl1.Name = "TabControl1";
			this.TabControl1.SelectedIndex = 0;
			this.TabControl1.Size = new System.Drawing.Size(866, 520);
			this.TabControl1.TabIndex = 2;
			//
			//TabPage1
			//
			this.TabPage1.Controls.Add(this.GroupBox2);
			this.TabPage1.Controls.Add(this.GroupBox1);
			this.TabPage1.Location = new System.Drawing.Point(4, 22);
			this.TabPage1.Name = "TabPage1";
			this.TabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.TabPage1.Size = new System.Drawing.Size(858, 494);
			this.TabPage1.TabIndex = 0;
			this.TabPage1.Text = "General";
			this.TabPage1.UseVisualStyleBackColor = true;
			//
			//GroupBox2
			//
			this.GroupBox2.Controls.Add(this.lblRolloverOccurred);
			this.GroupBox2.Controls.Add(this.lblTotalDays);
			this.GroupBox2.Controls.Add(this.Label6);
			this.GroupBox2.Controls.Add(this.chkEnableRollOver);
			this.GroupBox2.Controls.Add(this.Label5);
			this.GroupBox2.Controls.Add(this.cmbSampleRate);
			this.GroupBox2.Controls.Add(this.DateTimePicker1);
			this.GroupBox2.Controls.Add(this.Label4);
			this.GroupBox2.Location = new System.Drawing.Point(8, 253);
			this.GroupBox2.Name = "GroupBox2";
			this.GroupBox2.Size = new System.Drawing.Size(339, 128);
			this.GroupBox2.TabIndex = 6;
			this.GroupBox2.TabStop = false;
			this.GroupBox2.Text = "Mission settings";
			//
			//lblRolloverOccurred
			//
			this.lblRolloverOccurred.AutoSize = true;
			this.lblRolloverOccurred.Location = new System.Drawing.Point(115, 83);
			this.lblRolloverOccurred.Name = "lblRolloverOccurred";
			this.lblRolloverOccurred.Size = new System.Drawing.Size(39, 13);
			this.lblRolloverOccurred.TabIndex = 10;
			this.lblRolloverOccurred.Text = "Label2";
			this.lblRolloverOccurred.Visible = false;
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
			this.Label6.Location = new System.Drawing.Point(182, 56);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(35, 13);
			this.Label6.TabIndex = 8;
			this.Label6.Text = "( min )";
			//
			//chkEnableRollOver
			//
			this.chkEnableRollOver.AutoSize = true;
			this.chkEnableRollOver.Enabled = false;
			this.chkEnableRollOver.Location = new System.Drawing.Point(10, 81);
			this.chkEnableRollOver.Name = "chkEnableRollOver";
			this.chkEnableRollOver.Size = new System.Drawing.Size(99, 17);
			this.chkEnableRollOver.TabIndex = 7;
			this.chkEnableRollOver.Text = "Enable roll-over";
			this.chkEnableRollOver.UseVisualStyleBackColor = true;
			//
			//Label5
			//
			this.Label5.AutoSize = true;
			this.Label5.Location = new System.Drawing.Point(7, 54);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(66, 13);
			this.Label5.TabIndex = 6;
			this.Label5.Text = "Sample rate:";
			//
			//cmbSampleRate
			//
			this.cmbSampleRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSampleRate.Enabled = false;
			this.cmbSampleRate.FormattingEnabled = true;
			this.cmbSampleRate.Location = new System.Drawing.Point(114, 54);
			this.cmbSampleRate.Name = "cmbSampleRate";
			this.cmbSampleRate.Size = new System.Drawing.Size(68, 21);
			this.cmbSampleRate.TabIndex = 5;
			//
			//DateTimePicker1
			//
			this.DateTimePicker1.CustomFormat = "yyyy-MM-dd HH:mm";
			this.DateTimePicker1.Enabled = false;
			this.DateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.DateTimePicker1.Location = new System.Drawing.Point(111, 24);
			this.DateTimePicker1.Name = "DateTimePicker1";
			this.DateTimePicker1.Size = new System.Drawing.Size(128, 20);
			this.DateTimePicker1.TabIndex = 4;
			//
			//Label4
			//
			this.Label4.AutoSize = true;
			this.Label4.Location = new System.Drawing.Point(7, 29);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(68, 13);
			this.Label4.TabIndex = 3;
			this.Label4.Text = "Mission start:";
			//
			//GroupBox1
			//
			this.GroupBox1.Controls.Add(this.lblMissionStatus);
			this.GroupBox1.Controls.Add(this.TextBox1);
			this.GroupBox1.Controls.Add(this.TextBox7);
			this.GroupBox1.Controls.Add(this.TextBox6);
			this.GroupBox1.Controls.Add(this.TextBox2);
			this.GroupBox1.Controls.Add(this.TextBox5);
			this.GroupBox1.Controls.Add(this.TextBox3);
			this.GroupBox1.Controls.Add(this.TextBox4);
			this.GroupBox1.Location = new System.Drawing.Point(8, 6);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(339, 241);
			this.GroupBox1.TabIndex = 5;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "Mission information";
			//
			//lblMissionStatus
			//
			this.lblMissionStatus.AutoSize = true;
			this.lblMissionStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.lblMissionStatus.ForeColor = System.Drawing.Color.Black;
			this.lblMissionStatus.Location = new System.Drawing.Point(16, 28);
			this.lblMissionStatus.Name = "lblMissionStatus";
			this.lblMissionStatus.Size = new System.Drawing.Size(203, 13);
			this.lblMissionStatus.TabIndex = 11;
			this.lblMissionStatus.Text = "The current datalogger is stopped.";
			//
			//TextBox1
			//
			this.TextBox1.Enabled = false;
			this.TextBox1.Location = new System.Drawing.Point(17, 53);
			this.TextBox1.MaxLength = 32;
			this.TextBox1.Name = "TextBox1";
			this.TextBox1.Size = new System.Drawing.Size(299, 20);
			this.TextBox1.TabIndex = 2;
			//
			//TextBox7
			//
			this.TextBox7.Enabled = false;
			this.TextBox7.Location = new System.Drawing.Point(17, 209);
			this.TextBox7.MaxLength = 32;
			this.TextBox7.Name = "TextBox7";
			this.TextBox7.Size = new System.Drawing.Size(299, 20);
			this.TextBox7.TabIndex = 2;
			//
			//TextBox6
			//
			this.TextBox6.Enabled = false;
			this.TextBox6.Location = new System.Drawing.Point(17, 183);
			this.TextBox6.MaxLength = 32;
			this.TextBox6.Name = "TextBox6";
			this.TextBox6.Size = new System.Drawing.Size(299, 20);
			this.TextBox6.TabIndex = 2;
			//
			//TextBox2
			//
			this.TextBox2.Enabled = false;
			this.TextBox2.Location = new System.Drawing.Point(17, 79);
			this.TextBox2.MaxLength = 32;
			this.TextBox2.Name = "TextBox2";
			this.TextBox2.Size = new System.Drawing.Size(299, 20);
			this.TextBox2.TabIndex = 2;
			//
			//TextBox5
			//
			this.TextBox5.Enabled = false;
			this.TextBox5.Location = new System.Drawing.Point(17, 157);
			this.TextBox5.MaxLength = 32;
			this.TextBox5.Name = "TextBox5";
			this.TextBox5.Size = new System.Drawing.Size(299, 20);
			this.TextBox5.TabIndex = 2;
			//
			//TextBox3
			//
			this.TextBox3.Enabled = false;
			this.TextBox3.Location = new System.Drawing.Point(17, 105);
			this.TextBox3.MaxLength = 32;
			this.TextBox3.Name = "TextBox3";
			this.TextBox3.Size = new System.Drawing.Size(299, 20);
			this.TextBox3.TabIndex = 2;
			//
			//TextBox4
			//
			this.TextBox4.Enabled = false;
			this.TextBox4.Location = new System.Drawing.Point(17, 131);
			this.TextBox4.MaxLength = 32;
			this.TextBox4.Name = "TextBox4";
			this.TextBox4.Size = new System.Drawing.Size(299, 20);
			this.TextBox4.TabIndex = 2;
			//
			//TabPage2
			//
			this.TabPage2.Controls.Add(this.Chart1);
			this.TabPage2.Location = new System.Drawing.Point(4, 22);
			this.TabPage2.Name = "TabPage2";
			this.TabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.TabPage2.Size = new System.Drawing.Size(858, 494);
			this.TabPage2.TabIndex = 1;
			this.TabPage2.Text = "Line Chart";
			this.TabPage2.UseVisualStyleBackColor = true;
			//
			//Chart1
			//
			this.Chart1.AlwaysRecreateHotregions = true;
			this.Chart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			ChartArea1.Name = "Default";
			this.Chart1.ChartAreas.Add(ChartArea1);
			Legend1.Name = "Default";
			this.Chart1.Legends.Add(Legend1);
			this.Chart1.Location = new System.Drawing.Point(3, 3);
			this.Chart1.Name = "Chart1";
			this.Chart1.Palette = Dundas.Charting.WinControl.ChartColorPalette.Bright;
			this.Chart1.Size = new System.Drawing.Size(852, 472);
			this.Chart1.TabIndex = 0;
			this.Chart1.Text = "Chart1";
			//
			//TabPage3
			//
			this.TabPage3.Controls.Add(this.dgRawMissionData);
			this.TabPage3.Location = new System.Drawing.Point(4, 22);
			this.TabPage3.Name = "TabPage3";
			this.TabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.TabPage3.Size = new System.Drawing.Size(858, 494);
			this.TabPage3.TabIndex = 2;
			this.TabPage3.Text = "Raw Data";
			this.TabPage3.UseVisualStyleBackColor = true;
			//
			//dgRawMissionData
			//
			this.dgRawMissionData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)));
			Appearance2.BackColor = System.Drawing.SystemColors.Window;
			Appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.dgRawMissionData.DisplayLayout.Appearance = Appearance2;
			UltraGridColumn1.Header.VisiblePosition = 0;
			UltraGridColumn2.Header.VisiblePosition = 1;
			UltraGridBand1.Columns.AddRange(new object[] {
				UltraGridColumn1,
				UltraGridColumn2
			});
			this.dgRawMissionData.DisplayLayout.BandsSerializer.Add(UltraGridBand1);
			this.dgRawMissionData.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.dgRawMissionData.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			Appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
			Appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
			Appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			Appearance3.BorderColor = System.Drawing.SystemColors.Window;
			this.dgRawMissionData.DisplayLayout.GroupByBox.Appearance = Appearance3;
			Appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.dgRawMissionData.DisplayLayout.GroupByBox.BandLabelAppearance = Appearance4;
			this.dgRawMissionData.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			Appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
			Appearance5.BackColor2 = System.Drawing.SystemColors.Control;
			Appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
			Appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
			this.dgRawMissionData.DisplayLayout.GroupByBox.PromptAppearance = Appearance5;
			this.dgRawMissionData.DisplayLayout.MaxColScrollRegions = 1;
			this.dgRawMissionData.DisplayLayout.MaxRowScrollRegions = 1;
			Appearance6.BackColor = System.Drawing.SystemColors.Window;
			Appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
			this.dgRawMissionData.DisplayLayout.Override.ActiveCellAppearance = Appearance6;
			Appearance7.BackColor = System.Drawing.SystemColors.Highlight;
			Appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.dgRawMissionData.DisplayLayout.Override.ActiveRowAppearance = Appearance7;
			this.dgRawMissionData.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.dgRawMissionData.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.dgRawMissionData.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			Appearance8.BackColor = System.Drawing.SystemColors.Window;
			this.dgRawMissionData.DisplayLayout.Override.CardAreaAppearance = Appearance8;
			Appearance9.BorderColor = System.Drawing.Color.Silver;
			Appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.dgRawMissionData.DisplayLayout.Override.CellAppearance = Appearance9;
			this.dgRawMissionData.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.dgRawMissionData.DisplayLayout.Override.CellPadding = 0;
			Appearance10.BackColor = System.Drawing.SystemColors.Control;
			Appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
			Appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			Appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
			Appearance10.BorderColor = System.Drawing.SystemColors.Window;
			this.dgRawMissionData.DisplayLayout.Override.GroupByRowAppearance = Appearance10;
			Appearance11.TextHAlignAsString = "Left";
			this.dgRawMissionData.DisplayLayout.Override.HeaderAppearance = Appearance11;
			this.dgRawMissionData.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.dgRawMissionData.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			Appearance12.BackColor = System.Drawing.SystemColors.Window;
			Appearance12.BorderColor = System.Drawing.Color.Silver;
			this.dgRawMissionData.DisplayLayout.Override.RowAppearance = Appearance12;
			this.dgRawMissionData.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			Appearance1.BackColor = System.Drawing.SystemColors.ControlLight;
			this.dgRawMissionData.DisplayLayout.Override.TemplateAddRowAppearance = Appearance1;
			this.dgRawMissionData.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.dgRawMissionData.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.dgRawMissionData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.dgRawMissionData.Location = new System.Drawing.Point(8, 6);
			this.dgRawMissionData.Name = "dgRawMissionData";
			this.dgRawMissionData.Size = new System.Drawing.Size(306, 480);
			this.dgRawMissionData.TabIndex = 0;
			this.dgRawMissionData.Text = "UltraGrid1";
			//
			//AnalyzeMissionForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(866, 545);
			this.Controls.Add(this.TabControl1);
			this.Controls.Add(this.ToolStrip1);
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AnalyzeMissionForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Analyse Datalogger";
			this.ToolStrip1.ResumeLayout(false);
			this.ToolStrip1.PerformLayout();
			this.TabControl1.ResumeLayout(false);
			this.TabPage1.ResumeLayout(false);
			this.GroupBox2.ResumeLayout(false);
			this.GroupBox2.PerformLayout();
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			this.TabPage2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.Chart1).EndInit();
			this.TabPage3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.dgRawMissionData).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		/// <summary>
		/// Each control property wraps a private field, and its setter is synchronized on the form
		/// instance. For the buttons and the grid, the setter also moves event handlers from the
		/// old control to the new one, so assigning the control is what wires its events.
		/// </summary>
		internal virtual System.Windows.Forms.ToolStrip ToolStrip1 {
			get { return _ToolStrip1; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _ToolStrip1 = value; }
		}
		private System.Windows.Forms.ToolStrip _ToolStrip1;

		internal virtual System.Windows.Forms.ToolStripButton ToolStripButton1 {
			get { return _ToolStripButton1; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				// A new delegate can still remove the earlier subscription, because delegates to
				// the same method on the same target compare equal.
				System.EventHandler ToolStripButton1ClickEventHandler = new System.EventHandler(ToolStripButton1_Click);
				if (_ToolStripButton1 != null) {
					_ToolStripButton1.Click -= ToolStripButton1ClickEventHandler;
				}
				// Once the old button is unhooked and the new one stored, a non-null button gets
				// the handler, so clicks reach ToolStripButton1_Click exactly once per assignment.
				_ToolStripButton1 = value;
				if (_ToolStripButton1 != null) {
					_ToolStripButton1.Click += ToolStripButton1ClickEventHandler;
				}
			}
		}
		private System.Windows.Forms.ToolStripButton _ToolStripButton1;

		internal virtual System.Windows.Forms.TabControl TabControl1 {
			get { return _TabControl1; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _TabControl1 = value; }
		}
		private System.Windows.Forms.TabControl _TabControl1;

		internal virtual System.Windows.Forms.TabPage TabPage1 {
			get { return _TabPage1; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _TabPage1 = value; }
		}
		private System.Windows.Forms.TabPage _TabPage1;

		internal virtual System.Windows.Forms.TabPage TabPage2 {
			get { return _TabPage2; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _TabPage2 = value; }
		}
		private System.Windows.Forms.TabPage _TabPage2;

		internal virtual System.Windows.Forms.GroupBox GroupBox2 {
			get { return _GroupBox2; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _GroupBox2 = value; }
		}
		private System.Windows.Forms.GroupBox _GroupBox2;

		internal virtual System.Windows.Forms.Label lblTotalDays {
			get { return _lblTotalDays; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _lblTotalDays = value; }
		}
		private System.Windows.Forms.Label _lblTotalDays;

		internal virtual System.Windows.Forms.Label Label6 {
			get { return _Label6; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Label6 = value; }
		}
		private System.Windows.Forms.Label _Label6;

		internal virtual System.Windows.Forms.CheckBox chkEnableRollOver {
			get { return _chkEnableRollOver; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _chkEnableRollOver = value; }
		}
		private System.Windows.Forms.CheckBox _chkEnableRollOver;

		internal virtual System.Windows.Forms.Label Label5 {
			get { return _Label5; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Label5 = value; }
		}
		private System.Windows.Forms.Label _Label5;

		internal virtual System.Windows.Forms.ComboBox cmbSampleRate {
			get { return _cmbSampleRate; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _cmbSampleRate = value; }
		}
		private System.Windows.Forms.ComboBox _cmbSampleRate;

		internal virtual System.Windows.Forms.DateTimePicker DateTimePicker1 {
			get { return _DateTimePicker1; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _DateTimePicker1 = value; }
		}
		private System.Windows.Forms.DateTimePicker _DateTimePicker1;

		internal virtual System.Windows.Forms.Label Label4 {
			get { return _Label4; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Label4 = value; }
		}
		private System.Windows.Forms.Label _Label4;

		internal virtual System.Windows.Forms.GroupBox GroupBox1 {
			get { return _GroupBox1; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _GroupBox1 = value; }
		}
		private System.Windows.Forms.GroupBox _GroupBox1;

		internal virtual System.Windows.Forms.TextBox TextBox1 {
			get { return _TextBox1; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _TextBox1 = value; }
		}
		private System.Windows.Forms.TextBox _TextBox1;

		internal virtual System.Windows.Forms.TextBox TextBox7 {
			get { return _TextBox7; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _TextBox7 = value; }
		}
		private System.Windows.Forms.TextBox _TextBox7;

		internal virtual System.Windows.Forms.TextBox TextBox6 {
			get { return _TextBox6; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _TextBox6 = value; }
		}
		private System.Windows.Forms.TextBox _TextBox6;

		internal virtual System.Windows.Forms.TextBox TextBox2 {
			get { return _TextBox2; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _TextBox2 = value; }
		}
		private System.Windows.Forms.TextBox _TextBox2;

		internal virtual System.Windows.Forms.TextBox TextBox5 {
			get { return _TextBox5; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _TextBox5 = value; }
		}
		private System.Windows.Forms.TextBox _TextBox5;

		internal virtual System.Windows.Forms.TextBox TextBox3 {
			get { return _TextBox3; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _TextBox3 = value; }
		}
		private System.Windows.Forms.TextBox _TextBox3;

		internal virtual System.Windows.Forms.TextBox TextBox4 {
			get { return _TextBox4; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _TextBox4 = value; }
		}
		private System.Windows.Forms.TextBox _TextBox4;

		internal virtual System.Windows.Forms.Label lblRolloverOccurred {
			get { return _lblRolloverOccurred; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _lblRolloverOccurred = value; }
		}
		private System.Windows.Forms.Label _lblRolloverOccurred;

		internal virtual System.Windows.Forms.TabPage TabPage3 {
			get { return _TabPage3; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _TabPage3 = value; }
		}
		private System.Windows.Forms.TabPage _TabPage3;

		internal virtual Infragistics.Win.UltraWinGrid.UltraGrid dgRawMissionData {
			get { return _dgRawMissionData; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				// The grid needs two handlers, so both are built here and then moved from the old
				// grid to the new one in the same way as the button handlers.
				Infragistics.Win.UltraWinGrid.ErrorEventHandler dgRawMissionData_ErrorEventHandler = new Infragistics.Win.UltraWinGrid.ErrorEventHandler(dgRawMissionData_Error);
				Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler dgRawMissionData_InitializeLayoutEventHandler = new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(dgRawMissionData_InitializeLayout);
				if (_dgRawMissionData != null) {
					_dgRawMissionData.Error -= dgRawMissionData_ErrorEventHandler;
					_dgRawMissionData.InitializeLayout -= dgRawMissionData_InitializeLayoutEventHandler;
				}
				_dgRawMissionData = value;
				if (_dgRawMissionData != null) {
					_dgRawMissionData.Error += dgRawMissionData_ErrorEventHandler;
					_dgRawMissionData.InitializeLayout += dgRawMissionData_InitializeLayoutEventHandler;
				}
			}
		}
		private Infragistics.Win.UltraWinGrid.UltraGrid _dgRawMissionData;

		internal virtual Dundas.Charting.WinControl.Chart Chart1 {
			get { return _Chart1; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Chart1 = value; }
		}
		private Dundas.Charting.WinControl.Chart _Chart1;

		internal virtual System.Windows.Forms.ToolStripButton ToolStripButton2 {
			get { return _ToolStripButton2; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				System.EventHandler ToolStripButton2ClickEventHandler = new System.EventHandler(ToolStripButton2_Click);
				if (_ToolStripButton2 != null) {
					_ToolStripButton2.Click -= ToolStripButton2ClickEventHandler;
				}
				_ToolStripButton2 = value;
				if (_ToolStripButton2 != null) {
					_ToolStripButton2.Click += ToolStripButton2ClickEventHandler;
				}
			}
		}
		private System.Windows.Forms.ToolStripButton _ToolStripButton2;

		internal virtual System.Windows.Forms.ToolStripButton ToolStripButton3 {
			get { return _ToolStripButton3; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				System.EventHandler ToolStripButton3ClickEventHandler = new System.EventHandler(ToolStripButton3_Click);
				if (_ToolStripButton3 != null) {
					_ToolStripButton3.Click -= ToolStripButton3ClickEventHandler;
				}
				_ToolStripButton3 = value;
				if (_ToolStripButton3 != null) {
					_ToolStripButton3.Click += ToolStripButton3ClickEventHandler;
				}
			}
		}
		private System.Windows.Forms.ToolStripButton _ToolStripButton3;

		internal virtual System.Windows.Forms.Label lblMissionStatus {
			get { return _lblMissionStatus; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _lblMissionStatus = value; }
		}
		private System.Windows.Forms.Label _lblMissionStatus;

		internal virtual System.Windows.Forms.SaveFileDialog SaveFileDialog1 {
			get { return _SaveFileDialog1; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _SaveFileDialog1 = value; }
		}
		private System.Windows.Forms.SaveFileDialog _SaveFileDialog1;

		internal virtual Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter UltraGridExcelExporter1 {
			get { return _UltraGridExcelExporter1; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _UltraGridExcelExporter1 = value; }
		}
		private Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter _UltraGridExcelExporter1;

		#region My Code

		#region Class Implementation

		/// <summary>
		/// The device summary handed to the constructor; only its iButtonType is read, in Load.
		/// </summary>
		private iButtonInformation _dataloggerInfo;
		/// <summary>
		/// True while the device reports a running mission. The readers set it, a successful stop
		/// clears it, and FormClosing checks it.
		/// </summary>
		private bool _isMissionInProgress;
		/// <summary>
		/// The temperature series; whichever reader ran exports it as the rows of the raw data
		/// grid.
		/// </summary>
		private Dundas.Charting.WinControl.Series _missionTemperatureSeries;
		/// <summary>
		/// Only the Hygrochron reader fills this; the other readers leave it null.
		/// </summary>
		private Dundas.Charting.WinControl.Series _missionHumiditySeries;
		/// <summary>
		/// Capacity that each reader sets before talking to the device: 2048 for the family 0x21
		/// reader and 4096 for the two family 0x41 readers. Roll-over moves the start time by the
		/// samples counted beyond it.
		/// </summary>
		private int MaxDataLoggerSampleCount;
		/// <summary>
		/// Set by the roll-over checks in the readers, and false when no roll-over was found.
		/// </summary>
		private bool RollOverOccurred;
		private DateTime RollOverStartTime;
		/// <summary>
		/// Total sample count reported by the device, compared against MaxDataLoggerSampleCount.
		/// </summary>
		private int NumberOfMissionSamples;

		/// <summary>
		/// With this constructor _dataloggerInfo stays null, so Load fails when it reads the device
		/// type. The form needs the other constructor to show any data.
		/// </summary>
		public AnalyzeMissionForm()
		{
			// Handlers are attached before InitializeComponent, so Resize and Layout raised while
			// the designer code sets the size and performs layout already resize the tab control.
			Resize += AnalyzeMissionFormForm1_Resize;
			Layout += AnalyzeMissionForm_Layout;
			FormClosing += AnalyzeMissionForm_FormClosing;
			Load += AnalyzeMissionForm_Load;

			MaxDataLoggerSampleCount = 0;
			RollOverOccurred = false;
			RollOverStartTime = new DateTime();
			NumberOfMissionSamples = 0;

			InitializeComponent();
		}

		/// <summary>
		/// Same setup as the parameterless constructor. The device summary is stored after
		/// InitializeComponent and read once the form loads.
		/// </summary>
		public AnalyzeMissionForm(iButtonInformation iButtonInformation)
		{
			Resize += AnalyzeMissionFormForm1_Resize;
			Layout += AnalyzeMissionForm_Layout;
			FormClosing += AnalyzeMissionForm_FormClosing;
			Load += AnalyzeMissionForm_Load;

			MaxDataLoggerSampleCount = 0;
			RollOverOccurred = false;
			RollOverStartTime = new DateTime();
			NumberOfMissionSamples = 0;

			InitializeComponent();
			_dataloggerInfo = iButtonInformation;
		}

		#endregion

		#region Form Events

		/// <summary>
		/// Asks only while a mission is running. Answering No sets Cancel so the form stays open.
		/// Answering Yes, or closing a stopped logger, closes the form without contacting the
		/// device.
		/// </summary>
		private void AnalyzeMissionForm_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (_isMissionInProgress) {
				//Check if user really wants to close the form
				if (MessageBox.Show("The current datalogger is still running.\r\nAre you sure you want to close this screen?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.No) {
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// The sample-rate combo is filled before any reader assigns its Text, then the device type
		/// selects the reader.
		/// </summary>
		private void AnalyzeMissionForm_Load(object sender, System.EventArgs e)
		{
			//Load sampling rates
			Utils.LoadSampleRateValues(cmbSampleRate);

			// Thermochron4K and Hygrochron4k both go to the temperature-only 4k reader. Any other
			// type leaves every control in its designer state.
			switch (_dataloggerInfo.iButtonType) {
				case iButtonType.Thermochron:
					GetThermochronMissionData();
					break;
				case iButtonType.Hygrochron:
					GetHygronMissionData();
					break;
				case iButtonType.Thermochron4K:
					GetThermochron4kMissionData();
					break;
				case iButtonType.Hygrochron4k:
					GetThermochron4kMissionData();
					break;
			}
		}

		/// <summary>
		/// Keeps the tab control 20 pixels smaller than the outer form in each direction; for
		/// example, an 886x585 form gives an 866x565 tab control.
		/// </summary>
		private void AnalyzeMissionFormForm1_Resize(object sender, System.EventArgs e)
		{
			//Adjust the size of the TabControl when this form is resized
			this.TabControl1.Width = this.Width - 20;
			this.TabControl1.Height = this.Height - 20;
		}

		/// <summary>
		/// The same sizing runs on every layout pass, so the tab control also follows size changes
		/// that come from layout rather than from a resize.
		/// </summary>
		private void AnalyzeMissionForm_Layout(object sender, System.EventArgs e)
		{
			this.TabControl1.Width = this.Width - 20;
			this.TabControl1.Height = this.Height - 20;
		}

		#endregion

		#region Class Methods

		/// <summary>
		/// Reader for the family 0x21 logger, which the code treats as holding 2048 samples. It
		/// reads the device state buffer once and decodes the running state, rate, start time and
		/// temperature log from it. It also reads user text from the main or data memory bank.
		/// </summary>
		private void GetThermochronMissionData()
		{
			// Declared outside the try so the finally block can release the adapter. If
			// DefaultAdapter throws, the variable stays null and the release attempt fails
			// silently there.
			DSPortAdapter portAdapter = null;
			MaxDataLoggerSampleCount = 2048;
			try {
				portAdapter = OneWireAccessProvider.DefaultAdapter;

				// Releases any exclusive hold still on the adapter and ignores the error when
				// there is none. After that, beginExclusive(true) blocks until this code owns the
				// adapter.
				try {
					portAdapter.endExclusive();
				} catch (Exception ex) {
					//Do Nothing
				}

				portAdapter.beginExclusive(true);
				//Look for - and verify the existence of - a Thermochron with the
				//specific family code (devices with family codes other than 0x21 are ignored)
				portAdapter.targetFamily(0x21);
				// Searches every device of the targeted family, not only those signalling an
				// alarm.
				portAdapter.setSearchAllDevices();
				//acquire the container object for that device
				OneWireContainer thermoLoggerContainer = (OneWireContainer)portAdapter.FirstDeviceContainer;
				OneWireContainer21 thermoLoggerType = null;
				// Walks every device found. A failed cast is swallowed and a successful one
				// overwrites the previous match, so with several matching loggers the last one
				// enumerated is read.
				while (((OneWireContainer)thermoLoggerContainer) != null) {
					try {
						thermoLoggerType = (OneWireContainer21)thermoLoggerContainer;
					} catch (Exception ex) {
						//Not a DS1921
					}
					thermoLoggerContainer = (OneWireContainer)portAdapter.NextDeviceContainer;
				}
				//Check if any valid container has been found
				if (((OneWireContainer)thermoLoggerType) != null) {

					// readDevice replaces this array with its result, and that result is the
					// buffer every later get call decodes.
					byte[] masPage = new byte[33];

					masPage = thermoLoggerType.readDevice();
					//Check if mission is running
					_isMissionInProgress = thermoLoggerType.getFlag(0x214, 0x20);
					if (_isMissionInProgress) {
						lblMissionStatus.Text = "The current datalogger is running!";
						lblMissionStatus.ForeColor = Color.Red;
					} else {
						ToolStripButton1.Enabled = false;
					}
					// The read-only roll-over box reflects the device flag. Its state later
					// decides whether the sample counter is checked.
					chkEnableRollOver.Checked = thermoLoggerType.getFlag(0x20E, 0x08);
					// The rate is shown as text and later parsed back with ToInteger as the minute
					// step for the series and the roll-over shift.
					cmbSampleRate.Text = Conversions.ToString(thermoLoggerType.getSampleRate(masPage));
					// The mission timestamp is shown in local time; the roll-over check may move
					// it forward.
					DateTimePicker1.Value = thermoLoggerType.getMissionTimeStamp(masPage).ToLocalTime();
					byte[] mTempLog = thermoLoggerType.getTemperatureLog(masPage);

					// User text comes from banks described as Main Memory or Data Memory. If more
					// than one bank matches, the later one overwrites the text boxes.
					IEnumerator banks = thermoLoggerType.MemoryBanks;
					while (banks.MoveNext()) {
						MemoryBank m = (MemoryBank)banks.Current;
						if (m.BankDescription == "Main Memory" | m.BankDescription == "Data Memory") {
							string tmpDataHex = null;

							// Only the first 32 bytes of the 33-byte buffer are filled and
							// hex-encoded, and loc is that length. Each block is encoded to hex
							// and then passed to Utils.ConvertHexToString to get the displayed
							// text.
							byte[] tmpBuff = new byte[33];
							int loc = 32;
							m.read(0, false, tmpBuff, 0, 32);
							tmpDataHex = Convert.toHexString(tmpBuff, 0, loc);
							TextBox1.Text = Utils.ConvertHexToString(tmpDataHex);

							m.read(32, false, tmpBuff, 0, 32);
							tmpDataHex = Convert.toHexString(tmpBuff, 0, loc);
							TextBox2.Text = Utils.ConvertHexToString(tmpDataHex);

							m.read(96, false, tmpBuff, 0, 32);
							tmpDataHex = Convert.toHexString(tmpBuff, 0, loc);
							TextBox3.Text = Utils.ConvertHexToString(tmpDataHex);

							m.read(64, false, tmpBuff, 0, 32);
							tmpDataHex = Convert.toHexString(tmpBuff, 0, loc);
							TextBox4.Text = Utils.ConvertHexToString(tmpDataHex);

							m.read(128, false, tmpBuff, 0, 32);
							tmpDataHex = Convert.toHexString(tmpBuff, 0, loc);
							TextBox5.Text = Utils.ConvertHexToString(tmpDataHex);

							m.read(160, false, tmpBuff, 0, 32);
							tmpDataHex = Convert.toHexString(tmpBuff, 0, loc);
							TextBox6.Text = Utils.ConvertHexToString(tmpDataHex);

							m.read(192, false, tmpBuff, 0, 32);
							tmpDataHex = Convert.toHexString(tmpBuff, 0, loc);
							TextBox7.Text = Utils.ConvertHexToString(tmpDataHex);
						}
					}

					// Roll-over is checked only when the device has it enabled, by comparing the
					// mission sample counter with 2048.
					if (chkEnableRollOver.Checked) {
						NumberOfMissionSamples = thermoLoggerType.getMissionSamplesCounter(masPage);
						if (NumberOfMissionSamples > MaxDataLoggerSampleCount) {
							RollOverOccurred = true;
							// The start moves forward by the samples beyond capacity. For example,
							// a counter of 2100 at a rate of 5 gives (2100 - 2048) * 5 = 260
							// minutes later.
							DateTimePicker1.Value = DateTimePicker1.Value.AddMinutes((NumberOfMissionSamples - MaxDataLoggerSampleCount) * Conversions.ToInteger(cmbSampleRate.Text));
							lblRolloverOccurred.Visible = true;
							lblRolloverOccurred.Text = "Roll-over has occurred!";
						} else {
							// A counter at or below 2048 leaves the start unchanged, but the label
							// is still shown.
							RollOverOccurred = false;
							lblRolloverOccurred.Visible = true;
							lblRolloverOccurred.Text = "Roll-over has NOT occurred.";
						}
					}

					// The chart and grid are built only when the log holds at least one byte; an
					// empty log leaves both tabs empty.
					if (mTempLog.Length >= 1) {
						// UBound + 1 equals the array length, so each log byte gives one decoded
						// temperature at the same index.
						double[] tmpVal = new double[Information.UBound(mTempLog, 1) + 1];
						for (int i = 0; i <= Information.UBound(mTempLog, 1); i++) {
							tmpVal[i] = thermoLoggerType.decodeTemperature(mTempLog[i]);
						}

						// The series is built by Utils from the possibly shifted start time, the
						// integer rate and the decoded values.
						_missionTemperatureSeries = Utils.CreateGenericSeries(DateTimePicker1.Value, Conversions.ToInteger(cmbSampleRate.Text), tmpVal, "Temperature", "LineChart", Color.Red, "");
						Chart1.Series.Add(_missionTemperatureSeries);
						// A property cannot be passed by ref, so the chart is copied to a local,
						// styled, and written back through the Chart1 setter.
						Dundas.Charting.WinControl.Chart x = Chart1;
						Utils.LoadGenericChartLayout(ref x);
						Chart1 = x;
						Dundas.Charting.WinControl.ChartAreaCollection subSampleChartAreas2Y = Chart1.ChartAreas;
						Dundas.Charting.WinControl.ChartAreaCollection subSampleChartAreas2 = subSampleChartAreas2Y;
						int aboutChartAreaIndex = 0;
						// Area 0 is the "Default" area added in InitializeComponent. It goes
						// through the same copy, style and write-back pattern.
						Dundas.Charting.WinControl.ChartArea subSampleChartArea2 = subSampleChartAreas2[aboutChartAreaIndex];
						Utils.ApplyChartAreaStyle(ref subSampleChartArea2);
						subSampleChartAreas2[aboutChartAreaIndex] = subSampleChartArea2;
						//Export Chart Data
						DataSet rawMissionData = Chart1.DataManipulator.ExportSeriesValues(_missionTemperatureSeries);
						dgRawMissionData.DataSource = rawMissionData; //bind grid data source to data
						SetupRawMissionGrid();
					}
				}
			} catch (Exception ex) {
				// Any failure shows the message and then the stack trace in two boxes. Controls
				// keep whatever was filled before the failure.
				MessageBox.Show(ex.Message);
				MessageBox.Show(ex.StackTrace);
			} finally {
				// Both exclusive use and the port are released. Errors are swallowed, including
				// the one raised when the adapter was never obtained.
				try {
					portAdapter.endExclusive();
					portAdapter.freePort();
				} catch (Exception ex) {
					//Do Nothing
				}
			}
		}

		/// <summary>
		/// Reader for the family 0x41 logger with temperature on channel 0 and humidity on channel
		/// 1, treated as holding 4096 samples. It charts both channels and merges humidity into the
		/// exported table as an extra column.
		/// </summary>
		private void GetHygronMissionData()
		{
			DSPortAdapter portAdapter = null;
			MaxDataLoggerSampleCount = 4096;
			try {
				portAdapter = OneWireAccessProvider.DefaultAdapter;

				try {
					portAdapter.endExclusive();
				} catch (Exception ex) {
					//Do Nothing
				}

				portAdapter.beginExclusive(true);
				//Look for - and verify the existence of - a Hygrochron 1-Wire Weather Station with the
				//specific family code (devices with family codes other than 0x41 are ignored)
				portAdapter.targetFamily(0x41);
				//Main loop to continue SEARCHING for VALID Thermochrons
				portAdapter.setSearchAllDevices();
				//acquire the container object for that device
				OneWireContainer thermoLoggerContainer = (OneWireContainer)portAdapter.FirstDeviceContainer;
				// As in the 0x21 reader, casts that fail are ignored and the last device that
				// casts is the one read.
				OneWireContainer41 hygroLoggerType = null;
				while (((OneWireContainer)thermoLoggerContainer) != null) {
					try {
						hygroLoggerType = (OneWireContainer41)thermoLoggerContainer;
					} catch (Exception ex) {
						//Not a DS1922
					}
					thermoLoggerContainer = (OneWireContainer)portAdapter.NextDeviceContainer;
				}
				//Check if any valid container has been found
				if (((OneWireContainer)hygroLoggerType) != null) {
					// Mission results are loaded before any of the mission queries below.
					hygroLoggerType.loadMissionResults();
					//Check if mission is running
					_isMissionInProgress = hygroLoggerType.MissionRunning;
					if (_isMissionInProgress) {
						lblMissionStatus.Text = "The current datalogger is running!";
						lblMissionStatus.ForeColor = Color.Red;
					} else {
						ToolStripButton1.Enabled = false;
					}
					chkEnableRollOver.Checked = hygroLoggerType.MissionRolloverEnabled;
					// The rate from getMissionSampleRate (seconds) is rounded to whole minutes and
					// kept within the 1..255 list, so the ToInteger reads of the text later work.
					cmbSampleRate.Text = Conversions.ToString(Math.Min(255, Math.Max(1, Conversions.ToInteger(hygroLoggerType.getMissionSampleRate(0) / 60d))));
					// The returned long is used as DateTime ticks and then converted to local
					// time.
					DateTimePicker1.Value = new DateTime(hygroLoggerType.getMissionTimeStamp(0)).ToLocalTime();
					//Read user memory
					IEnumerator banks = hygroLoggerType.MemoryBanks;
					while (banks.MoveNext()) {
						MemoryBank m = (MemoryBank)banks.Current;
						// Only the bank described as User Data Memory supplies the seven text
						// blocks.
						if (m.BankDescription == "User Data Memory") {
							string tmpDataHex = null;

							byte[] tmpBuff = new byte[33];
							int loc = 32;
							m.read(0, false, tmpBuff, 0, 32);
							tmpDataHex = Convert.toHexString(tmpBuff, 0, loc);
							TextBox1.Text = Utils.ConvertHexToString(tmpDataHex);

							m.read(32, false, tmpBuff, 0, 32);
							tmpDataHex = Convert.toHexString(tmpBuff, 0, loc);
							TextBox2.Text = Utils.ConvertHexToString(tmpDataHex);

							m.read(96, false, tmpBuff, 0, 32);
							tmpDataHex = Convert.toHexString(tmpBuff, 0, loc);
							TextBox3.Text = Utils.ConvertHexToString(tmpDataHex);

							m.read(64, false, tmpBuff, 0, 32);
							tmpDataHex = Convert.toHexString(tmpBuff, 0, loc);
							TextBox4.Text = Utils.ConvertHexToString(tmpDataHex);

							m.read(128, false, tmpBuff, 0, 32);
							tmpDataHex = Convert.toHexString(tmpBuff, 0, loc);
							TextBox5.Text = Utils.ConvertHexToString(tmpDataHex);

							m.read(160, false, tmpBuff, 0, 32);
							tmpDataHex = Convert.toHexString(tmpBuff, 0, loc);
							TextBox6.Text = Utils.ConvertHexToString(tmpDataHex);

							m.read(192, false, tmpBuff, 0, 32);
							tmpDataHex = Convert.toHexString(tmpBuff, 0, loc);
							TextBox7.Text = Utils.ConvertHexToString(tmpDataHex);
						}
					}
					//Read Mission Results
					double[] t = null;
					double[] h = null;
					// Any failure while reading samples is swallowed, leaving zeros or a partial
					// array. Channel 1 is read only for indexes that its own sample count holds.
					if (hygroLoggerType.getMissionSampleCount(0) > 0) {
						try {
							// Each array is sized from its own channel's count. For example, with
							// 10 temperature and 8 humidity samples, h holds indexes 0 to 7.
							t = new double[hygroLoggerType.getMissionSampleCount(0)];
							h = new double[hygroLoggerType.getMissionSampleCount(1)];
							if (t.Length > 0) {
								for (int i = 0; i <= t.Length - 1; i++) {
									t[i] = Math.Round(hygroLoggerType.getMissionSample(0, i), 2);
									if (i < h.Length) {
										//Round humidity value to prevent results such as 99.999999999995 on value 100 readings
										double humidity = Math.Round(hygroLoggerType.getMissionSample(1, i), 2);
										// The cap keeps rounded readings above 100 at exactly 100.
										if (humidity > 100) {
											humidity = 100;
										}
										h[i] = humidity;
									}
								}
							}
						} catch (Exception ex) {
							//nothing to do here
						}
					}

					//Check if roll-over ocurred and if so update information and chart
					if (chkEnableRollOver.Checked) {
						// Here the device's own roll-over flag is checked first. Only when it
						// reports a roll-over is the total count compared with 4096; otherwise the
						// label stays hidden.
						RollOverOccurred = hygroLoggerType.hasMissionRolloverOccurred();
						if (RollOverOccurred) {
							NumberOfMissionSamples = hygroLoggerType.getMissionSampleCountTotal(0);
							if (NumberOfMissionSamples > MaxDataLoggerSampleCount) {
								RollOverOccurred = true;
								// For example, a total of 5000 samples at a rate of 10 moves the
								// start (5000 - 4096) * 10 = 9040 minutes later.
								DateTimePicker1.Value = DateTimePicker1.Value.AddMinutes((NumberOfMissionSamples - MaxDataLoggerSampleCount) * Conversions.ToInteger(cmbSampleRate.Text));
								lblRolloverOccurred.Visible = true;
								lblRolloverOccurred.Text = "Roll-over has occurred!";
							} else {
								RollOverOccurred = false;
								lblRolloverOccurred.Visible = true;
								lblRolloverOccurred.Text = "Roll-over has NOT occurred.";
							}
						}
					}

					if (t != null && t.Length >= 1) {
						// Both series share the same start and rate, so their points line up by
						// index.
						_missionTemperatureSeries = Utils.CreateGenericSeries(DateTimePicker1.Value, Conversions.ToInteger(cmbSampleRate.Text), t, "Temperature", "LineChart", Color.Red, "");
						_missionHumiditySeries = Utils.CreateGenericSeries(DateTimePicker1.Value, Conversions.ToInteger(cmbSampleRate.Text), h, "Humidity", "LineChart", Color.Blue, "");
						Chart1.Series.Add(_missionTemperatureSeries);
						Chart1.Series.Add(_missionHumiditySeries);
						//Apply format
						Dundas.Charting.WinControl.Chart x = Chart1;
						Utils.LoadGenericChartLayout(ref x);
						Chart1 = x;
						Dundas.Charting.WinControl.ChartAreaCollection subSampleChartAreas2Y = Chart1.ChartAreas;
						Dundas.Charting.WinControl.ChartAreaCollection subSampleChartAreas2 = subSampleChartAreas2Y;
						int aboutChartAreaIndex = 0;
						Dundas.Charting.WinControl.ChartArea subSampleChartArea2 = subSampleChartAreas2[aboutChartAreaIndex];
						Utils.ApplyChartAreaStyle(ref subSampleChartArea2);
						subSampleChartAreas2[aboutChartAreaIndex] = subSampleChartArea2;
						// The legend is set up through the same copy-and-write-back on Chart1.
						x = Chart1;
						Utils.SetupLegend(ref x);
						Chart1 = x;
						//Export Chart Data
						DataSet rawMissionData = Chart1.DataManipulator.ExportSeriesValues(_missionTemperatureSeries);
						if (_missionHumiditySeries != null) {
							// The humidity values are added to the temperature table as a Humidity
							// column. Row i takes column 1 of row i from the humidity export,
							// converted to Decimal, so the rows are matched by position.
							rawMissionData.Tables[0].Columns.Add("Humidity");
							DataSet h2 = Chart1.DataManipulator.ExportSeriesValues(_missionHumiditySeries);
							for (int i = 0; i <= h2.Tables[0].Rows.Count - 1; i++) {
								rawMissionData.Tables[0].Rows[i]["Humidity"] = Conversions.ToDecimal(h2.Tables[0].Rows[i][1]);
							}
						}
						dgRawMissionData.DataSource = rawMissionData;
						//Must bind grid data souce to data
						SetupRawMissionGrid();
					}
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.Message);
				MessageBox.Show(ex.StackTrace);
			} finally {
				try {
					portAdapter.endExclusive();
					portAdapter.freePort();
				} catch (Exception ex) {
					//Do Nothing
				}
			}
		}

		/// <summary>
		/// Temperature-only reader for family 0x41 devices. It follows the Hygrochron reader step
		/// for step, but reads channel 0 alone and exports a single series.
		/// </summary>
		private void GetThermochron4kMissionData()
		{
			DSPortAdapter portAdapter = null;
			MaxDataLoggerSampleCount = 4096;
			try {
				portAdapter = OneWireAccessProvider.DefaultAdapter;

				try {
					portAdapter.endExclusive();
				} catch (Exception ex) {
					//Do Nothing
				}

				portAdapter.beginExclusive(true);
				//Look for - and verify the existence of - a Thermochron 4k with the
				//specific family code (devices with family codes other than 0x41 are ignored)
				portAdapter.targetFamily(0x41);
				//Main loop to continue SEARCHING for VALID Thermochrons
				portAdapter.setSearchAllDevices();
				//acquire the container object for that device
				OneWireContainer thermoLoggerContainer = (OneWireContainer)portAdapter.FirstDeviceContainer;
				// As in the other readers, casts that fail are ignored and the last device that
				// casts is the one read.
				OneWireContainer41 thermo4kLoggerType = null;
				while (((OneWireContainer)thermoLoggerContainer) != null) {
					try {
						thermo4kLoggerType = (OneWireContainer41)thermoLoggerContainer;
					} catch (Exception ex) {
						//Not a DS1922
					}
					thermoLoggerContainer = (OneWireContainer)portAdapter.NextDeviceContainer;
				}
				//Check if any valid container has been found
				if (((OneWireContainer)thermo4kLoggerType) != null) {
					thermo4kLoggerType.loadMissionResults();
					//Check if mission is running
					_isMissionInProgress = thermo4kLoggerType.MissionRunning;
					if (_isMissionInProgress) {
						lblMissionStatus.Text = "The current datalogger is running!";
						lblMissionStatus.ForeColor = Color.Red;
					} else {
						ToolStripButton1.Enabled = false;
					}
					chkEnableRollOver.Checked = thermo4kLoggerType.MissionRolloverEnabled;
					// This is rounded to whole minutes and kept within the 1..255 list before
					// display, so the ToInteger reads of cmbSampleRate.Text later get an item.
					cmbSampleRate.Text = Conversions.ToString(Math.Min(255, Math.Max(1, Conversions.ToInteger(thermo4kLoggerType.getMissionSampleRate(0) / 60d))));
					DateTimePicker1.Value = new DateTime(thermo4kLoggerType.getMissionTimeStamp(0)).ToLocalTime();
					//Read user memory
					IEnumerator banks = thermo4kLoggerType.MemoryBanks;
					while (banks.MoveNext()) {
						MemoryBank m = (MemoryBank)banks.Current;
						if (m.BankDescription == "User Data Memory") {
							string tmpDataHex = null;
							byte[] tmpBuff = new byte[33];
							int loc = 32;
							m.read(0, false, tmpBuff, 0, 32);
							tmpDataHex = Convert.toHexString(tmpBuff, 0, loc);
							TextBox1.Text = Utils.ConvertHexToString(tmpDataHex);

							m.read(32, false, tmpBuff, 0, 32);
							tmpDataHex = Convert.toHexString(tmpBuff, 0, loc);
							TextBox2.Text = Utils.ConvertHexToString(tmpDataHex);

							m.read(96, false, tmpBuff, 0, 32);
							tmpDataHex = Convert.toHexString(tmpBuff, 0, loc);
							TextBox3.Text = Utils.ConvertHexToString(tmpDataHex);

							m.read(64, false, tmpBuff, 0, 32);
							tmpDataHex = Convert.toHexString(tmpBuff, 0, loc);
							TextBox4.Text = Utils.ConvertHexToString(tmpDataHex);

							m.read(128, false, tmpBuff, 0, 32);
							tmpDataHex = Convert.toHexString(tmpBuff, 0, loc);
							TextBox5.Text = Utils.ConvertHexToString(tmpDataHex);

							m.read(160, false, tmpBuff, 0, 32);
							tmpDataHex = Convert.toHexString(tmpBuff, 0, loc);
							TextBox6.Text = Utils.ConvertHexToString(tmpDataHex);

							m.read(192, false, tmpBuff, 0, 32);
							tmpDataHex = Convert.toHexString(tmpBuff, 0, loc);
							TextBox7.Text = Utils.ConvertHexToString(tmpDataHex);
						}
					}

					//Read Mission Results
					double[] t = null;
					// A failure inside the sample loop is swallowed. The array then keeps the
					// values read so far, with zeros after them.
					if (thermo4kLoggerType.getMissionSampleCount(0) > 0) {
						try {
							t = new double[thermo4kLoggerType.getMissionSampleCount(0)];
							if (t.Length > 0) {
								for (int i = 0; i <= t.Length - 1; i++) {
									t[i] = Math.Round(thermo4kLoggerType.getMissionSample(0, i), 2);
								}
							}
						} catch (Exception ex) {
							//nothing to do here
						}
					}

					//Check if roll-over ocurred and if so update information and chart
					if (chkEnableRollOver.Checked) {
						// Roll-over is trusted only when the device reports it and the total
						// exceeds 4096.
						RollOverOccurred = thermo4kLoggerType.hasMissionRolloverOccurred();
						if (RollOverOccurred) {
							NumberOfMissionSamples = thermo4kLoggerType.getMissionSampleCountTotal(0);
							if (NumberOfMissionSamples > MaxDataLoggerSampleCount) {
								RollOverOccurred = true;
								DateTimePicker1.Value = DateTimePicker1.Value.AddMinutes((NumberOfMissionSamples - MaxDataLoggerSampleCount) * Conversions.ToInteger(cmbSampleRate.Text));
								lblRolloverOccurred.Visible = true;
								lblRolloverOccurred.Text = "Roll-over has occurred!";
							} else {
								RollOverOccurred = false;
								lblRolloverOccurred.Visible = true;
								lblRolloverOccurred.Text = "Roll-over has NOT occurred.";
							}
						}
					}
					// The chart and grid are built only when at least one temperature sample was
					// read.
					if (t != null && t.Length >= 1) {
						_missionTemperatureSeries = Utils.CreateGenericSeries(DateTimePicker1.Value, Conversions.ToInteger(cmbSampleRate.Text), t, "Temperature", "LineChart", Color.Red, "");
						Chart1.Series.Add(_missionTemperatureSeries);
						Dundas.Charting.WinControl.Chart x = Chart1;
						Utils.LoadGenericChartLayout(ref x);
						Chart1 = x;
						Dundas.Charting.WinControl.ChartAreaCollection subSampleChartAreas2Z = Chart1.ChartAreas;
						Dundas.Charting.WinControl.ChartAreaCollection subSampleChartAreas2 = subSampleChartAreas2Z;
						int aboutChartAreaIndex = 0;
						Dundas.Charting.WinControl.ChartArea subSampleChartArea2 = subSampleChartAreas2[aboutChartAreaIndex];
						Utils.ApplyChartAreaStyle(ref subSampleChartArea2);
						subSampleChartAreas2[aboutChartAreaIndex] = subSampleChartArea2;
						x = Chart1;
						Utils.SetupLegend(ref x);
						Chart1 = x;
						//Export Chart Data
						DataSet rawMissionData = Chart1.DataManipulator.ExportSeriesValues(_missionTemperatureSeries);
						dgRawMissionData.DataSource = rawMissionData; //must bind grid data souce to data
						SetupRawMissionGrid();
					}
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.Message);
				MessageBox.Show(ex.StackTrace);
			} finally {
				try {
					portAdapter.endExclusive();
					portAdapter.freePort();
				} catch (Exception ex) {
					//Do Nothing
				}
			}
		}

		/// <summary>
		/// Joins the values with ";" and uses "," as the decimal mark. For example, {1.5, 2.25,
		/// 3.75} gives "1,5;2,25;3,75".
		/// </summary>
		private string CreateCSV(double[] input)
		{
			string dataStringOut = null;
			int inputLength;
			System.Globalization.NumberFormatInfo nf;
			System.Text.StringBuilder fileSB;
			double[] tempSeries;

			try {
				tempSeries = input;
				inputLength = input.Length;
				fileSB = new System.Text.StringBuilder();
				nf = new System.Globalization.NumberFormatInfo();
				// All values except the last are formatted with this comma separator. The last
				// value uses the current culture, so the final Replace turns any remaining "."
				// into ",".
				nf.NumberDecimalSeparator = ",";

				if (tempSeries.Length > 0) {
					// A single value is written without a separator.
					if (inputLength == 1) {
						fileSB.Append(tempSeries[0].ToString());
					} else {
						for (int i = 0; i <= Information.UBound(tempSeries, 1); i++) {
							if (i < Information.UBound(tempSeries, 1)) {
								fileSB.Append(tempSeries[i].ToString(nf));
								fileSB.Append(";");
							} else {
								fileSB.Append(tempSeries[i].ToString());
							}
						}
					}
				}

				// An empty array yields "". A null input throws at input.Length, shows the message
				// and returns null.
				dataStringOut = fileSB.Replace(".", ",").ToString();
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, "Error in CreateCSV");
			}

			return dataStringOut;
		}

		/// <summary>
		/// Must run after a DataSet is bound, because it reads band 0 and its columns X and Y.
		/// </summary>
		private void SetupRawMissionGrid()
		{
			// Turns row selectors on, overriding the False set in InitializeComponent.
			dgRawMissionData.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			dgRawMissionData.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Synchronized;
			dgRawMissionData.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;

			this.dgRawMissionData.Width = 300;

			Infragistics.Win.UltraWinGrid.UltraGridBand tmpBand = this.dgRawMissionData.DisplayLayout.Bands[0];

			// X is shown as date and time with a date-time input mask, and Y is captioned
			// Temperature. The Humidity column added by the Hygrochron reader keeps its own name.
			tmpBand.Columns["X"].Header.Caption = "Date & Time";
			tmpBand.Columns["X"].MaskInput = "{date} {time}";
			tmpBand.Columns["Y"].Header.Caption = "Temperature";
			dgRawMissionData.KeyActionMappings.IsActionAllowed(Infragistics.Win.UltraWinGrid.UltraGridAction.ToggleRowSelection, (long)dgRawMissionData.CurrentState);
		}

		/// <summary>
		/// Runs when the grid builds its layout after binding. It allows multi-cell operations and
		/// makes a click select the cell, replacing the designer's EditAndSelectText. Updates stay
		/// off because the designer set AllowUpdate to False.
		/// </summary>
		private void dgRawMissionData_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			e.Layout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.All;
			e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
		}

		/// <summary>
		/// Only multi-cell operation errors are handled here; other error types pass through
		/// unchanged.
		/// </summary>
		private void dgRawMissionData_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
		{
			//In the event of an error, we will cancel the error as
			//we don't want the user to edit existing cells, but still
			//require updates while still remaining 'grid bound'
			if ((e.ErrorType == Infragistics.Win.UltraWinGrid.ErrorType.MultiCellOperation)) {
				// Cancel stops the grid's own error display, and the message built below is shown
				// instead.
				e.Cancel = true;

				Infragistics.Win.UltraWinGrid.UltraGridCell cell;
				System.Text.StringBuilder builder = new System.Text.StringBuilder();
				builder.AppendFormat("An error has occurred during the {0} operation", e.MultiCellOperationErrorInfo.Operation.ToString());
				builder.Append(System.Environment.NewLine);
				builder.Append("The error was as follows:");
				builder.Append(System.Environment.NewLine);
				builder.Append(System.Environment.NewLine);
				builder.AppendFormat("\"{0}\"", e.ErrorText);

				cell = e.MultiCellOperationErrorInfo.ErrorCell;

				// The error cell may be null. Its zero-based row index and column caption are
				// added only when a cell is present.
				if (cell != null) {
					Int32 rowIndex = cell.Row.Index;
					String columnName = cell.Column.Header.Caption;

					builder.Append(System.Environment.NewLine);
					builder.AppendFormat("The error occurred on Row {0} in Column {1}", rowIndex, columnName);
				}

				MessageBox.Show(this, builder.ToString());
			}
		}

		/// <summary>
		/// Stops the mission on one logger over its own adapter session. It returns false only when
		/// an exception reaches the catch, after showing its message.
		/// </summary>
		private bool StopDataloggerMission()
		{
			DSPortAdapter portAdapter = null;
			try {
				portAdapter = OneWireAccessProvider.DefaultAdapter;

				try {
					portAdapter.endExclusive();
				} catch (Exception ex) {
					//Do Nothing
				}

				portAdapter.beginExclusive(true);
				// Every family is searched, so both the 0x21 and the 0x41 logger types can be
				// found in one pass.
				portAdapter.targetAllFamilies();
				//acquire the container object for that device
				OneWireContainer thermoLoggerContainer = (OneWireContainer)portAdapter.FirstDeviceContainer;
				OneWireContainer21 thermoLoggerType = null;
				OneWireContainer41 hygroLoggerType = null;
				// Each device is tried as both container types, and the last device of each type
				// is kept.
				while (((OneWireContainer)thermoLoggerContainer) != null) {
					try {
						thermoLoggerType = (OneWireContainer21)thermoLoggerContainer;
					} catch (Exception ex) {
						//Not a DS1921
					}
					try {
						hygroLoggerType = (OneWireContainer41)thermoLoggerContainer;
					} catch (Exception ex) {
						//Not a DS1922
					}
					thermoLoggerContainer = (OneWireContainer)portAdapter.NextDeviceContainer;
				}
				//Check if any valid container has been found
				if (((OneWireContainer)thermoLoggerType) != null) {
					thermoLoggerType.disableMission();
				} else if (((OneWireContainer)hygroLoggerType) != null) {
					hygroLoggerType.stopMission();
				}
				return true;
			} catch (Exception ex) {
				MessageBox.Show(ex.Message);
				return false;
			} finally {
				try {
					portAdapter.endExclusive();
					portAdapter.freePort();
				} catch (Exception ex) {
					//Do Nothing
				}
			}
		}

		/// <summary>
		/// The status, running flag and button change only after StopDataloggerMission returns
		/// true. On failure the form stays as it was and asks the user to retry.
		/// </summary>
		private void ToolStripButton1_Click(System.Object sender, System.EventArgs e)
		{
			if (StopDataloggerMission()) {
				_isMissionInProgress = false;
				lblMissionStatus.Text = "The current datalogger is stopped.";
				lblMissionStatus.ForeColor = Color.Black;
				ToolStripButton1.Enabled = false;
				MessageBox.Show("Datalogger Stopped.");
			} else {
				MessageBox.Show("An error occurred while trying to stop the Datalogger.\r\nPlease try again");
			}
		}

		private void ToolStripButton2_Click(System.Object sender, System.EventArgs e)
		{
			// The export works on whatever table is bound to the grid. Before a reader binds data,
			// that is only the two designer columns.
			Utils.ExportAsCSV(this, SaveFileDialog1, dgRawMissionData);
		}

		private void ToolStripButton3_Click(System.Object sender, System.EventArgs e)
		{
			// The same grid contents go through the form's exporter component, with
			// SaveFileDialog1 passed in as the file dialog.
			Utils.ExportAsExcel97(this, SaveFileDialog1, dgRawMissionData, UltraGridExcelExporter1);
		}

		#endregion

		#endregion

	}
}
