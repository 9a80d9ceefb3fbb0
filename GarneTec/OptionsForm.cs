/*
 * Lets the user edit the CSV export preferences and keeps them in the application settings. On
 * load, the saved values fill the combo boxes, the check box and the delimiter radio buttons.
 * Changing the date delimiter rebuilds the date-notation choices, and the check box enables or
 * disables the three combos. Ok writes every value back, saves and closes the form. The control
 * event handlers are attached through the designer's property setters when InitializeComponent
 * assigns each control.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Infragistics.Win.UltraWinEditors;

namespace GarneTec
{
	public partial class OptionsForm : System.Windows.Forms.Form
	{

		public OptionsForm()
		{
			Load += OptionsForm_Load;
			InitializeComponent();
		}

		private void OptionsForm_Load(object sender, System.EventArgs e)
		{
			try {
				//PERSISTENCE SETTINGS ON LOAD============
				//--------------------------------------
				LoadDecimalDelimiters();
				// The decimal list is filled first so the saved value can match an item. The date
				// delimiter is set before the notation so that its ValueChanged handler, when the
				// value changes, rebuilds the notation list the next line selects from.
				this.cmbDateDelimiter.Value = My.MySettings.Default.ExportCSVDateDelimiter;
				this.cmbDateNotation.Value = My.MySettings.Default.ExportCSVDateNotation;
				this.cmbDecimalDelimiter.Value = My.MySettings.Default.ExportCSVDecimalDelimiter;
				this.chkUseCSVDefaultSettings.Checked = My.MySettings.Default.ExportCSVUseDefaultSettings;

				// The column delimiter is stored as a word. Any value other than the four known
				// names selects Semicolon.
				string strDelimiter = (My.MySettings.Default.ExportCSVColumnDelimiter);
				if (Operators.CompareString(strDelimiter, "Tab", false) == 0) {
					this.rbtTab.Checked = true;
				} else if (Operators.CompareString(strDelimiter, "Semicolon", false) == 0) {
					this.rbtSemicolon.Checked = true;
				} else if (Operators.CompareString(strDelimiter, "Comma", false) == 0) {
					this.rbtComma.Checked = true;
				} else if (Operators.CompareString(strDelimiter, "Space", false) == 0) {
					this.rbtSpace.Checked = true;
				} else {
					this.rbtSemicolon.Checked = true;
				}
				//--------------------------------------
			} catch (Exception ex) {
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Each item pairs the stored value, the character, with its display text.
		/// </summary>
		private void LoadDecimalDelimiters()
		{
			this.cmbDecimalDelimiter.Items.Clear();
			this.cmbDecimalDelimiter.Items.Add(",", "Comma (,)");
			this.cmbDecimalDelimiter.Items.Add(".", "Point (.)");
		}

		/// <summary>
		/// Each item's value is a date format string and its display text a readable label, both
		/// built with the current delimiter. For example, "/" gives "MM/dd/yyyy HH:mm" shown as
		/// "Month/Day/Year". The old index is restored after Clear, so the same position stays
		/// selected with the new delimiter.
		/// </summary>
		private void LoadDateNotations()
		{
			int intSelectedIndex = this.cmbDateNotation.SelectedIndex;
			string strDateDelimiter = this.cmbDateDelimiter.Text.Trim();
			this.cmbDateNotation.Items.Clear();
			this.cmbDateNotation.Items.Add(string.Format("MM{0}dd{0}yyyy HH:mm", strDateDelimiter),
				string.Format("Month{0}Day{0}Year", strDateDelimiter));
			this.cmbDateNotation.Items.Add(string.Format("dd{0}MM{0}yyyy HH:mm", strDateDelimiter),
				string.Format("Day{0}Month{0}Year", strDateDelimiter));
			this.cmbDateNotation.Items.Add(string.Format("yyy{0}MM{0}dd HH:mm", strDateDelimiter),
				string.Format("Year{0}Month{0}Day", strDateDelimiter));
			this.cmbDateNotation.Items.Add(string.Format("MM{0}yyyy{0}dd HH:mm", strDateDelimiter),
				string.Format("Month{0}Year{0}Day", strDateDelimiter));
			this.cmbDateNotation.Items.Add(string.Format("dd{0}yyyy{0}MM HH:mm", strDateDelimiter),
				string.Format("Day{0}Year{0}Month", strDateDelimiter));
			this.cmbDateNotation.Items.Add(string.Format("yyyy{0}dd{0}MM HH:mm", strDateDelimiter),
				string.Format("Year{0}Day{0}Month", strDateDelimiter));
			this.cmbDateNotation.SelectedIndex = intSelectedIndex;
		}

		/// <summary>
		/// The column delimiter radio buttons stay editable whichever way this is set.
		/// </summary>
		private void chkUseCSVDefaultSettings_CheckedChanged(object sender, System.EventArgs e)
		{
			this.cmbDateDelimiter.Enabled = !this.chkUseCSVDefaultSettings.Checked;
			this.cmbDateNotation.Enabled = !this.chkUseCSVDefaultSettings.Checked;
			this.cmbDecimalDelimiter.Enabled = !this.chkUseCSVDefaultSettings.Checked;
		}

		private void cmbDateDelimiter_ValueChanged(object sender, System.EventArgs e)
		{
			LoadDateNotations();
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// The delimiter is read from Text, so a typed value is kept. The other two combos
			// store their item value.
			My.MySettings.Default.ExportCSVDateDelimiter = this.cmbDateDelimiter.Text;
			My.MySettings.Default.ExportCSVDateNotation = Conversions.ToString(this.cmbDateNotation.Value);
			My.MySettings.Default.ExportCSVDecimalDelimiter = Conversions.ToString(this.cmbDecimalDelimiter.Value);
            My.MySettings.Default.ExportCSVUseDefaultSettings = this.chkUseCSVDefaultSettings.Checked;
            
			// If no radio button is checked, the previous column delimiter setting is left
			// unchanged.
			if (this.rbtTab.Checked) {
				My.MySettings.Default.ExportCSVColumnDelimiter = "Tab";
			} else if (this.rbtSemicolon.Checked) {
				My.MySettings.Default.ExportCSVColumnDelimiter = "Semicolon";
			} else if (this.rbtComma.Checked) {
				My.MySettings.Default.ExportCSVColumnDelimiter = "Comma";
			} else if (this.rbtSpace.Checked) {
				My.MySettings.Default.ExportCSVColumnDelimiter = "Space";
			}

			// Writes the changed settings to storage so they outlast this session.
			My.MySettings.Default.Save();

			MessageBox.Show("Preferences Saved", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			this.Close();
		}

	}

}
