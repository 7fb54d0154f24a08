using System;
using System.Windows.Forms;
using Calvetix.GCDriver.GC2030Definitions;

namespace Calvetix.GCDriver.GC2030UI.Method
{
	//-----------------------------------------------------------------------

	/// <summary>
	/// Dialog for adding or editing one row of the AFT switching program.
	/// </summary>
	public partial class AftSwPrgSettingForm : Form
	{
		//-----------------------------------------------------------------------

		private IViewModelAFTSwitchingProgram _swPrgData;
		private DialogMode _mode;
		private int _rowIndex;

		//-----------------------------------------------------------------------

		/// <summary>
		/// Initializes a new instance of the <see cref="AftSwPrgSettingForm"/> class.
		/// </summary>
		public AftSwPrgSettingForm()
		{
			InitializeComponent();
		}

		//-----------------------------------------------------------------------

		/// <summary>
		/// Initializes the specified sw PRG data.
		/// </summary>
		/// <param name="swPrgData">The sw PRG data.</param>
		public void Initialize(IViewModelAFTSwitchingProgram swPrgData)
		{
			// Add mode passes row index -1. Only the Edit handler reads _rowIndex, so this value
			// is never used.
			Initialize(swPrgData, DialogMode.Add, -1, 0.01, 0.01);
		}

		//-----------------------------------------------------------------------

		/// <summary>
		/// Initializes the specified sw PRG data.
		/// </summary>
		/// <param name="swPrgData">The sw PRG data.</param>
		/// <param name="rowIndex">Index of the row.</param>
		/// <param name="startTime">The start time.</param>
		/// <param name="endTime">The end time.</param>
		public void Initialize(IViewModelAFTSwitchingProgram swPrgData, int rowIndex, double startTime, double endTime)
		{
			Initialize(swPrgData, DialogMode.Edit, rowIndex, startTime, endTime);
		}

		//-----------------------------------------------------------------------

		/// <summary>
		/// Initializes the specified sw PRG data.
		/// </summary>
		/// <param name="swPrgData">The sw PRG data.</param>
		/// <param name="mode">The mode.</param>
		/// <param name="rowIndex">Index of the row.</param>
		/// <param name="startTime">The start time.</param>
		/// <param name="endTime">The end time.</param>
		private void Initialize(IViewModelAFTSwitchingProgram swPrgData, DialogMode mode, int rowIndex, double startTime, double endTime)
		{
			this._swPrgData = swPrgData;
			this._mode = mode;
			this._rowIndex = rowIndex;

			// F2 always gives two decimals in the current culture's format, so the default 0.01
			// shows as "0.01". The text goes back to the view model unparsed, so its parsing has
			// to accept this culture's decimal separator.
			this._txtStartTime.Text = startTime.ToString("F2");
			this._txtEndTime.Text = endTime.ToString("F2");

			// Exactly one of Add and Edit is visible. AcceptButton is tied to that button so Enter
			// runs the same save path as clicking it.
			this._btnAdd.Visible = (this._mode == DialogMode.Add);
			this._btnEdit.Visible = (this._mode == DialogMode.Edit);
			if (this._mode == DialogMode.Add)
			{
				this.AcceptButton = this._btnAdd;
			}
			else
			{
				this.AcceptButton = this._btnEdit;
			}
		}

		//-----------------------------------------------------------------------

		private void _btnAdd_Click(object sender, EventArgs e)
		{
			string msg;
			// On a failed validation the method returns without setting DialogResult, so the
			// dialog stays open for correction.
			if (!_swPrgData.AddAndValidateData(_txtStartTime.Text, _txtEndTime.Text, out msg))
			{
				MessageBox.Show(msg, MethodUIResources.AFTSwPrg_ErrorDlgCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		//-----------------------------------------------------------------------

		private void _btnEdit_Click(object sender, EventArgs e)
		{
			string msg;
			// The stored row index from Initialize picks the row to replace. It is only meaningful
			// in Edit mode.
			if (!_swPrgData.EditAndValidateData(this._rowIndex, _txtStartTime.Text, _txtEndTime.Text, out msg))
			{
				MessageBox.Show(msg, MethodUIResources.AFTSwPrg_ErrorDlgCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		//-----------------------------------------------------------------------

		private void _btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		//-----------------------------------------------------------------------

		private void _btnHelp_Click(object sender, EventArgs e)
		{
			this.ShowHelp();
		}

		//-----------------------------------------------------------------------

		private void AftSwPrgSettingForm_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// F1 is marked handled only when the help page actually opened.
			hlpevent.Handled = ShowHelp();
		}

		//-----------------------------------------------------------------------

		private bool ShowHelp()
		{
			return GC2030HelpLauncher.ShowHelp(this, GC2030HelpID.Method_AFT_SwitchingProgramSettings);
		}

		//-----------------------------------------------------------------------

		///<summary>
		/// DialogMode
		///</summary>
		public enum DialogMode
		{
			Add,
			Edit,
		}
	}
}
