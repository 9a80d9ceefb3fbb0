using Infragistics.Win.UltraWinEditors;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GarneTec
{
	[DesignerGenerated()]
	public partial class OptionsForm : System.Windows.Forms.Form
	{
		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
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
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.TabPage3 = new System.Windows.Forms.TabPage();
			this.GroupBox4 = new System.Windows.Forms.GroupBox();
			this.GroupBox7 = new System.Windows.Forms.GroupBox();
			this.cmbDateDelimiter = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.cmbDateNotation = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.cmbDecimalDelimiter = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.chkUseCSVDefaultSettings = new System.Windows.Forms.CheckBox();
			this.Label2 = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.GroupBox5 = new System.Windows.Forms.GroupBox();
			this.rbtSpace = new System.Windows.Forms.RadioButton();
			this.rbtComma = new System.Windows.Forms.RadioButton();
			this.rbtSemicolon = new System.Windows.Forms.RadioButton();
			this.rbtTab = new System.Windows.Forms.RadioButton();
			this.TabControl1 = new System.Windows.Forms.TabControl();
			this.TabPage3.SuspendLayout();
			this.GroupBox4.SuspendLayout();
			this.GroupBox7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.cmbDateDelimiter).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.cmbDateNotation).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.cmbDecimalDelimiter).BeginInit();
			this.GroupBox5.SuspendLayout();
			this.TabControl1.SuspendLayout();
			this.SuspendLayout();
			//
			//btnCancel
			//
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(372, 444);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			//
			//btnOk
			//
			this.btnOk.Location = new System.Drawing.Point(291, 444);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 7;
			this.btnOk.Text = "&Ok";
			this.btnOk.UseVisualStyleBackColor = true;
			//
			//TabPage3
			//
			this.TabPage3.Controls.Add(this.GroupBox4);
			this.TabPage3.Location = new System.Drawing.Point(4, 22);
			this.TabPage3.Name = "TabPage3";
			this.TabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.TabPage3.Size = new System.Drawing.Size(434, 400);
			this.TabPage3.TabIndex = 2;
			this.TabPage3.Text = "Data Export";
			this.TabPage3.UseVisualStyleBackColor = true;
			//
			//GroupBox4
			//
			this.GroupBox4.Controls.Add(this.GroupBox7);
			this.GroupBox4.Controls.Add(this.GroupBox5);
			this.GroupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GroupBox4.Location = new System.Drawing.Point(3, 3);
			this.GroupBox4.Name = "GroupBox4";
			this.GroupBox4.Size = new System.Drawing.Size(428, 394);
			this.GroupBox4.TabIndex = 2;
			this.GroupBox4.TabStop = false;
			this.GroupBox4.Text = "CSV Settings";
			//
			//GroupBox7
			//
			this.GroupBox7.Controls.Add(this.cmbDateDelimiter);
			this.GroupBox7.Controls.Add(this.cmbDateNotation);
			this.GroupBox7.Controls.Add(this.cmbDecimalDelimiter);
			this.GroupBox7.Controls.Add(this.chkUseCSVDefaultSettings);
			this.GroupBox7.Controls.Add(this.Label2);
			this.GroupBox7.Controls.Add(this.Label3);
			this.GroupBox7.Location = new System.Drawing.Point(100, 19);
			this.GroupBox7.Name = "GroupBox7";
			this.GroupBox7.Size = new System.Drawing.Size(322, 161);
			this.GroupBox7.TabIndex = 10;
			this.GroupBox7.TabStop = false;
			//
			//cmbDateDelimiter
			//
			this.cmbDateDelimiter.Location = new System.Drawing.Point(219, 70);
			this.cmbDateDelimiter.Name = "cmbDateDelimiter";
			this.cmbDateDelimiter.Size = new System.Drawing.Size(75, 21);
			this.cmbDateDelimiter.TabIndex = 9;
			//
			//cmbDateNotation
			//
			this.cmbDateNotation.Location = new System.Drawing.Point(102, 70);
			this.cmbDateNotation.Name = "cmbDateNotation";
			this.cmbDateNotation.Size = new System.Drawing.Size(111, 21);
			this.cmbDateNotation.TabIndex = 9;
			//
			//cmbDecimalDelimiter
			//
			this.cmbDecimalDelimiter.Location = new System.Drawing.Point(102, 43);
			this.cmbDecimalDelimiter.Name = "cmbDecimalDelimiter";
			this.cmbDecimalDelimiter.Size = new System.Drawing.Size(111, 21);
			this.cmbDecimalDelimiter.TabIndex = 9;
			//
			//chkUseCSVDefaultSettings
			//
			this.chkUseCSVDefaultSettings.AutoSize = true;
			this.chkUseCSVDefaultSettings.Location = new System.Drawing.Point(6, 19);
			this.chkUseCSVDefaultSettings.Name = "chkUseCSVDefaultSettings";
			this.chkUseCSVDefaultSettings.Size = new System.Drawing.Size(119, 17);
			this.chkUseCSVDefaultSettings.TabIndex = 8;
			this.chkUseCSVDefaultSettings.Text = "Use default settings";
			this.chkUseCSVDefaultSettings.UseVisualStyleBackColor = true;
			//
			//Label2
			//
			this.Label2.AutoSize = true;
			this.Label2.Location = new System.Drawing.Point(7, 47);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(89, 13);
			this.Label2.TabIndex = 6;
			this.Label2.Text = "Decimal delimiter:";
			//
			//Label3
			//
			this.Label3.AutoSize = true;
			this.Label3.Location = new System.Drawing.Point(7, 74);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(74, 13);
			this.Label3.TabIndex = 6;
			this.Label3.Text = "Date notation:";
			//
			//GroupBox5
			//
			this.GroupBox5.Controls.Add(this.rbtSpace);
			this.GroupBox5.Controls.Add(this.rbtComma);
			this.GroupBox5.Controls.Add(this.rbtSemicolon);
			this.GroupBox5.Controls.Add(this.rbtTab);
			this.GroupBox5.Location = new System.Drawing.Point(6, 19);
			this.GroupBox5.Name = "GroupBox5";
			this.GroupBox5.Size = new System.Drawing.Size(88, 161);
			this.GroupBox5.TabIndex = 5;
			this.GroupBox5.TabStop = false;
			this.GroupBox5.Text = "Delimiters";
			//
			//rbtSpace
			//
			this.rbtSpace.AutoSize = true;
			this.rbtSpace.Location = new System.Drawing.Point(7, 89);
			this.rbtSpace.Name = "rbtSpace";
			this.rbtSpace.Size = new System.Drawing.Size(56, 17);
			this.rbtSpace.TabIndex = 0;
			this.rbtSpace.TabStop = true;
			this.rbtSpace.Text = "Space";
			this.rbtSpace.UseVisualStyleBackColor = true;
			//
			//rbtComma
			//
			this.rbtComma.AutoSize = true;
			this.rbtComma.Location = new System.Drawing.Point(7, 66);
			this.rbtComma.Name = "rbtComma";
			this.rbtComma.Size = new System.Drawing.Size(60, 17);
			this.rbtComma.TabIndex = 0;
			this.rbtComma.TabStop = true;
			this.rbtComma.Text = "Comma";
			this.rbtComma.UseVisualStyleBackColor = true;
			//
			//rbtSemicolon
			//
			this.rbtSemicolon.AutoSize = true;
			this.rbtSemicolon.Location = new System.Drawing.Point(7, 43);
			this.rbtSemicolon.Name = "rbtSemicolon";
			this.rbtSemicolon.Size = new System.Drawing.Size(74, 17);
			this.rbtSemicolon.TabIndex = 0;
			this.rbtSemicolon.TabStop = true;
			this.rbtSemicolon.Text = "Semicolon";
			this.rbtSemicolon.UseVisualStyleBackColor = true;
			//
			//rbtTab
			//
			this.rbtTab.AutoSize = true;
			this.rbtTab.Location = new System.Drawing.Point(7, 20);
			this.rbtTab.Name = "rbtTab";
			this.rbtTab.Size = new System.Drawing.Size(44, 17);
			this.rbtTab.TabIndex = 0;
			this.rbtTab.TabStop = true;
			this.rbtTab.Text = "Tab";
			this.rbtTab.UseVisualStyleBackColor = true;
			//
			//TabControl1
			//
			this.TabControl1.Controls.Add(this.TabPage3);
			this.TabControl1.Location = new System.Drawing.Point(12, 12);
			this.TabControl1.Name = "TabControl1";
			this.TabControl1.SelectedIndex = 0;
			this.TabControl1.Size = new System.Drawing.Size(442, 426);
			this.TabControl1.TabIndex = 6;
			//
			//OptionsForm
			//
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(469, 482);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.TabControl1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OptionsForm";
			this.Text = "Options";
			this.TabPage3.ResumeLayout(false);
			this.GroupBox4.ResumeLayout(false);
			this.GroupBox7.ResumeLayout(false);
			this.GroupBox7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.cmbDateDelimiter).EndInit();
			((System.ComponentModel.ISupportInitialize)this.cmbDateNotation).EndInit();
			((System.ComponentModel.ISupportInitialize)this.cmbDecimalDelimiter).EndInit();
			this.GroupBox5.ResumeLayout(false);
			this.GroupBox5.PerformLayout();
			this.TabControl1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private Button _btnCancel;

		internal virtual Button btnCancel
		{
			get { return _btnCancel; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _btnCancel = value; }
		}

		private Button _btnOk;

		internal virtual Button btnOk
		{
			get { return _btnOk; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler tempEventHandler = btnOk_Click;
				if (_btnOk != null) {
					_btnOk.Click -= tempEventHandler;
				}
				_btnOk = value;
				if (_btnOk != null) {
					_btnOk.Click += tempEventHandler;
				}
			}
		}

		private TabPage _TabPage3;

		internal virtual TabPage TabPage3
		{
			get { return _TabPage3; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TabPage3 = value; }
		}

		private GroupBox _GroupBox4;

		internal virtual GroupBox GroupBox4
		{
			get { return _GroupBox4; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _GroupBox4 = value; }
		}

		private GroupBox _GroupBox7;

		internal virtual GroupBox GroupBox7
		{
			get { return _GroupBox7; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _GroupBox7 = value; }
		}

		private CheckBox _chkUseCSVDefaultSettings;

		internal virtual CheckBox chkUseCSVDefaultSettings
		{
			get { return _chkUseCSVDefaultSettings; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler tempEventHandler = chkUseCSVDefaultSettings_CheckedChanged;
				if (_chkUseCSVDefaultSettings != null) {
					_chkUseCSVDefaultSettings.CheckedChanged -= tempEventHandler;
				}
				_chkUseCSVDefaultSettings = value;
				if (_chkUseCSVDefaultSettings != null) {
					_chkUseCSVDefaultSettings.CheckedChanged += tempEventHandler;
				}
			}
		}

		private Label _Label2;

		internal virtual Label Label2
		{
			get { return _Label2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label2 = value; }
		}

		private Label _Label3;

		internal virtual Label Label3
		{
			get { return _Label3; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label3 = value; }
		}

		private GroupBox _GroupBox5;

		internal virtual GroupBox GroupBox5
		{
			get { return _GroupBox5; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _GroupBox5 = value; }
		}

		private RadioButton _rbtSpace;

		internal virtual RadioButton rbtSpace
		{
			get { return _rbtSpace; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _rbtSpace = value; }
		}

		private RadioButton _rbtComma;

		internal virtual RadioButton rbtComma
		{
			get { return _rbtComma; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _rbtComma = value; }
		}

		private RadioButton _rbtSemicolon;

		internal virtual RadioButton rbtSemicolon
		{
			get { return _rbtSemicolon; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _rbtSemicolon = value; }
		}

		private RadioButton _rbtTab;

		internal virtual RadioButton rbtTab
		{
			get { return _rbtTab; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _rbtTab = value; }
		}

		private TabControl _TabControl1;

		internal virtual TabControl TabControl1
		{
			get { return _TabControl1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TabControl1 = value; }
		}

		private UltraComboEditor _cmbDateDelimiter;

		internal virtual UltraComboEditor cmbDateDelimiter
		{
			get { return _cmbDateDelimiter; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler tempEventHandler = cmbDateDelimiter_ValueChanged;
				if (_cmbDateDelimiter != null) {
					_cmbDateDelimiter.ValueChanged -= tempEventHandler;
				}
				_cmbDateDelimiter = value;
				if (_cmbDateDelimiter != null) {
					_cmbDateDelimiter.ValueChanged += tempEventHandler;
				}
			}
		}

		private UltraComboEditor _cmbDateNotation;

		internal virtual UltraComboEditor cmbDateNotation
		{
			get { return _cmbDateNotation; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _cmbDateNotation = value; }
		}

		private UltraComboEditor _cmbDecimalDelimiter;

		internal virtual UltraComboEditor cmbDecimalDelimiter
		{
			get { return _cmbDecimalDelimiter; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _cmbDecimalDelimiter = value; }
		}
	}
}
