/*
 * A grid editor for a timed pump program: each row holds a time, a flow, the B, C and D
 * concentrations with their curve numbers, and an A concentration derived as the remainder of the
 * maximum percent. UpdateUI loads a list of FlowProgramData into a DataTable bound to the grid and
 * keeps a reference to that same list. Later edits pass through ColumnChanging, which rounds and
 * checks each cell, and then ColumnChanged, which writes the row back into the list entry at the
 * same index and redraws the gradient graph. Errors are stored on table cells and also raised
 * through AddErrorEvent. Row copy, cut, paste and clear go through the clipboard on a separate STA
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.LCBaseUI.CommonEvent;
using Calvetix.LCDriver.LC2030.Pump.Properties;

namespace Calvetix.LCDriver.LC2030.Pump {
	/// <summary>
	/// The grid always ends with one empty row after the program rows; activating a cell in that
	/// row or pressing Enter on the last row copies the row above and appends a new empty row.
	/// </summary>
	public class AdvancedGradientSettingsUI : UserControl {
		/// <summary>
		/// Callback that returns the program line value given to
		/// AdvancedFlowProgramData.TimeProgramLine before each whole-program validation.
		/// </summary>
		internal delegate int DelegateGetTimeProgramLine();

		/// <summary>
		/// Invoked with no null check in UpdateUI, ValidateData, AddNewRow and paste, so it must be
		/// assigned before any of them runs.
		/// </summary>
		internal DelegateGetTimeProgramLine GetTimeProgramLine;

		/// <summary>
		/// Callback that receives the line number reported by ValidateFlowProgram, so the caller
		/// can mark that line.
		/// </summary>
		internal delegate void DelegateUpdateFlowProgramLine(int line);

		/// <summary>
		/// Invoked with no null check after each whole-program validation, so it must be assigned
		/// before UpdateUI.
		/// </summary>
		internal DelegateUpdateFlowProgramLine UpdateFlowProgramLine;

		/// <summary>
		/// The caller's list, held by reference: entry i mirrors table row i, and an entry is null
		/// while its row is incomplete or its time is not numeric. GetData drops those nulls.
		/// </summary>
		List<FlowProgramData> _timeProgramList = null;

		/// <summary>
		/// Set by SetReadOnlyMode; the cut, paste, clear and Enter handlers read it directly, so
		/// they stay blocked even when the context menu re-enables its items.
		/// </summary>
		bool _isReadOnly = false;

		/// <summary>
		/// Set when the grid cannot convert typed text for a cell; AfterExitEditMode clears that
		/// cell's error when editing ends.
		/// </summary>
		bool _hasDataError = false;

		/// <summary>
		/// Grid display formats: time to two decimals, flow to four unless SetFlowDecimalPoint
		/// selects three, concentrations to one.
		/// </summary>
		const string FormatTime = "f2";

		const string FormatFlow = "f4";

		const string FormatConc = "f1";

		/// <summary>
		/// Column indexes, not row indexes; they follow the column order the designer gives the
		/// table and the grid band, Time first and D.Curve last.
		/// </summary>
		static readonly int ROW_TIME = 0;

		static readonly int ROW_FLOW = 1;

		static readonly int ROW_A_CONC = 2;

		static readonly int ROW_B_CONC = 3;

		static readonly int ROW_C_CONC = 4;

		static readonly int ROW_D_CONC = 5;

		static readonly int ROW_B_CURVE = 6;

		static readonly int ROW_C_CURVE = 7;


		static readonly int ROW_D_CURVE = 8;


		/// <summary>
		/// SenderID base for AddErrorEvent; a row error uses this base plus the zero-based row
		/// index, so row 3 reports 203.
		/// </summary>
		static readonly int FORM_ERROR_BASE_INDEX = 200;


		private static readonly int DECIMAL_POINT_TIME = 2;


		static readonly int DECIMAL_POINT_CONC = 1;


		/// <summary>
		/// Line break for copied rows; GetTextList splits pasted text on it.
		/// </summary>
		static readonly string ENTER_STRING = "\r\n";

		/// <summary>
		/// Static hand-off between the UI thread and the short-lived STA clipboard threads, shared
		/// by every instance of the control.
		/// </summary>
		static string _clipboardText = "";

		/// <summary>
		/// Digits used to round flow in ColumnChanging and to build the step size in flow range
		/// messages, e.g. 4 gives a step of 0.0001.
		/// </summary>
		int _decimalPoint = 4;

		/// <summary>
		/// Upper flow bound for ValidateFlow and the flow messages; SetFlowDecimalPoint can replace
		/// it.
		/// </summary>
		double _maxFlow = FlowProgramData.MaxFlow;

		/// <summary>
		/// True while SetRowData(DataRow, DataRow) copies a row, so ColumnChanging does not mark
		/// the control dirty once per cell; the copy marks it once at the end.
		/// </summary>
		bool _changeRow = false;

		/// <summary>
		/// Method data set through BindingData; supplies stop time, initial flow and initial
		/// concentrations, and receives the highest program time.
		/// </summary>
		MethodUIData _data = null;

		private System.ComponentModel.IContainer components = null;
		private System.Data.DataSet _dataSet;
		private System.Data.DataTable _timeProgram;
		private System.Data.DataColumn Time;
		private System.Data.DataColumn Flow;
		private System.Data.DataColumn A_Conc;
		private Calvetix.LCDriver.CBM20A.CommonUI.CustomUltraGrid _ultraGridTimeProgram;
		private System.Data.DataColumn B_Conc;
		private System.Data.DataColumn C_Conc;
		private System.Data.DataColumn D_Conc;
		private System.Data.DataColumn B_Curve;
		private System.Data.DataColumn C_Curve;
		private System.Data.DataColumn D_Curve;
		private System.Windows.Forms.ErrorProvider _errorProvider;
		private System.Windows.Forms.ToolStripMenuItem _menuCut;
		private System.Windows.Forms.ToolStripMenuItem _menuCopy;
		private System.Windows.Forms.ToolStripMenuItem _menuPaste;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem _menuClear;
		private System.Windows.Forms.ToolStripMenuItem _menuSelectAll;
		private System.Windows.Forms.ContextMenuStrip _contextMenuStrip;

		/// <summary>
		/// Builds the designer layout and then applies formats and localised captions; the columns
		/// are reached by name, so renaming a designer column breaks these lookups.
		/// </summary>
		public AdvancedGradientSettingsUI() {
			InitializeComponent();

			// Cells with a data error show the error provider's icon.
			_ultraGridTimeProgram.DisplayLayout.Override.DataErrorCellAppearance.Image = _errorProvider.Icon.ToBitmap();

			IsDirty = false;
			FastLC = false;

			// Flow gets its format from SetFlowDecimalPoint so the default matches the four-digit
			// rounding in _decimalPoint.
			_ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_TIME].Format = FormatTime;
			SetFlowDecimalPoint(4, FlowProgramData.MaxFlow);
			_ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_A_CONC].Format = FormatConc;
			_ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_B_CONC].Format = FormatConc;
			_ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_C_CONC].Format = FormatConc;
			_ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_D_CONC].Format = FormatConc;

			// Captions come from resources and are also used in range messages built by
			// CheckColumn.
			_dataSet.Tables[0].Columns["Time"].Caption = Properties.Resources.FlowProgramSettingsUI_Time;
			_dataSet.Tables[0].Columns["Flow"].Caption = Properties.Resources.FlowProgramSettingsUI_Flow;
			_dataSet.Tables[0].Columns["A.Conc"].Caption = Properties.Resources.FlowProgramGridUI_A_Conc;
			_dataSet.Tables[0].Columns["B.Conc"].Caption = Properties.Resources.FlowProgramGridUI_B_Conc;
			_dataSet.Tables[0].Columns["C.Conc"].Caption = Properties.Resources.FlowProgramGridUI_C_Conc;
			_dataSet.Tables[0].Columns["D.Conc"].Caption = Properties.Resources.FlowProgramGridUI_D_Conc;
			_dataSet.Tables[0].Columns["B.Curve"].Caption = Properties.Resources.FlowProgramGridUI_B_Curve;
			_dataSet.Tables[0].Columns["C.Curve"].Caption = Properties.Resources.FlowProgramGridUI_C_Curve;
			_dataSet.Tables[0].Columns["D.Curve"].Caption = Properties.Resources.FlowProgramGridUI_D_Curve;
		}

		public EnumPumpMode PumpOperationMode { get; set; }

		public GradientGraphUI GraphUI { get; set; }

		public bool IsDirty { get; set; }

		public bool FastLC { get; set; }

		/// <summary>
		/// Flow format switches to three decimals only when decimalPoint is exactly 3; any other
		/// value uses four. The value is also kept for rounding and messages.
		/// </summary>
		internal void SetFlowDecimalPoint(int decimalPoint, double maxFlow) {
			_maxFlow = maxFlow;
			_decimalPoint = decimalPoint;

			if (decimalPoint == 3) {
				_ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_FLOW].Format = "f3";
			} else {
				_ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_FLOW].Format = FormatFlow;
			}
		}

		/// <summary>
		/// Load order matters: columns are shown for the pump mode, the caller's list is kept, rows
		/// are rebuilt, the first row is locked, then the whole program is validated and the graph
		/// drawn. GraphUI and the two callbacks must be set beforehand, and BindingData too unless
		/// the method stop time option is enabled.
		/// </summary>
		internal bool UpdateUI(double flow, List<FlowProgramData> timeProgram) {
			SetGridShow(this.PumpOperationMode);
			// Stored by reference, so every later edit changes the caller's list in place.
			_timeProgramList = timeProgram;

			// 初期値
			_dataSet.Tables[0].ColumnChanging -= new DataColumnChangeEventHandler(AdvancedGradientSettingsUI_ColumnChanging);
			// Handlers are detached only around this first clear; the default entry below goes
			// into the list, not the table, so no change events are involved.
			_dataSet.Tables[0].ColumnChanged -= new DataColumnChangeEventHandler(AdvancedGradientSettingsUI_ColumnChanged);
			_dataSet.Tables[0].Rows.Clear();

			// An empty program gets one starting entry at time 0 with the given flow, zero B, C
			// and D, and initial curves, and it is added to the caller's list.
			if (timeProgram.Count == 0) {
				FlowProgramData m = new FlowProgramData();
				m.Time = 0;
				m.Flow = flow;
				m.PercentB = 0;
				m.PercentC = 0;
				m.PercentD = 0;
				m.CurveB = FlowProgramData.InitCurve;
				m.CurveC = FlowProgramData.InitCurve;
				m.CurveD = FlowProgramData.InitCurve;
				timeProgram.Add(m);
			}

			// Handlers are attached again before rows are filled; values set on a row that is not
			// yet added give IndexOf -1, so the handlers do not touch the list or the dirty flag
			// for them.
			_dataSet.Tables[0].ColumnChanging += new DataColumnChangeEventHandler(AdvancedGradientSettingsUI_ColumnChanging);
			_dataSet.Tables[0].ColumnChanged += new DataColumnChangeEventHandler(AdvancedGradientSettingsUI_ColumnChanged);

			DataRow row = null;
			_dataSet.Tables[0].Clear();

			if (timeProgram != null && 0 < timeProgram.Count) {
				foreach (FlowProgramData data in timeProgram) {
					row = _dataSet.Tables[0].NewRow();
					SetRowData(row, data);
					_dataSet.Tables[0].Rows.Add(row);
				}
			}

			// The trailing empty row that lets the user extend the program.
			row = _dataSet.Tables[0].NewRow();
			_dataSet.Tables[0].Rows.Add(row);
			// Row 0 is the starting condition: its time and flow are locked, and its concentration
			// and curve cells are disabled and drawn silver. UpdatedInitFlow and UpdateFlow set
			// them from the method data.
			_ultraGridTimeProgram.Rows[0].Cells[ROW_TIME].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			_ultraGridTimeProgram.Rows[0].Cells[ROW_FLOW].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			_ultraGridTimeProgram.Rows[0].Cells[ROW_FLOW].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			_ultraGridTimeProgram.Rows[0].Cells[ROW_B_CONC].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			_ultraGridTimeProgram.Rows[0].Cells[ROW_C_CONC].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			_ultraGridTimeProgram.Rows[0].Cells[ROW_D_CONC].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			_ultraGridTimeProgram.Rows[0].Cells[ROW_B_CURVE].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			_ultraGridTimeProgram.Rows[0].Cells[ROW_C_CURVE].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			_ultraGridTimeProgram.Rows[0].Cells[ROW_D_CURVE].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			_ultraGridTimeProgram.Rows[0].Cells[ROW_TIME].Appearance.BackColor = System.Drawing.Color.Silver;
			_ultraGridTimeProgram.Rows[0].Cells[ROW_TIME].Appearance.ForeColor = System.Drawing.Color.Silver;
			_ultraGridTimeProgram.Rows[0].Cells[ROW_TIME].Appearance.BackColorDisabled = System.Drawing.Color.Silver;
			_ultraGridTimeProgram.Rows[0].Cells[ROW_TIME].ActiveAppearance.BackColor = System.Drawing.Color.Silver;
			_ultraGridTimeProgram.Rows[0].Cells[ROW_TIME].ActiveAppearance.ForeColor = System.Drawing.Color.Silver;
			_ultraGridTimeProgram.Rows[0].Cells[ROW_FLOW].Appearance.BackColor = System.Drawing.Color.Silver;
			_ultraGridTimeProgram.Rows[0].Cells[ROW_FLOW].Appearance.BackColor = System.Drawing.Color.Silver;
			_ultraGridTimeProgram.Rows[0].Cells[ROW_B_CONC].Appearance.BackColor = System.Drawing.Color.Silver;
			_ultraGridTimeProgram.Rows[0].Cells[ROW_C_CONC].Appearance.BackColor = System.Drawing.Color.Silver;
			_ultraGridTimeProgram.Rows[0].Cells[ROW_D_CONC].Appearance.BackColor = System.Drawing.Color.Silver;
			_ultraGridTimeProgram.Rows[0].Cells[ROW_B_CURVE].Appearance.BackColor = System.Drawing.Color.Silver;
			_ultraGridTimeProgram.Rows[0].Cells[ROW_C_CURVE].Appearance.BackColor = System.Drawing.Color.Silver;
			_ultraGridTimeProgram.Rows[0].Cells[ROW_D_CURVE].Appearance.BackColor = System.Drawing.Color.Silver;

			#region validate
			// Validation here only reports a line through UpdateFlowProgramLine; its result and
			// message are ignored, so loading never fails.
			AdvancedFlowProgramData flowProgramData = new AdvancedFlowProgramData() { TimeProgramList = timeProgram };
			String message = String.Empty;
			int line = 0;
			flowProgramData.TimeProgramLine = this.GetTimeProgramLine.Invoke();
			flowProgramData.ValidateFlowProgram(FastLC, this.PumpOperationMode, out message, out line, false);

			// Rows with a time error are still loaded; the graph below is redrawn only when the
			// table has no errors.
			this.UpdateFlowProgramLine.Invoke(line);
			#endregion

			// グラフ更新
			UpdateGradientGraph(timeProgram);

			_ultraGridTimeProgram.UpdateData();
			return true;
		}

		/// <summary>
		/// Commits any cell edit first so the list holds what is on screen. On failed validation,
		/// or before UpdateUI has run, the output is a new empty list. With isRemoveNull the result
		/// is a new list without incomplete rows; without it the live list, nulls included, is
		/// returned.
		/// </summary>
		internal void GetData(out List<FlowProgramData> timeProgram, bool isValidate = true, bool isRemoveNull = true) {
			_ultraGridTimeProgram.UpdateData();
			_ultraGridTimeProgram.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);

			// Called with message boxes and the whole-program check off, so only cell values,
			// duplicate times and table errors decide.
			if (isValidate && !ValidateData(false, false)) {
				timeProgram = new List<FlowProgramData>();
				return;
			}

			if (_timeProgramList == null) {
				timeProgram = new List<FlowProgramData>();
				return;
			}


			List<FlowProgramData> flowData = new List<FlowProgramData>();

			// Null entries stand for rows left blank or incomplete.
			if (isRemoveNull) {
				_timeProgramList.ForEach( 
					delegate(FlowProgramData m) {
						if (m != null) {
							flowData.Add(m);
						}
					}
				);

				timeProgram = flowData;
			} else {
				timeProgram = _timeProgramList;
			}

		}

		/// <summary>
		/// Checks every row's values, then duplicate times, then table errors, then the whole
		/// program. Example: with isCheckMaxLine false, rows that pass but a program check that
		/// fails still return true, because the else branch at the end overwrites isOk. With
		/// isCheckMaxLine true, a failed check shows its message only when isShowMessage is set and
		/// the message is not empty.
		/// </summary>
		internal bool ValidateData(bool isShowMessage = true, bool isCheckMaxLine = true) {
			_ultraGridTimeProgram.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);

			bool isOk = true;
			List<double> checkList = new List<double>();

			// Returns at the first failing row, so later rows are not checked.
			foreach (DataRow row in _dataSet.Tables[0].Rows) {
				isOk = ValidateRowData(row);
				if (!isOk) {
					return isOk;
				}

				double time = 0.0;
				// Two rows with the same time, after rounding to two decimals, fail without any
				// message; the message for that case comes from CheckColumn while editing.
				if (GetDoubleFromText(row.ItemArray.GetValue(ROW_TIME), out time)) {
					if (checkList.Contains(time)) {
						return false;
					}
					checkList.Add(time);
				}
			}

			// Catches errors left by CheckColumn and CellDataError, including duplicate-time
			// marks.
			if (_dataSet.Tables[0].HasErrors) {
				isOk = false;
			}

			// Without the whole-program check a failing row result is returned here; a passing one
			// still goes on to the program check below.
			if (!isOk && !isCheckMaxLine) {
				return isOk;
			}

			//special check
			FlowProgramData flowProgramData = new FlowProgramData();
			AdvancedFlowProgramData advancedFlowProgramData = new AdvancedFlowProgramData() { TimeProgramList = _timeProgramList };
			String message = String.Empty;
			int line = 0;
			advancedFlowProgramData.TimeProgramLine = this.GetTimeProgramLine.Invoke();
			// The program check runs even when isOk is already false, so the graph line is updated
			// in every case.
			isOk = advancedFlowProgramData.ValidateFlowProgram(FastLC, this.PumpOperationMode, out message, out line, false) && isOk;
			//グラフライン更新
			this.UpdateFlowProgramLine.Invoke(line);

			//input validate
			if (!isOk & isCheckMaxLine & !String.IsNullOrEmpty(message)) {
				// Message boxes appear only when both the caller asks for them and the program
				// check produced text.
				if (isShowMessage) {
					MessageBox.Show(message, Properties.Resources.MessageBoxTitle_confirmation, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			} else if (!isCheckMaxLine) {
				// With isCheckMaxLine false this point is reached only when the row checks passed,
				// and the program result is then ignored.
				isOk = true;
			}

			return isOk;
		}

		/// <summary>
		/// Copy and Select All stay enabled in read-only mode. A.Conc is never touched here because
		/// the designer disables that column.
		/// </summary>
		internal void SetReadOnlyMode(bool readOnly) {
			_isReadOnly = readOnly;

			// The Opening handler recomputes these items from the selection only, which is why the
			// handlers also check _isReadOnly.
			_menuCut.Enabled = !readOnly;
			_menuClear.Enabled = !readOnly;
			_menuPaste.Enabled = !readOnly;

			for (int i = 0; i < _ultraGridTimeProgram.Rows.Count; i++) {
				Infragistics.Win.UltraWinGrid.UltraGridRow row = this._ultraGridTimeProgram.Rows[i];

				if (readOnly) {
					row.Cells[ROW_TIME].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
					row.Cells[ROW_FLOW].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
					row.Cells[ROW_B_CONC].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
					row.Cells[ROW_C_CONC].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
					row.Cells[ROW_D_CONC].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
					row.Cells[ROW_B_CURVE].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
					row.Cells[ROW_C_CURVE].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
					row.Cells[ROW_D_CURVE].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
				} else {
					// Row 0 keeps time and flow locked even when editing is allowed, matching
					// UpdateUI.
					if (i == 0) {
						row.Cells[ROW_TIME].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
						row.Cells[ROW_FLOW].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
					} else {
						row.Cells[ROW_TIME].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
						row.Cells[ROW_FLOW].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
					}
					row.Cells[ROW_B_CONC].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
					row.Cells[ROW_C_CONC].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
					row.Cells[ROW_D_CONC].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
					row.Cells[ROW_B_CURVE].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
					row.Cells[ROW_C_CURVE].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
					row.Cells[ROW_D_CURVE].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

				}
			}
		}

		/// <summary>
		/// ISO hides every concentration and curve column; BGE shows A and B; TGE shows A to C;
		/// LPGE shows all. Any other mode keeps the columns as they were.
		/// </summary>
		private void SetGridShow(EnumPumpMode pumpMode) {
			switch (pumpMode) {
				case EnumPumpMode.ISO:
					this._ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_A_CONC].Hidden = true;
					this._ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_B_CONC].Hidden = true;
					this._ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_C_CONC].Hidden = true;
					this._ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_D_CONC].Hidden = true;
					this._ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_B_CURVE].Hidden = true;
					this._ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_C_CURVE].Hidden = true;
					this._ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_D_CURVE].Hidden = true;
					break;

				case EnumPumpMode.BGE:
					this._ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_A_CONC].Hidden = false;
					this._ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_B_CONC].Hidden = false;
					this._ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_C_CONC].Hidden = true;
					this._ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_D_CONC].Hidden = true;
					this._ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_B_CURVE].Hidden = false;
					this._ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_C_CURVE].Hidden = true;
					this._ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_D_CURVE].Hidden = true;
					break;

				case EnumPumpMode.TGE:
					this._ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_A_CONC].Hidden = false;
					this._ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_B_CONC].Hidden = false;
					this._ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_C_CONC].Hidden = false;
					this._ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_D_CONC].Hidden = true;
					this._ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_B_CURVE].Hidden = false;
					this._ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_C_CURVE].Hidden = false;
					this._ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_D_CURVE].Hidden = true;
					break;

				case EnumPumpMode.LPGE:
					this._ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_A_CONC].Hidden = false;
					this._ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_B_CONC].Hidden = false;
					this._ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_C_CONC].Hidden = false;
					this._ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_D_CONC].Hidden = false;
					this._ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_B_CURVE].Hidden = false;
					this._ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_C_CURVE].Hidden = false;
					this._ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_D_CURVE].Hidden = false;
					break;

				// Columns are left as they were for other modes.
				default:
					break;
			}
		}

		/// <summary>
		/// A null program leaves the row untouched. A is the remainder: with a MaxPercent of 100
		/// and B 30, C 10, D 0, A is 60.
		/// </summary>
		private void SetRowData(DataRow row, FlowProgramData program) {
			if (program != null) {
				row[ROW_TIME] = program.Time;
				row[ROW_FLOW] = program.Flow;
				row[ROW_A_CONC] = FlowProgramData.MaxPercent - (program.PercentB + program.PercentC + program.PercentD);
				row[ROW_B_CONC] = program.PercentB;
				row[ROW_C_CONC] = program.PercentC;
				row[ROW_D_CONC] = program.PercentD;
				row[ROW_B_CURVE] = program.CurveB;
				row[ROW_C_CURVE] = program.CurveC;
				row[ROW_D_CURVE] = program.CurveD;
			}
		}

		/// <summary>
		/// Copies a row into a new one, one time unit later: a base time of 2.5 gives 3.5, and a
		/// non-numeric base time gives 1. Cells whose base value is not of the column's type keep
		/// their current content.
		/// </summary>
		private void SetRowData(DataRow targetRow, DataRow baseRow) {
			double time = 0;
			GetDoubleFromText(baseRow.ItemArray.GetValue(ROW_TIME), out time);

			// Each assignment below fires ColumnChanging; the flag holds back the dirty mark there
			// and the finally block marks it once.
			_changeRow = true;
			try {
				targetRow[ROW_TIME] = time + 1;
				if (baseRow.ItemArray.GetValue(ROW_FLOW) is double) {
					targetRow[ROW_FLOW] = (double)baseRow.ItemArray.GetValue(ROW_FLOW);
				}
				if (baseRow.ItemArray.GetValue(ROW_B_CONC) is double) {
					targetRow[ROW_B_CONC] = (double)baseRow.ItemArray.GetValue(ROW_B_CONC);
				}
				if (baseRow.ItemArray.GetValue(ROW_C_CONC) is double) {
					targetRow[ROW_C_CONC] = (double)baseRow.ItemArray.GetValue(ROW_C_CONC);
				}
				if (baseRow.ItemArray.GetValue(ROW_D_CONC) is double) {
					targetRow[ROW_D_CONC] = (double)baseRow.ItemArray.GetValue(ROW_D_CONC);
				}
				if (baseRow.ItemArray.GetValue(ROW_A_CONC) is double) {
					targetRow[ROW_A_CONC] = (double)baseRow.ItemArray.GetValue(ROW_A_CONC);
				}

				if (baseRow.ItemArray.GetValue(ROW_B_CURVE) is int) {
					targetRow[ROW_B_CURVE] = (int)baseRow.ItemArray.GetValue(ROW_B_CURVE);
				}
				if (baseRow.ItemArray.GetValue(ROW_C_CURVE) is int) {
					targetRow[ROW_C_CURVE] = (int)baseRow.ItemArray.GetValue(ROW_C_CURVE);
				}
				if (baseRow.ItemArray.GetValue(ROW_D_CURVE) is int) {
					targetRow[ROW_D_CURVE] = (int)baseRow.ItemArray.GetValue(ROW_D_CURVE);
				}

			} finally {
				// Dirty is marked even if a copy throws.
				_changeRow = false;
				SetDirty();
			}
		}

		/// <summary>
		/// Returns true for rows that are not ready to check: missing typed values, a non-numeric
		/// time, or a null A.Conc that makes the cast throw. Only complete rows are range checked,
		/// and the first failure stops the chain.
		/// </summary>
		private bool ValidateRowData(DataRow row) {
			bool isOk = true;
			try {
				// CheckRowData does not look at A.Conc or Time; those are covered by the time
				// parse and the catch below.
				if (!CheckRowData(row)) {
					// 空の行は新規行なので、無視
					return true;
				}

				double time = 0.0;
				if (!GetDoubleFromText(row.ItemArray.GetValue(ROW_TIME), out time)) {
					return true;
				}
				double flow = (double)row.ItemArray.GetValue(ROW_FLOW);
				double concA = (double)row.ItemArray.GetValue(ROW_A_CONC);
				double concB = (double)row.ItemArray.GetValue(ROW_B_CONC);
				double concC = (double)row.ItemArray.GetValue(ROW_C_CONC);
				double concD = (double)row.ItemArray.GetValue(ROW_D_CONC);
				int curveB = (int)row.ItemArray.GetValue(ROW_B_CURVE);
				int curveC = (int)row.ItemArray.GetValue(ROW_C_CURVE);
				int curveD = (int)row.ItemArray.GetValue(ROW_D_CURVE);

				// The row position decides whether ValidateTime skips the range check for row 0.
				int rowCount = _dataSet.Tables[0].Rows.IndexOf(row);

				isOk = isOk && ValidateTime(time, rowCount);
				isOk = isOk && ValidateFlow(flow);
				isOk = isOk && ValidatePercent(concB);
				isOk = isOk && ValidatePercent(concC);
				isOk = isOk && ValidatePercent(concD);
				isOk = isOk && ValidateTotalPercent(concB, concC, concD);
				isOk = isOk && ValidateCurve(curveB);
				isOk = isOk && ValidateCurve(curveC);
				isOk = isOk && ValidateCurve(curveD);
			} catch (InvalidCastException) {
				return true;
			}

			return isOk;
		}

		/// <summary>
		/// True only when flow and B to D concentrations are doubles and all three curves are ints;
		/// DBNull in any of them counts as a blank or unfinished row.
		/// </summary>
		private bool CheckRowData(DataRow row) {
			if (!(row.ItemArray.GetValue(ROW_FLOW) is double) ||
				!(row.ItemArray.GetValue(ROW_B_CONC) is double) ||
				!(row.ItemArray.GetValue(ROW_C_CONC) is double) ||
				!(row.ItemArray.GetValue(ROW_D_CONC) is double) ||
				!(row.ItemArray.GetValue(ROW_B_CURVE) is int) ||
				!(row.ItemArray.GetValue(ROW_C_CURVE) is int) ||
				!(row.ItemArray.GetValue(ROW_D_CURVE) is int)) {
				return false;
			}

			return true;
		}

		/// <summary>
		/// Values just past a bound by less than LC_Constant.DoubleEpsilon are accepted. A row
		/// index other than 0, including -1 for an unattached row, is range checked.
		/// </summary>
		private bool ValidateTime(double time, int rowCount) {
			// 先頭は 0 になるので常に正しい
			if (rowCount == 0) {
				return true;
			}

			// The same epsilon-tolerant bound test is used for flow and percent below.
			if (FlowProgramData.MinStopTime - time >= LC_Constant.DoubleEpsilon || time - FlowProgramData.MaxStopTime >= LC_Constant.DoubleEpsilon) {
				return false;
			}

			return true;
		}

		/// <summary>
		/// The upper bound is _maxFlow, which SetFlowDecimalPoint can change, not the fixed
		/// FlowProgramData.MaxFlow.
		/// </summary>
		private bool ValidateFlow(double flow) {
			if (FlowProgramData.MinFlow - flow >= LC_Constant.DoubleEpsilon || flow - _maxFlow >= LC_Constant.DoubleEpsilon) {
				return false;
			}

			return true;
		}

		/// <summary>
		/// Accepts MinPercent to MaxPercent with the same epsilon tolerance.
		/// </summary>
		private bool ValidatePercent(double percent) {
			if (FlowProgramData.MinPercent - percent >= LC_Constant.DoubleEpsilon || percent - FlowProgramData.MaxPercent >= LC_Constant.DoubleEpsilon) {
				return false;
			}

			return true;
		}

		/// <summary>
		/// The three concentrations pass only if the remaining A share is itself in range; with a
		/// MaxPercent of 100, B 60 and C 50 give A -10 and fail.
		/// </summary>
		private bool ValidateTotalPercent(double percentB, double percentC, double percentD) {
			double percentA = FlowProgramData.MaxPercent - (percentB + percentC + percentD);

			return ValidatePercent(percentA);
		}

		/// <summary>
		/// The value arrives as a double but comes from an int cell.
		/// </summary>
		private bool ValidateCurve(double curve) {
			bool isOk = false;

			// Normal mode accepts MinCurve to MaxCurve inclusive; in FastLC mode only 0 passes.
			if (FastLC == false) {
				isOk = (FlowProgramData.MinCurve <= curve && curve <= FlowProgramData.MaxCurve);
			} else {
				// FastLC の場合
				isOk = ((int)curve == 0);
			}

			return isOk;
		}

		/// <summary>
		/// Accepts a string that Double.TryParse can read or a boxed double; DBNull and other types
		/// give false and 0. The value is then rounded to two decimals, and MathRound's result
		/// becomes the return value.
		/// </summary>
		private bool GetDoubleFromText(object text, out double value) {
			bool isNumeric = true;
			value = 0;

			// Time is declared as object with an empty-string default, so its cells hold either
			// text or a double.
			if (text is String) {
				if (!Double.TryParse((String)text, out value)) {
					value = 0;
					isNumeric = false;
				}
			} else if (text is double) {
				value = (double)text;
			} else {
				isNumeric = false;
			}

			if (isNumeric) {
				// Two decimals matches the time column, so every duplicate-time comparison uses
				// rounded times.
				isNumeric = Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor.MathRound(ref value, 2);
			}

			return isNumeric;
		}

		/// <summary>
		/// Raises DirtyEvent only when a handler is attached; IsDirty is set in every case.
		/// </summary>
		private void SetDirty() {
			IsDirty = true;

			if (DirtyEvent != null) {
				DirtyEvent();
			}
		}

		/// <summary>
		/// Marks the control dirty and raises UpdateGdadientSettings after each graph redraw.
		/// </summary>
		private void UpdateExpectedTraceData() {
			IsDirty = true;
			if (this.UpdateGdadientSettings != null) {
				this.UpdateGdadientSettings(this, new System.EventArgs());
			}
		}

		/// <summary>
		/// Runs from ColumnChanging with the already rounded proposed value, before the row holds
		/// it, and sets or clears that cell's error.
		/// </summary>
		private void CheckColumn(DataRow row, DataColumn column, Object proposedValue) {
			int index = _dataSet.Tables[0].Rows.IndexOf(row);

			// On rows other than 0 an empty cell clears its error and is not checked, so a partly
			// filled new row shows no errors. The null branches further down can therefore only
			// apply to row 0.
			if (index != 0) {
				if (proposedValue is DBNull || String.IsNullOrEmpty(proposedValue.ToString())) {
					SetErrorProvider(row, column, String.Empty);
					return;
				}
			}

			if (column.ColumnName == "Time") {
				// Stays -1 when the value is neither a double nor a parsable string, and the range
				// check then fails.
				double time = -1.0;
				if (proposedValue is double) {
					time = (double)proposedValue;
				} else if (proposedValue is String && GetDoubleFromText(proposedValue, out time)) {
					Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor.MathRound(ref time, DECIMAL_POINT_TIME);
				}

				// Row 0 is never range checked by ValidateTime, and the message is attached only
				// for rows after it.
				if (ValidateTime(time, index) == false) {
					if (0 < index) {
						SetErrorProvider(row, column, String.Format(Properties.Resources.ErrorMessage_InvalidRange_Cell_Time, column.Caption, FlowProgramData.MinStopTime.ToString(FormatTime), FlowProgramData.MaxStopTime.ToString(FormatTime)));
					}
				} else {
					// 時間の重複チェック
					List<double> checkList = new List<double>();
					// Builds one time per row, -1 for non-numeric times, and clears every Time
					// error so stale duplicate marks vanish.
					double timeData = 0;

					foreach (DataRow r in _dataSet.Tables[0].Rows) {
						if (GetDoubleFromText(r.ItemArray.GetValue(ROW_TIME), out timeData)) {
							checkList.Add(timeData);
							SetErrorProvider(r, ROW_TIME, String.Empty);
						} else {
							checkList.Add(-1);
						}
					}

					// The changing row still holds its old time, so its slot is overwritten with
					// the proposed one.
					int setRow = row.Table.Rows.IndexOf(row);
					if (0 <= setRow && setRow < checkList.Count) {
						checkList[setRow] = time;
					}

					// Each slot is blanked while it is searched so a row does not match itself.
					// Example: times 0, 1, 1 mark row 1 against row 2 and row 2 against row 1,
					// because FindIndex returns the first other match.
					double checkValue = 0;
					for (int i = 0; i < _dataSet.Tables[0].Rows.Count; i++) {
						checkValue = checkList[i];
						checkList[i] = -1;
						if (checkValue != -1 && checkList.Contains(checkValue)) {
							int frontIndex = checkList.FindIndex(delegate(double a) { return a.Equals(checkValue); });
							SetErrorProvider(_dataSet.Tables[0].Rows[i], ROW_TIME, String.Format(Properties.Resources.ErrorMessage_SaveTime, i, frontIndex));
						}

						checkList[i] = checkValue;
					}
				}
			} else if (column.ColumnName == "Flow") {
				// Flow is cast directly, so this assumes a double; for rows after 0 an empty value
				// has already returned above.
				if (ValidateFlow((double)proposedValue) == false) {
					SetErrorProvider(row, column, String.Format(Properties.Resources.ErrorMessage_InvalidRange_Cell, column.Caption, FlowProgramData.MinFlow.ToString(FormatFlow),
							_maxFlow.ToString(FormatFlow), Math.Pow(10, -1 * _decimalPoint)));
				} else {
					SetErrorProvider(row, column, String.Empty);
				}
			} else if (column.ColumnName == "A.Conc") {
				// A.Conc is derived, so a null or out-of-range value gets a message about the
				// other concentrations instead of a range.
				String message = String.Empty;

				if (proposedValue is DBNull || String.IsNullOrEmpty(proposedValue.ToString())) {
					message = Properties.Resources.ErrorMessage_InvalidRange_OtherConcSetting;
				} else {
					double percent = (double)proposedValue;

					if (!ValidatePercent(percent)) {
						message = Properties.Resources.ErrorMessage_InvalidRange_OtherConcSetting;
					}
				}

				SetErrorProvider(row, column, message);
			} else if (column.ColumnName == "B.Conc" || column.ColumnName == "C.Conc" || column.ColumnName == "D.Conc") {
				// Range message with a step of 0.1 from DECIMAL_POINT_CONC.
				String message = String.Empty;
				if (proposedValue is DBNull || String.IsNullOrEmpty(proposedValue.ToString())) {
					message = String.Format(Properties.Resources.ErrorMessage_InvalidRange_Cell, column.Caption, FlowProgramData.MinPercent.ToString(FormatConc),
							FlowProgramData.MaxPercent.ToString(FormatConc), Math.Pow(10, -1 * DECIMAL_POINT_CONC));
				} else {
					double percent = (double)proposedValue;

					if (!ValidatePercent(percent)) {
						message = String.Format(Properties.Resources.ErrorMessage_InvalidRange_Cell, column.Caption, FlowProgramData.MinPercent.ToString(FormatConc),
							FlowProgramData.MaxPercent.ToString(FormatConc), Math.Pow(10, -1 * DECIMAL_POINT_CONC));
					}
				}

				SetErrorProvider(row, column, message);
			} else if (column.ColumnName == "B.Curve" || column.ColumnName == "C.Curve" || column.ColumnName == "D.Curve") {
				// In FastLC mode the curve message does not give a range, since only 0 is allowed.
				String message = String.Empty;

				if (proposedValue is DBNull || String.IsNullOrEmpty(proposedValue.ToString())) {
					if (FastLC) {
						message = String.Format(Properties.Resources.ErrorMessage_InvalidCurve_FastLC, column.Caption);
					} else {
						message = String.Format(Properties.Resources.ErrorMessage_InvalidRange_Cell, column.Caption,
							FlowProgramData.MinCurve, FlowProgramData.MaxCurve, 1);
					}
				} else {
					// The int cell is widened to double for ValidateCurve.
					double curve = (int)proposedValue;

					if (!ValidateCurve(curve)) {
						if (FastLC) {
							message = String.Format(Properties.Resources.ErrorMessage_InvalidCurve_FastLC, column.Caption);
						} else {
							message = String.Format(Properties.Resources.ErrorMessage_InvalidRange_Cell, column.Caption,
								FlowProgramData.MinCurve, FlowProgramData.MaxCurve, 1);
						}
					}

				}

				SetErrorProvider(row, column, message);
			}

			return;
		}

		/// <summary>
		/// Visible columns become empty, hidden ones 0, so a row in a mode with hidden columns can
		/// still pass CheckRowData once its visible cells are filled. Time is set to an empty
		/// string because that column accepts text.
		/// </summary>
		private void SetNullRowData(int row) {
			_dataSet.Tables[0].Rows[row][ROW_TIME] = String.Empty;
			_dataSet.Tables[0].Rows[row][ROW_FLOW] = DBNull.Value;

			if (!_ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_A_CONC].Hidden) {
				_dataSet.Tables[0].Rows[row][ROW_A_CONC] = DBNull.Value;
			} else {
				_dataSet.Tables[0].Rows[row][ROW_A_CONC] = 0.0;
			}

			if (!_ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_B_CONC].Hidden) {
				_dataSet.Tables[0].Rows[row][ROW_B_CONC] = DBNull.Value;
			} else {
				_dataSet.Tables[0].Rows[row][ROW_B_CONC] = 0.0;
			}

			if (!_ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_C_CONC].Hidden) {
				_dataSet.Tables[0].Rows[row][ROW_C_CONC] = DBNull.Value;
			} else {
				_dataSet.Tables[0].Rows[row][ROW_C_CONC] = 0.0;
			}

			if (!_ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_D_CONC].Hidden) {
				_dataSet.Tables[0].Rows[row][ROW_D_CONC] = DBNull.Value;
			} else {
				_dataSet.Tables[0].Rows[row][ROW_D_CONC] = 0.0;
			}

			if (!_ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_B_CURVE].Hidden) {
				_dataSet.Tables[0].Rows[row][ROW_B_CURVE] = DBNull.Value;
			} else {
				_dataSet.Tables[0].Rows[row][ROW_B_CURVE] = 0;
			}

			if (!_ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_C_CURVE].Hidden) {
				_dataSet.Tables[0].Rows[row][ROW_C_CURVE] = DBNull.Value;
			} else {
				_dataSet.Tables[0].Rows[row][ROW_C_CURVE] = 0;
			}

			if (!_ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_D_CURVE].Hidden) {
				_dataSet.Tables[0].Rows[row][ROW_D_CURVE] = DBNull.Value;
			} else {
				_dataSet.Tables[0].Rows[row][ROW_D_CURVE] = 0;
			}
		}

		/// <summary>
		/// Sets a control-level error; listeners get it under the bare base SenderID.
		/// </summary>
		private void SetErrorProvider(Control sender, String message) {
			_errorProvider.SetError(sender, message);
			if (AddErrorEvent != null) {
				AddErrorInformationEventArgs error = new AddErrorInformationEventArgs(this);
				error.SenderID = AdvancedGradientSettingsUI.FORM_ERROR_BASE_INDEX;
				error.Message = message;
				AddErrorEvent(sender, error);
			}
		}

		/// <summary>
		/// Raised by SetDirty when content changes.
		/// </summary>
		public event DirtyEventHandler DirtyEvent;

		/// <summary>
		/// Receives row errors under SenderID 200 plus the row index, and control errors under 200.
		/// </summary>
		public event AddErrorInformationEventHandler AddErrorEvent;
		/// <summary>
		/// Raised after each graph redraw.
		/// </summary>
		public event EventHandler UpdateGdadientSettings;

		/// <summary>
		/// Stores the error on the table cell, where the grid shows it, and then reports the row as
		/// a whole: when the row still has errors the message becomes its first error with a
		/// one-based row number. Otherwise the given text, often empty, is sent.
		/// </summary>
		private void SetErrorProvider(DataRow row, DataColumn column, String message) {
			row.SetColumnError(column, message);
			// A row not yet added gives -1 here, so its SenderID is one below the base.
			int index = _dataSet.Tables[0].Rows.IndexOf(row);
			if (AddErrorEvent != null) {
				if (row.HasErrors) {
					message = GetRowFirstError(row);
					message = String.Format(Properties.Resources.Error_AdvancedGradientSettings, index + 1, message);
				}

				// The same args object is raised twice, first with an empty message and then with
				// the row's current one.
				AddErrorInformationEventArgs error = new AddErrorInformationEventArgs(this);
				error.SenderID = index + AdvancedGradientSettingsUI.FORM_ERROR_BASE_INDEX;
				error.Message = "";
				AddErrorEvent(row, error);

				error.Message = message;
				AddErrorEvent(row, error);
			}
		}

		/// <summary>
		/// Picks the first non-empty column error in column order, leaving A.Conc as a fallback.
		/// Example: errors on A.Conc and B.Conc give B's message; an error on A.Conc alone gives
		/// A's.
		/// </summary>
		private string GetRowFirstError(DataRow row) {
			if (!row.HasErrors) {
				return "";
			}

			String retMessage = "";

			String aConcMessage = "";
			// A.Conc errors are held back because they follow from B to D values, which explain
			// the problem better.
			foreach (var obj in row.Table.Columns) {
				DataColumn column = obj as DataColumn;
				if (column == null) {
					continue;
				}

				if (column.ColumnName == "A.Conc") {
					aConcMessage = row.GetColumnError(column);
					continue;
				}

				String message = row.GetColumnError(column);

				if (!String.IsNullOrEmpty(message)) {
					retMessage = message;
					break;
				}
			}

			// Only used when no other column has an error.
			if (String.IsNullOrEmpty(retMessage)) {
				retMessage += aConcMessage;
			}

			return retMessage;
		}

		/// <summary>
		/// Column-index form used by the duplicate-time checks; it works like the DataColumn form
		/// but formats with its own resource string.
		/// </summary>
		private void SetErrorProvider(DataRow row, int columnIndex, String message) {
			row.SetColumnError(columnIndex, message);
			int index = _dataSet.Tables[0].Rows.IndexOf(row);
			if (AddErrorEvent != null) {
				if (row.HasErrors) {
					message = GetRowFirstError(row);
					message = String.Format(Properties.Resources.ErrorMessage_AdvancedGradientSettingsUI, index + 1, message);
				}

				AddErrorInformationEventArgs error = new AddErrorInformationEventArgs(this);
				error.SenderID = index + AdvancedGradientSettingsUI.FORM_ERROR_BASE_INDEX;
				error.Message = "";
				AddErrorEvent(row, error);

				error.Message = message;
				AddErrorEvent(row, error);
			}
		}

		/// <summary>
		/// Enter commits the edit, may extend the program and moves to the next cell. Delete and
		/// Ctrl+C, X and V act on whole rows when rows are selected and no cell is active;
		/// otherwise the copy, cut and paste keys are swallowed. Ctrl+A selects all rows.
		/// </summary>
		private void _ultraGridTimeProgram_KeyDown(object sender, KeyEventArgs e) {
			switch (e.KeyCode) {
				// In read-only mode Enter only moves on to the next cell.
				case Keys.Return:
					if (_isReadOnly == false) {
						this._ultraGridTimeProgram.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode, false, false);

						// Only the last grid row extends the program: a new row is copied from the
						// last table row with its time plus 1, added to the table, and a matching
						// entry is added to the list.
						if ((this._ultraGridTimeProgram.ActiveRow.Index + 1) == _ultraGridTimeProgram.Rows.Count) {
							DataRow newRow = _dataSet.Tables[0].NewRow();
							DataRow beforeRow = _dataSet.Tables[0].Rows[_dataSet.Tables[0].Rows.Count - 1];

							// The copy is made before the row is added, so ColumnChanged cannot
							// place it in the list; the list entry is built by hand below.
							SetRowData(newRow, beforeRow);
							_dataSet.Tables[0].Rows.Add(newRow);

							// Read back from the new row: time through the two-decimal parse, and
							// the other values by direct cast.
							FlowProgramData flowData = new FlowProgramData();
							double m_time = 0.0;
							if (GetDoubleFromText(newRow.ItemArray.GetValue(ROW_TIME), out m_time)) {
								flowData.Time = m_time;
							}
							flowData.Flow = (double)newRow.ItemArray.GetValue(ROW_FLOW);
							flowData.PercentB = (double)newRow.ItemArray.GetValue(ROW_B_CONC);
							flowData.PercentC = (double)newRow.ItemArray.GetValue(ROW_C_CONC);
							flowData.PercentD = (double)newRow.ItemArray.GetValue(ROW_D_CONC);
							flowData.CurveB = (int)newRow.ItemArray.GetValue(ROW_B_CURVE);
							flowData.CurveC = (int)newRow.ItemArray.GetValue(ROW_C_CURVE);
							flowData.CurveD = (int)newRow.ItemArray.GetValue(ROW_D_CURVE);

							_timeProgramList.Add(flowData);
							UpdateGradientGraph(_timeProgramList);
						}
					}

					// Enters edit mode and then tabs so the next cell starts fresh rather than
					// with its text fully selected.
					this._ultraGridTimeProgram.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode, false, false);
					e.Handled = true;

					//selectall選択状態で、文字を１つ消すと矛盾するため
					this._ultraGridTimeProgram.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.NextCellByTab, false, false);

					break;

				// Clearing applies only to selected rows, never to a single active cell.
				case Keys.Delete:
					if (EnableContextMenu()) {
						_menuClear_Click(_contextMenuStrip, new EventArgs());
					}
					break;

				// With an active cell, the selection inside the editor is collapsed and the key
				// marked handled, so no cell text reaches the clipboard.
				case Keys.C:
					if (!e.Control) {
						break;
					}
					if (EnableContextMenu()) {
						_menuCopy_Click(_contextMenuStrip, new EventArgs());
					} else {
						if (this._ultraGridTimeProgram.ActiveCell != null) {
							if (this._ultraGridTimeProgram.ActiveCell.IsInEditMode) {
								this._ultraGridTimeProgram.ActiveCell.SelLength = 0;
							}
						}
						e.Handled = true;
					}
					break;

				case Keys.X:
					if (!e.Control) {
						break;
					}
					if (EnableContextMenu()) {
						_menuCut_Click(_contextMenuStrip, new EventArgs());
					} else {
						if (this._ultraGridTimeProgram.ActiveCell != null) {
							if (this._ultraGridTimeProgram.ActiveCell.IsInEditMode) {
								this._ultraGridTimeProgram.ActiveCell.SelLength = 0;
							}
						}
						e.Handled = true;
					}
					break;

				// With an active cell, the key is swallowed and the system clipboard emptied while
				// the cell is in edit mode, so no text is pasted into a single cell.
				case Keys.V:
					if (!e.Control) {
						break;
					}
					if (EnableContextMenu()) {
						_menuPaste_Click(_contextMenuStrip, new EventArgs());
						e.Handled = true;
					} else {
						if (this._ultraGridTimeProgram.ActiveCell != null) {
							if (this._ultraGridTimeProgram.ActiveCell.IsInEditMode) {
								this._ultraGridTimeProgram.ActiveCell.SelLength = 0;
								Clipboard.Clear();
							}
						}

						e.Handled = true;
					}
					break;

				// Ctrl+A selects whole rows and leaves cell editing, which turns on the row-level
				// commands.
				case Keys.A:
					if (e.Control) {
						_menuSelectAll_Click(_contextMenuStrip, new EventArgs());
					}
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// Called when the grid cannot convert typed text to the cell's type. It puts a range
		/// message on the matching table cell and stops the grid's own error event. A.Conc and any
		/// other column keep the generic text.
		/// </summary>
		private void _ultraGridTimeProgram_CellDataError(object sender, Infragistics.Win.UltraWinGrid.CellDataErrorEventArgs e) {
			String message = String.Format("data type is fail.");

			// Errors are mapped through the active cell, and the grid row index is used as the
			// table row index.
			Infragistics.Win.UltraWinGrid.UltraGridCell cell = this._ultraGridTimeProgram.ActiveCell;
			if (cell == null) {
				return;
			}

			int row = cell.Row.Index;
			int column = cell.Column.Index;

			// The flow message shows _maxFlow as is, with no format, and a step from
			// _decimalPoint.
			if (column == ROW_TIME) {
				message = String.Format(Properties.Resources.ErrorMessage_InvalidRange_Cell_Time_NoName, FlowProgramData.MinStopTime.ToString(FormatTime), FlowProgramData.MaxStopTime.ToString(FormatTime));
			} else if (column == ROW_FLOW) {
				message = String.Format(Properties.Resources.ErrorMessage_InvalidRange, FlowProgramData.MinFlow.ToString(FormatFlow),
					_maxFlow, Math.Pow(10, -1 * _decimalPoint));
			} else if (column == ROW_B_CONC || column == ROW_C_CONC || column == ROW_D_CONC) {
				message = String.Format(Properties.Resources.ErrorMessage_InvalidRange, FlowProgramData.MinPercent.ToString(FormatConc),
					FlowProgramData.MaxPercent.ToString(FormatConc), Math.Pow(10, -1 * DECIMAL_POINT_CONC));
			} else if (column == ROW_B_CURVE || column == ROW_C_CURVE || column == ROW_D_CURVE) {
				message = String.Format(Properties.Resources.ErrorMessage_InvalidRange, FlowProgramData.MinCurve, FlowProgramData.MaxCurve, 0);
			}

			// Any exception while storing the error is swallowed, and _hasDataError is then left
			// unset.
			try {
				SetErrorProvider(_dataSet.Tables[0].Rows[row], _dataSet.Tables[0].Columns[column], message);
				_hasDataError = true;
			} catch (Exception) {
			}

			// No grid dialog; the error appears only through the cell and AddErrorEvent.
			e.RaiseErrorEvent = false;
		}

		/// <summary>
		/// Each cell change is cleared of errors, rounded to its column's precision, checked, and
		/// flagged dirty if its text changes. Rounding here means the stored value is always
		/// rounded; e.g. a concentration of 12.34 is stored as 12.3.
		/// </summary>
		private void AdvancedGradientSettingsUI_ColumnChanging(object sender, DataColumnChangeEventArgs e) {
			// The old error is cleared first, so an error remains only if CheckColumn sets it
			// again.
			SetErrorProvider(e.Row, e.Column, String.Empty);
			_hasDataError = false;

			// -1 when the row is not yet in the table, which disables the dirty check below.
			int row = _dataSet.Tables[0].Rows.IndexOf(e.Row);

			// 表示少数桁の修正
			if (e.Column.ColumnName == "Time") {
				// Time is parsed from text or a double and rounded to two decimals; text that does
				// not parse is passed on unchanged.
				double time = 0.0;
				if (GetDoubleFromText(e.ProposedValue, out time) && Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor.MathRound(ref time, DECIMAL_POINT_TIME)) {
					e.ProposedValue = time;
				}
			} else if (e.Column.ColumnName == "Flow") {
				// Flow is rounded to _decimalPoint digits; a cast failure is swallowed and the
				// value is left as proposed.
				if (e.ProposedValue != DBNull.Value) {
					try {
						double flow = (double)e.ProposedValue;
						if (Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor.MathRound(ref flow, _decimalPoint)) {
							e.ProposedValue = flow;
						}
					} catch (Exception) {
					}
				}
			} else if (e.Column.ColumnName == "B.Conc" || e.Column.ColumnName == "C.Conc" || e.Column.ColumnName == "D.Conc") {
				// Concentrations are rounded to one decimal; curves are left as they are.
				if (e.ProposedValue != DBNull.Value) {
					double conc = (double)e.ProposedValue;
					if (Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor.MathRound(ref conc, DECIMAL_POINT_CONC)) {
						e.ProposedValue = conc;
					}
				}
			}

			// Validation sees the rounded value, so a value that rounds into range is accepted.
			CheckColumn(e.Row, e.Column, e.ProposedValue);
			if (e.Column.ColumnName == "Time") {
				if (e.ProposedValue is double) {
					double temp = (double)e.ProposedValue;
					e.ProposedValue = String.Format("{0:" + FormatTime + "}", temp);
					e.ProposedValue = temp;
				}
			}
			// Dirty is compared as text against the stored cell, so a value equal after rounding
			// does not mark the control dirty. Row copies are skipped because they mark dirty once
			// themselves.
			if (0 <= row) {
				int index = e.Row.Table.Columns.IndexOf(e.Column);
				if (e.ProposedValue.ToString() != _dataSet.Tables[0].Rows[row][index].ToString()) {
					if (!_changeRow) {
						SetDirty();
					}
				}
			}
		}

		/// <summary>
		/// Writes the changed table row into the list entry at the same index, keeping both in
		/// step, then recomputes A.Conc and redraws the graph. A row two or more places past the
		/// list's end only gets its A.Conc updated for display.
		/// </summary>
		private void AdvancedGradientSettingsUI_ColumnChanged(object sender, DataColumnChangeEventArgs e) {
			int row = e.Row.Table.Rows.IndexOf(e.Row);

			// Editing the row just past the list's end adds a null placeholder so indexes stay
			// aligned.
			if (row == _timeProgramList.Count) {
				_timeProgramList.Add(null);
			}

			// A missing entry is created first, so every reachable index has an object to fill.
			if (0 <= row && row < _timeProgramList.Count) {
				if (_timeProgramList[row] == null) {
					_timeProgramList[row] = new FlowProgramData();
				}

				try {
					double time = -1.0;
					
					// A non-numeric time or an incomplete row sets the entry back to null,
					// dropping it from GetData and from the highest-time calculation. The highest
					// time is pushed to the method data in every branch.
					if (!GetDoubleFromText(e.Row.ItemArray.GetValue(ROW_TIME), out time)) {
						_timeProgramList[row] = null;
						ValidateLCStopTime();
					} else if (CheckRowData(e.Row) == false) {
						_timeProgramList[row] = null;
						ValidateLCStopTime();
					} else {
						// Time comes through the two-decimal parse; the other values are cast from
						// their typed cells.
						_timeProgramList[row].Time = time;
						_timeProgramList[row].Flow = (double)e.Row.ItemArray.GetValue(ROW_FLOW);
						_timeProgramList[row].PercentB = (double)e.Row.ItemArray.GetValue(ROW_B_CONC);
						_timeProgramList[row].PercentC = (double)e.Row.ItemArray.GetValue(ROW_C_CONC);
						_timeProgramList[row].PercentD = (double)e.Row.ItemArray.GetValue(ROW_D_CONC);
						_timeProgramList[row].CurveB = (int)e.Row.ItemArray.GetValue(ROW_B_CURVE);
						_timeProgramList[row].CurveC = (int)e.Row.ItemArray.GetValue(ROW_C_CURVE);
						_timeProgramList[row].CurveD = (int)e.Row.ItemArray.GetValue(ROW_D_CURVE);

						ValidateLCStopTime();
					}
				} catch (InvalidCastException) {
					// A failed cast, such as DBNull in the time cell, also drops the entry.
					_timeProgramList[row] = null;
				}

				// Writing A.Conc fires these events again for A.Conc; skipping the recompute for
				// that column ends the chain after one round.
				if (e.Column.ColumnName != "A.Conc") {
					if (_timeProgramList[row] != null) {
						double percenA = FlowProgramData.MaxPercent - (_timeProgramList[row].PercentB + _timeProgramList[row].PercentC + _timeProgramList[row].PercentD);
						_dataSet.Tables[0].Rows[row][ROW_A_CONC] = percenA;
					}
				}

				UpdateGradientGraph(_timeProgramList);
			} else {
				// Rows further out have no list entry; only their A.Conc is kept for display.
				if (0 <= row) {
					if (e.Column.ColumnName == "B.Conc" || e.Column.ColumnName == "C.Conc" || e.Column.ColumnName == "D.Conc") {
						double? conc1 = _dataSet.Tables[0].Rows[row][ROW_B_CONC] as Nullable<double>;
						double? conc2 = _dataSet.Tables[0].Rows[row][ROW_C_CONC] as Nullable<double>;
						double? conc3 = _dataSet.Tables[0].Rows[row][ROW_D_CONC] as Nullable<double>;

						// Hidden concentrations count as absent, so only the pump mode's visible
						// ones make up the total.
						if (_ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_B_CONC].Hidden == true) {
							conc1 = null;
						}
						if (_ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_C_CONC].Hidden == true) {
							conc2 = null;
						}
						if (_ultraGridTimeProgram.DisplayLayout.Bands[0].Columns[ROW_D_CONC].Hidden == true) {
							conc3 = null;
						}

						// With no visible concentration set, A is left empty. Otherwise absent
						// values count as 0: with a MaxPercent of 100, B at 20 and the rest
						// absent, A is 80.
						if (conc1 == null & conc2 == null & conc3 == null) {
							_dataSet.Tables[0].Rows[row][ROW_A_CONC] = DBNull.Value;
						} else {
							double convA = FlowProgramData.MaxPercent - ((conc1 == null ? 0 : conc1.Value) + (conc2 == null ? 0 : conc2.Value) + (conc3 == null ? 0 : conc3.Value));
							_dataSet.Tables[0].Rows[row][ROW_A_CONC] = convA;
						}
					}
				}

			}
		}

		/// <summary>
		/// Activating a cell outside edit mode in the last row calls AddNewRow, which fills that
		/// row from the one above and adds a new empty row. Nothing happens in read-only mode.
		/// </summary>
		private void _ultraGridTimeProgram_AfterCellActivate(object sender, EventArgs e) {
			if (_isReadOnly) {
				return;
			}

			if (this._ultraGridTimeProgram.ActiveCell == null) {
				return;
			}

			if (this._ultraGridTimeProgram.ActiveCell.IsInEditMode) {
				return;
			}

			int row = this._ultraGridTimeProgram.ActiveCell.Row.Index;

			// AddNewRow acts only when this index equals the grid's row count, i.e. the active row
			// is the last one.
			AddNewRow(row + 1, true);
		}

		/// <summary>
		/// Clears the error that CellDataError put on the active cell once editing ends; the flag
		/// is reset in every case.
		/// </summary>
		private void _ultraGridTimeProgram_AfterExitEditMode(object sender, EventArgs e) {
			Infragistics.Win.UltraWinGrid.UltraGridCell cell = this._ultraGridTimeProgram.ActiveCell;
			if (_hasDataError) {
				SetErrorProvider(_dataSet.Tables[0].Rows[cell.Row.Index], _dataSet.Tables[0].Columns[cell.Column.Index], String.Empty);
			}
			_hasDataError = false;
		}

		/// <summary>
		/// Acts only when rowCount equals the grid row count and is above 0. It validates the whole
		/// program first, and on failure shows the message and leaves the last row active-only;
		/// otherwise that row becomes editable and the program grows.
		/// </summary>
		private void AddNewRow(int rowCount, Boolean isCopyUpperRow) {
			if (0 < rowCount && rowCount == _ultraGridTimeProgram.Rows.Count) {

				#region validate
				AdvancedFlowProgramData flowProgramData = new AdvancedFlowProgramData() { TimeProgramList = _timeProgramList };
				String message = String.Empty;
				int line = 0;
				flowProgramData.TimeProgramLine = this.GetTimeProgramLine.Invoke();
				// The last argument is true here, unlike the other validation calls in this
				// control.
				bool isOk = flowProgramData.ValidateFlowProgram(FastLC, this.PumpOperationMode, out message, out line, true);
				
				this.UpdateFlowProgramLine.Invoke(line);

				if (!isOk && !String.IsNullOrEmpty(message)) {
					MessageBox.Show(message, Properties.Resources.MessageBoxTitle_confirmation, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					// Active-only lets the user focus the last row but not type into it until the
					// program passes again.
					_ultraGridTimeProgram.Rows[_ultraGridTimeProgram.Rows.Count - 1].Cells[ROW_TIME].Activation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
					_ultraGridTimeProgram.Rows[_ultraGridTimeProgram.Rows.Count - 1].Cells[ROW_FLOW].Activation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
					_ultraGridTimeProgram.Rows[_ultraGridTimeProgram.Rows.Count - 1].Cells[ROW_B_CONC].Activation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
					_ultraGridTimeProgram.Rows[_ultraGridTimeProgram.Rows.Count - 1].Cells[ROW_C_CONC].Activation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
					_ultraGridTimeProgram.Rows[_ultraGridTimeProgram.Rows.Count - 1].Cells[ROW_D_CONC].Activation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
					_ultraGridTimeProgram.Rows[_ultraGridTimeProgram.Rows.Count - 1].Cells[ROW_B_CURVE].Activation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
					_ultraGridTimeProgram.Rows[_ultraGridTimeProgram.Rows.Count - 1].Cells[ROW_C_CURVE].Activation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
					_ultraGridTimeProgram.Rows[_ultraGridTimeProgram.Rows.Count - 1].Cells[ROW_D_CURVE].Activation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
					return;
				}

				// Unlocks every cell of the last row, which may have been active-only from an
				// earlier failed check.
				_ultraGridTimeProgram.Rows[_ultraGridTimeProgram.Rows.Count - 1].Cells[ROW_TIME].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
				_ultraGridTimeProgram.Rows[_ultraGridTimeProgram.Rows.Count - 1].Cells[ROW_FLOW].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
				_ultraGridTimeProgram.Rows[_ultraGridTimeProgram.Rows.Count - 1].Cells[ROW_B_CONC].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
				_ultraGridTimeProgram.Rows[_ultraGridTimeProgram.Rows.Count - 1].Cells[ROW_C_CONC].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
				_ultraGridTimeProgram.Rows[_ultraGridTimeProgram.Rows.Count - 1].Cells[ROW_D_CONC].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
				_ultraGridTimeProgram.Rows[_ultraGridTimeProgram.Rows.Count - 1].Cells[ROW_B_CURVE].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
				_ultraGridTimeProgram.Rows[_ultraGridTimeProgram.Rows.Count - 1].Cells[ROW_C_CURVE].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
				_ultraGridTimeProgram.Rows[_ultraGridTimeProgram.Rows.Count - 1].Cells[ROW_D_CURVE].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
				#endregion

				// The last two table rows serve as target and source; this needs at least two
				// rows, which UpdateUI always provides.
				DataRow newRow = _dataSet.Tables[0].Rows[_dataSet.Tables[0].Rows.Count - 1];
				DataRow beforeRow = _dataSet.Tables[0].Rows[_dataSet.Tables[0].Rows.Count - 2];
				try {
					// Copying fills the target through ColumnChanged, which updates the list; a
					// new empty row is then appended and the graph redrawn.
					if (isCopyUpperRow) {
						SetRowData(newRow, beforeRow);

						FlowProgramData flowData = new FlowProgramData();

						DataRow row = _dataSet.Tables[0].NewRow();
						_dataSet.Tables[0].Rows.Add(row);

						// This new FlowProgramData is not used; the list was already updated by
						// the change events.
						UpdateGradientGraph(_timeProgramList);
					} else {
						// Paste uses this path, so the new row stays empty until the pasted text
						// fills it.
						DataRow row = _dataSet.Tables[0].NewRow();
						_dataSet.Tables[0].Rows.Add(row);
					}
				} catch (InvalidCastException) {

				} finally {
					//check
					ValidateLCStopTime();
				}
			}
		}

		/// <summary>
		/// Skipped while any table cell has an error, so the graph keeps its last valid state.
		/// </summary>
		private void UpdateGradientGraph(List<FlowProgramData> list) {
			if (!_dataSet.Tables[0].HasErrors) {
				// Without the method stop time option, the graph's stop time comes from the method
				// data, raised to MethodUIData.MinLCStopTime when lower.
				if (!OptionalSettings.Settings.MethodStopTimeEnabled) {
					if (_data.StopTimeValue < MethodUIData.MinLCStopTime) {
						this.GraphUI.LCStopTime = MethodUIData.MinLCStopTime;
					} else {
						this.GraphUI.LCStopTime = _data.StopTimeValue;
					}
				}
				// Redrawing also marks the control dirty and raises UpdateGdadientSettings through
				// UpdateExpectedTraceData.
				this.GraphUI.UpdateGraph(list);
				UpdateExpectedTraceData();
			}
		}

		/// <summary>
		/// Copies the selected rows as tab-separated text, one row per line, and empties them,
		/// except row 0, which is copied but kept.
		/// </summary>
		private void _menuCut_Click(object sender, EventArgs e) {
			if (_isReadOnly || !EnableContextMenu()) {
				return;
			}

			string copydata = string.Empty;
			try {
				if (_ultraGridTimeProgram.Selected.Rows.Count != 0) {
					var rows = _ultraGridTimeProgram.Selected.Rows;
					// Rows are sorted by position so the text keeps grid order whatever order they
					// were selected in.
					rows.Sort();
					foreach (Infragistics.Win.UltraWinGrid.UltraGridRow r in rows) {

						foreach (Infragistics.Win.UltraWinGrid.UltraGridCell c in r.Cells) {
							if (c.Column.Hidden == false) {
								copydata = copydata + c.Text + "\t";
								// Visible cells become DBNull, which CheckColumn treats as blank;
								// hidden cells are set to 0 so the row keeps typed values in
								// columns the mode does not show.
								if (r.Index != 0) {
									c.SetValue(DBNull.Value, true);
								}
							} else {
								c.SetValue(0, true);
							}
						}
						// Each visible cell is followed by a tab, so a row of four visible cells
						// gives "t\tf\ta\tb\t" plus the line break.
						copydata += ENTER_STRING;
					}
				}

				// Exceptions during cut are swallowed and any text gathered so far is not put on
				// the clipboard.
				SetClipboardText(copydata);
			} catch (Exception) {
			}
			_ultraGridTimeProgram.UpdateData();
		}

		/// <summary>
		/// Same text format as cut, with no change to the rows.
		/// </summary>
		private void _menuCopy_Click(object sender, EventArgs e) {
			if (!EnableContextMenu()) {
				return;
			}

			string copydata = string.Empty;
			try {
				if (_ultraGridTimeProgram.Selected.Rows.Count != 0) {
					var rows = _ultraGridTimeProgram.Selected.Rows;
					rows.Sort();
					foreach (Infragistics.Win.UltraWinGrid.UltraGridRow r in rows) {
						foreach (Infragistics.Win.UltraWinGrid.UltraGridCell c in r.Cells) {
							if (c.Column.Hidden == false) {
								copydata = copydata + c.Text + "\t";
							}
						}
						copydata += ENTER_STRING;
					}
				}
				SetClipboardText(copydata);
			} catch (Exception) {
			}
			_ultraGridTimeProgram.UpdateData();
		}

		/// <summary>
		/// Pastes clipboard lines into consecutive rows, starting at the lowest selected row or
		/// else the active row, and adds rows when the text runs past the end. Each extension is
		/// checked against the program rules and stops the paste with a message on failure.
		/// </summary>
		private void _menuPaste_Click(object sender, EventArgs e) {
			if (_isReadOnly || !EnableContextMenu()) {
				return;
			}

			// Pads the list with nulls so a later ColumnChanged finds a slot for each selected
			// row.
			if (_timeProgramList.Count < _ultraGridTimeProgram.Selected.Rows.Count) {
				for (int i = _timeProgramList.Count; i < _ultraGridTimeProgram.Selected.Rows.Count; i++) {
					_timeProgramList.Add(null);
				}
			}
			try {
				object[] rows = null;
				if (_ultraGridTimeProgram.Selected.Rows.Count != 0) {
					rows = _ultraGridTimeProgram.Selected.Rows.All;
				} else if (_ultraGridTimeProgram.ActiveRow != null) {
					rows = new Infragistics.Win.UltraWinGrid.UltraGridRow[1];
					rows[0] = _ultraGridTimeProgram.ActiveRow;
				}

				if (rows != null) {
					// Rows are taken in grid order so the first line of text lands on the top
					// target row.
					rows = (from m in rows orderby (m as Infragistics.Win.UltraWinGrid.UltraGridRow).Index select m).ToArray();
					Infragistics.Win.UltraWinGrid.UltraGridRow targetRow = rows[0] as Infragistics.Win.UltraWinGrid.UltraGridRow;
					if (targetRow == null) {
						return;
					}
					int targetRowIndex = targetRow.Index;
					if (targetRowIndex < 0) {
						return;
					}

					//最終行
					if (targetRowIndex == _ultraGridTimeProgram.Rows.Count - 1) {
						// Pasting into the trailing empty row extends the program, so the current
						// program must pass first.
						AdvancedFlowProgramData checkElement = new AdvancedFlowProgramData() { TimeProgramList = _timeProgramList };
						String message = String.Empty;
						int line = 0;
						checkElement.TimeProgramLine = this.GetTimeProgramLine.Invoke();
						if (!checkElement.ValidateFlowProgram(FastLC, this.PumpOperationMode, out message, out line, false)) {
							if (!String.IsNullOrEmpty(message)) {
								MessageBox.Show(message, Properties.Resources.MessageBoxTitle_confirmation, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							}
							return;
						}
					}

					int startColumnIndex = 0;
					try {
						startColumnIndex = this._ultraGridTimeProgram.ActiveCell.Column.Index;
					} catch (NullReferenceException) {
					}

					// Null means the clipboard could not be read, and nothing changes.
					string clipStr = GetClipboardText();
					if (clipStr == null) {
						return;
					}
					// A trailing line break adds no empty line, so copied text pastes exactly as
					// many rows as were copied.
					List<string> pasteList = GetTextList(clipStr);

					//貼り付け行が、次の行数を超える場合には、行を追加する
					for (int i = 0; i < pasteList.Count; i++) {
						// Past the last row, an empty row is added before writing; rows already
						// present are checked only against the line-count rule.
						if (_ultraGridTimeProgram.Rows.Count <= targetRowIndex + i) {
							AdvancedFlowProgramData checkElement = new AdvancedFlowProgramData() { TimeProgramList = _timeProgramList };
							String message = String.Empty;
							int line = 0;
							checkElement.TimeProgramLine = this.GetTimeProgramLine.Invoke();
							if (!checkElement.ValidateFlowProgram(FastLC, this.PumpOperationMode, out message, out line, false)) {
								if (!String.IsNullOrEmpty(message)) {
									MessageBox.Show(message, Properties.Resources.MessageBoxTitle_confirmation, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								}
								return;
							}
							AddNewRow(targetRowIndex + i, false);
						} else {
							AdvancedFlowProgramData checkElement = new AdvancedFlowProgramData();
							String message = String.Empty;
							if (!checkElement.ValidateLineCount(FastLC, targetRowIndex + i, out message)) {
								if (!String.IsNullOrEmpty(message)) {
									MessageBox.Show(message, Properties.Resources.MessageBoxTitle_confirmation, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								}
								return;
							}
						}

						// Fields map in order onto visible cells.
						string[] clipTemp = pasteList[i].Split('\t');
						int pasteIndex = 0;
						foreach (Infragistics.Win.UltraWinGrid.UltraGridCell c in _ultraGridTimeProgram.Rows[targetRowIndex + i].Cells) {
							if (c.Column.Hidden == false) {
								// Locked cells, such as A.Conc or row 0's time and flow, consume a
								// field without taking it, so text copied from this grid stays
								// aligned with its columns.
								if (c.Activation != Infragistics.Win.UltraWinGrid.Activation.AllowEdit) {
									//処理の対象外
									pasteIndex++;
									continue;
								}

								// Empty or missing fields leave the cell unchanged.
								if (pasteIndex < clipTemp.Length &&
									!String.IsNullOrEmpty(clipTemp[pasteIndex])) {
									// Int cells take only whole numbers; a field that fails to
									// parse is skipped.
									if (c.Value is int) {
										int paste = 0;
										if (int.TryParse(clipTemp[pasteIndex], out paste)) {
											c.SetValue(paste, true);
										}
									} else if (c.GetType() == typeof(String)) {
										c.SetValue(clipTemp[pasteIndex], true);
									} else {
										// Other cells get the original text after it parses as a
										// decimal, and the grid converts it to the cell's type.
										decimal paste;
										if (decimal.TryParse(clipTemp[pasteIndex], out paste)) {
											c.SetValue(clipTemp[pasteIndex], true);
										}
									}

								}
								pasteIndex++;
							}
						}
					}

					// When the paste ends on the last row, a new empty row is added so one stays
					// at the end.
					if (_ultraGridTimeProgram.Rows.Count == targetRowIndex + pasteList.Count) {
						AddNewRow(_ultraGridTimeProgram.Rows.Count, false);
					}
				}
			} catch (Exception) {
			}
			_ultraGridTimeProgram.UpdateData();
		}

		/// <summary>
		/// Empties the selected rows the same way cut does, but row 0 is refused with a message for
		/// each selected row 0. Duplicate-time marks are then rebuilt for the whole table.
		/// </summary>
		private void _menuClear_Click(object sender, EventArgs e) {
			if (_isReadOnly || !EnableContextMenu()) {
				return;
			}

			try {
				// A cleared row fires ColumnChanged, which sets its list entry back to null.
				if (_ultraGridTimeProgram.Selected.Rows.Count != 0) {
					int firstRowIndex = -1;

					foreach (Infragistics.Win.UltraWinGrid.UltraGridRow r in _ultraGridTimeProgram.Selected.Rows) {
						firstRowIndex = _ultraGridTimeProgram.Rows.IndexOf(r);
						if (1 <= firstRowIndex) {
							foreach (Infragistics.Win.UltraWinGrid.UltraGridCell c in r.Cells) {
								if (c.Column.Hidden == false) {
									c.SetValue(DBNull.Value, true);
								} else {
									c.SetValue(0, true);
								}
							}
						} else {
							MessageBox.Show(Properties.Resources.ErrorMessage_NotDeleteFirstRow, Properties.Resources.MessageBoxTitle_confirmation, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						}
					}
				}
			} catch (Exception) {
			}

			#region Time重複チェック
			// Same duplicate scan as CheckColumn, using stored times because the clear has already
			// happened.
			List<double> checkList = new List<double>();
			double timeData = 0;

			foreach (DataRow r in _dataSet.Tables[0].Rows) {
				if (GetDoubleFromText(r.ItemArray.GetValue(ROW_TIME), out timeData)) {
					checkList.Add(timeData);
					SetErrorProvider(r, ROW_TIME, String.Empty);
				} else {
					checkList.Add(-1);
				}
			}

			double checkValue = 0;
			// Each slot is blanked during its own search; matches are reported against the first
			// other row with that time.
			for (int i = 0; i < _dataSet.Tables[0].Rows.Count; i++) {
				checkValue = checkList[i];
				checkList[i] = -1;
				if (checkValue != -1 && checkList.Contains(checkValue)) {
					int frontIndex = checkList.FindIndex(delegate(double a) { return a.Equals(checkValue); });
					SetErrorProvider(_dataSet.Tables[0].Rows[i], ROW_TIME, String.Format(Properties.Resources.ErrorMessage_SaveTime, i, frontIndex));
				}

				checkList[i] = checkValue;
			}
			#endregion
			_ultraGridTimeProgram.UpdateData();
		}

		/// <summary>
		/// Leaves edit mode and clears the active cell before selecting, so EnableContextMenu
		/// becomes true and the row commands work.
		/// </summary>
		private void _menuSelectAll_Click(object sender, EventArgs e) {
			try {
				this._ultraGridTimeProgram.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode, false, false);
				this._ultraGridTimeProgram.ActiveCell = null;
				foreach (Infragistics.Win.UltraWinGrid.UltraGridRow r in _ultraGridTimeProgram.Rows) {
					r.Selected = true;
				}
			} catch (Exception) {
			}
		}

		/// <summary>
		/// Splits on the position of '\r' and skips the two-character break. Example: "a\r\nb\r\n"
		/// gives "a" and "b"; text with only '\n' stays one line.
		/// </summary>
		private List<String> GetTextList(String text) {
			List<String> list = new List<string>();
			String temp = String.Empty;

			while (text != String.Empty) {
				// Assumes each '\r' is followed by '\n'; a lone '\r' would also drop the next
				// character.
				if (text.IndexOf(ENTER_STRING[0]) != -1) {
					temp = text.Substring(0, text.IndexOf(ENTER_STRING[0]));
					text = text.Substring(text.IndexOf(ENTER_STRING[0]) + ENTER_STRING.Length);
				} else {
					temp = text;
					text = String.Empty;
				}
				list.Add(temp);
			}

			return list;
		}

		/// <summary>
		/// Menu items follow EnableContextMenu only; read-only mode is enforced inside the
		/// handlers.
		/// </summary>
		private void _contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
			_menuCut.Enabled = EnableContextMenu();
			_menuCopy.Enabled = EnableContextMenu();
			_menuPaste.Enabled = EnableContextMenu();
			_menuClear.Enabled = EnableContextMenu();
		}

		/// <summary>
		/// Row commands need at least one selected row and no active cell, so they never act while
		/// a single cell is being edited.
		/// </summary>
		private bool EnableContextMenu() {
			return ((_ultraGridTimeProgram.Selected.Rows != null) &&
			   (0 < _ultraGridTimeProgram.Selected.Rows.Count) &&
			   (_ultraGridTimeProgram.ActiveCell == null));
		}

		/// <summary>
		/// Clipboard access needs an STA thread, so the read runs on a new one; Join blocks until
		/// it is done and the static field carries the text back.
		/// </summary>
		private string GetClipboardText() {
			Thread thread = new Thread(new ThreadStart(GetClipboardTextData));
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			thread.Join();

			return _clipboardText;
		}

		/// <summary>
		/// Runs on the STA thread; writes only the shared static field.
		/// </summary>
		private static void GetClipboardTextData() {
			try {
				_clipboardText = Clipboard.GetText();
			} catch (System.Runtime.InteropServices.ExternalException) {
				// Another process holds the clipboard; null tells the paste to change nothing.
				_clipboardText = null;
			}
		}

		/// <summary>
		/// The text goes into the static field before the thread starts, since the static worker
		/// has no parameter.
		/// </summary>
		private void SetClipboardText(string text) {
			_clipboardText = text;

			Thread thread = new Thread(new ThreadStart(SetClipboardTextData));
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			thread.Join();
		}

		private static void SetClipboardTextData() {
			// Empty text leaves the clipboard unchanged, so copying with no selected rows does not
			// clear it.
			if (_clipboardText != String.Empty) {
				try {
					Clipboard.SetText(_clipboardText);
				} catch (System.Runtime.InteropServices.ExternalException) {
				}
			}
		}

		/// <summary>
		/// Must be set before UpdateGradientGraph needs the stop time and before UpdatedInitFlow,
		/// UpdateFlow or the highest-time update can use method data.
		/// </summary>
		internal MethodUIData BindingData {
			set {
				_data = value;
			}
		}


		/// <summary>
		/// Copies the method's starting concentrations and curves into row 0, with A as the
		/// remainder; the cell writes fire the change events that update list entry 0 and the
		/// graph. Nothing happens before a program is loaded or without method data.
		/// </summary>
		internal void UpdatedInitFlow() {
			if (this._timeProgramList == null ||
				this._timeProgramList.Count == 0) {
				return;
			}

			if (_data == null) {
				return;
			}

			double percentB = _data.PercentB_D;
			double percentC = _data.PercentC_D;
			double percentD = _data.PercentD_D;
			int curveB = _data.CurveB_I;
			int curveC = _data.CurveC_I;
			int curveD = _data.CurveD_I;

			// A is written first, then B to D; each B to D write also recomputes A in
			// ColumnChanged.
			_dataSet.Tables[0].Rows[0][ROW_A_CONC] = FlowProgramData.MaxPercent - (percentB + percentC+ percentD);
			_dataSet.Tables[0].Rows[0][ROW_B_CONC] = percentB;
			_dataSet.Tables[0].Rows[0][ROW_C_CONC] = percentC;
			_dataSet.Tables[0].Rows[0][ROW_D_CONC] = percentD;
			_dataSet.Tables[0].Rows[0][ROW_B_CURVE] = curveB;
			_dataSet.Tables[0].Rows[0][ROW_C_CURVE] = curveC;
			_dataSet.Tables[0].Rows[0][ROW_D_CURVE] = curveD;

		}

		/// <summary>
		/// Sets row 0's flow from the method data through the grid cell, which passes it through
		/// the usual rounding and checks.
		/// </summary>
		internal void UpdateFlow() {
			_ultraGridTimeProgram.Rows[0].Cells[ROW_FLOW].Value = _data.Flow_D;
		}

		/// <summary>
		/// Pushes the highest program time to the method data and always returns true; with no
		/// method data nothing is sent.
		/// </summary>
		private bool ValidateLCStopTime() {
			if (_data == null) {
				return true;
			}

			bool isOk = true;

			double programLastTime = GetMaxTimeInFlowProgram();
			// The method data can then compare its stop time with the program's last time.
			_data.UpdateMaxFlowProgramTime(programLastTime);

			return isOk;
		}

		/// <summary>
		/// Highest time among non-null entries, starting from 0: entries at 0, 5 and 3 give 5, and
		/// an empty or all-null list gives 0.
		/// </summary>
		private double GetMaxTimeInFlowProgram() {
			double time = 0;
			double checkTime = 0;

			// Leaves edit mode first, so a value still in the editor goes through the change
			// events before the list is read.
			this._ultraGridTimeProgram.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode, false, false);
			foreach (var data in _timeProgramList) {
				if (data == null) {
					continue;
				}

				checkTime = data.Time;
 
				if (time < checkTime) {
					time = checkTime;
				}
			}

			return time;
		}

		/// <summary>
		/// Disposes the designer container that owns the context menu and error provider.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. Time is declared as object with an empty-string default so it can hold
		/// text or a number. A.Conc is disabled and silver because it is computed.
		/// SupportDataErrorInfo CellsOnly makes the grid show the SetColumnError messages on cells.
		/// Extended row selection enables multi-row copy and paste. The DataSet locale is the
		/// invariant culture.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedGradientSettingsUI));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("TimeProgram", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Time");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Flow");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("A.Conc");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("B.Conc");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("C.Conc");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D.Conc");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("B.Curve");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("C.Curve");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D.Curve");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			this._dataSet = new System.Data.DataSet();
			this._timeProgram = new System.Data.DataTable();
			this.Time = new System.Data.DataColumn();
			this.Flow = new System.Data.DataColumn();
			this.A_Conc = new System.Data.DataColumn();
			this.B_Conc = new System.Data.DataColumn();
			this.C_Conc = new System.Data.DataColumn();
			this.D_Conc = new System.Data.DataColumn();
			this.B_Curve = new System.Data.DataColumn();
			this.C_Curve = new System.Data.DataColumn();
			this.D_Curve = new System.Data.DataColumn();
			this._contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this._menuCut = new System.Windows.Forms.ToolStripMenuItem();
			this._menuCopy = new System.Windows.Forms.ToolStripMenuItem();
			this._menuPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this._menuClear = new System.Windows.Forms.ToolStripMenuItem();
			this._menuSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this._ultraGridTimeProgram = new Calvetix.LCDriver.CBM20A.CommonUI.CustomUltraGrid();
			((System.ComponentModel.ISupportInitialize)(this._dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._timeProgram)).BeginInit();
			this._contextMenuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraGridTimeProgram)).BeginInit();
			this.SuspendLayout();
			// 
			// _dataSet
			// 
			this._dataSet.DataSetName = "TimeProgram";
			this._dataSet.Locale = new System.Globalization.CultureInfo("");
			this._dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this._timeProgram});
			// 
			// _timeProgram
			// 
			this._timeProgram.Columns.AddRange(new System.Data.DataColumn[] {
            this.Time,
            this.Flow,
            this.A_Conc,
            this.B_Conc,
            this.C_Conc,
            this.D_Conc,
            this.B_Curve,
            this.C_Curve,
            this.D_Curve});
			this._timeProgram.TableName = "TimeProgram";
			// 
			// Time
			// 
			this.Time.ColumnName = "Time";
			this.Time.DataType = typeof(object);
			this.Time.DefaultValue = "";
			// 
			// Flow
			// 
			this.Flow.ColumnName = "Flow";
			this.Flow.DataType = typeof(double);
			// 
			// A_Conc
			// 
			this.A_Conc.ColumnName = "A.Conc";
			this.A_Conc.DataType = typeof(double);
			// 
			// B_Conc
			// 
			this.B_Conc.ColumnName = "B.Conc";
			this.B_Conc.DataType = typeof(double);
			// 
			// C_Conc
			// 
			this.C_Conc.ColumnName = "C.Conc";
			this.C_Conc.DataType = typeof(double);
			// 
			// D_Conc
			// 
			this.D_Conc.ColumnName = "D.Conc";
			this.D_Conc.DataType = typeof(double);
			// 
			// B_Curve
			// 
			this.B_Curve.ColumnName = "B.Curve";
			this.B_Curve.DataType = typeof(int);
			// 
			// C_Curve
			// 
			this.C_Curve.ColumnName = "C.Curve";
			this.C_Curve.DataType = typeof(int);
			// 
			// D_Curve
			// 
			this.D_Curve.ColumnName = "D.Curve";
			this.D_Curve.DataType = typeof(int);
			// 
			// _contextMenuStrip
			// 
			this._contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._menuCut,
            this._menuCopy,
            this._menuPaste,
            this.toolStripSeparator1,
            this._menuClear,
            this._menuSelectAll});
			this._contextMenuStrip.Name = "contextMenuStrip1";
			resources.ApplyResources(this._contextMenuStrip, "_contextMenuStrip");
			this._contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this._contextMenuStrip_Opening);
			// 
			// _menuCut
			// 
			this._menuCut.Name = "_menuCut";
			resources.ApplyResources(this._menuCut, "_menuCut");
			this._menuCut.Click += new System.EventHandler(this._menuCut_Click);
			// 
			// _menuCopy
			// 
			this._menuCopy.Name = "_menuCopy";
			resources.ApplyResources(this._menuCopy, "_menuCopy");
			this._menuCopy.Click += new System.EventHandler(this._menuCopy_Click);
			// 
			// _menuPaste
			// 
			this._menuPaste.Name = "_menuPaste";
			resources.ApplyResources(this._menuPaste, "_menuPaste");
			this._menuPaste.Click += new System.EventHandler(this._menuPaste_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// _menuClear
			// 
			this._menuClear.Name = "_menuClear";
			resources.ApplyResources(this._menuClear, "_menuClear");
			this._menuClear.Click += new System.EventHandler(this._menuClear_Click);
			// 
			// _menuSelectAll
			// 
			this._menuSelectAll.Name = "_menuSelectAll";
			resources.ApplyResources(this._menuSelectAll, "_menuSelectAll");
			this._menuSelectAll.Click += new System.EventHandler(this._menuSelectAll_Click);
			// 
			// _errorProvider
			// 
			this._errorProvider.ContainerControl = this;
			// 
			// _ultraGridTimeProgram
			// 
			this._ultraGridTimeProgram.ContextMenuStrip = this._contextMenuStrip;
			this._ultraGridTimeProgram.DataSource = this._dataSet;
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this._ultraGridTimeProgram.DisplayLayout.Appearance = appearance1;
			ultraGridColumn1.Header.VisiblePosition = 0;
			resources.ApplyResources(ultraGridColumn1, "ultraGridColumn1");
			ultraGridColumn1.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
			ultraGridColumn1.PromptChar = ' ';
			ultraGridColumn1.Width = 60;
			ultraGridColumn1.ForceApplyResources = "";
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Null;
			ultraGridColumn2.PromptChar = ' ';
			ultraGridColumn2.Width = 80;
			ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			appearance2.BackColor = System.Drawing.Color.Silver;
			ultraGridColumn3.CellAppearance = appearance2;
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridColumn3.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Null;
			ultraGridColumn3.PromptChar = ' ';
			ultraGridColumn3.TabStop = false;
			ultraGridColumn3.Width = 50;
			ultraGridColumn4.Header.VisiblePosition = 3;
			ultraGridColumn4.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Null;
			ultraGridColumn4.PromptChar = ' ';
			ultraGridColumn4.Width = 50;
			ultraGridColumn5.Header.VisiblePosition = 4;
			ultraGridColumn5.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Null;
			ultraGridColumn5.PromptChar = ' ';
			ultraGridColumn5.Width = 50;
			ultraGridColumn6.Header.VisiblePosition = 5;
			ultraGridColumn6.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Null;
			ultraGridColumn6.PromptChar = ' ';
			ultraGridColumn6.Width = 50;
			ultraGridColumn7.Header.VisiblePosition = 6;
			resources.ApplyResources(ultraGridColumn7, "ultraGridColumn7");
			ultraGridColumn7.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Null;
			ultraGridColumn7.PromptChar = ' ';
			ultraGridColumn7.UseEditorMaskSettings = true;
			ultraGridColumn7.Width = 60;
			ultraGridColumn7.ForceApplyResources = "";
			ultraGridColumn8.Header.VisiblePosition = 7;
			resources.ApplyResources(ultraGridColumn8, "ultraGridColumn8");
			ultraGridColumn8.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Null;
			ultraGridColumn8.PromptChar = ' ';
			ultraGridColumn8.Width = 60;
			ultraGridColumn8.ForceApplyResources = "";
			ultraGridColumn9.Header.VisiblePosition = 8;
			ultraGridColumn9.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Null;
			ultraGridColumn9.PromptChar = ' ';
			ultraGridColumn9.Width = 60;
			resources.ApplyResources(ultraGridColumn9, "ultraGridColumn9");
			ultraGridColumn9.ForceApplyResources = "";
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9});
			ultraGridBand1.GroupHeadersVisible = false;
			this._ultraGridTimeProgram.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this._ultraGridTimeProgram.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this._ultraGridTimeProgram.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance3.BorderColor = System.Drawing.SystemColors.Window;
			this._ultraGridTimeProgram.DisplayLayout.GroupByBox.Appearance = appearance3;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this._ultraGridTimeProgram.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
			this._ultraGridTimeProgram.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance5.BackColor2 = System.Drawing.SystemColors.Control;
			appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
			this._ultraGridTimeProgram.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
			this._ultraGridTimeProgram.DisplayLayout.MaxColScrollRegions = 1;
			this._ultraGridTimeProgram.DisplayLayout.MaxRowScrollRegions = 1;
			appearance6.BackColor = System.Drawing.SystemColors.Window;
			appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraGridTimeProgram.DisplayLayout.Override.ActiveCellAppearance = appearance6;
			this._ultraGridTimeProgram.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			this._ultraGridTimeProgram.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
			this._ultraGridTimeProgram.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
			this._ultraGridTimeProgram.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this._ultraGridTimeProgram.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this._ultraGridTimeProgram.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this._ultraGridTimeProgram.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			this._ultraGridTimeProgram.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this._ultraGridTimeProgram.DisplayLayout.Override.CellAppearance = appearance8;
			this._ultraGridTimeProgram.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this._ultraGridTimeProgram.DisplayLayout.Override.CellPadding = 0;
			appearance9.ImageHAlign = Infragistics.Win.HAlign.Right;
			appearance9.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this._ultraGridTimeProgram.DisplayLayout.Override.DataErrorCellAppearance = appearance9;
			appearance10.BackColor = System.Drawing.SystemColors.Control;
			appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance10.BorderColor = System.Drawing.SystemColors.Window;
			this._ultraGridTimeProgram.DisplayLayout.Override.GroupByRowAppearance = appearance10;
			appearance11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
			appearance11.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			resources.ApplyResources(appearance11, "appearance11");
			this._ultraGridTimeProgram.DisplayLayout.Override.HeaderAppearance = appearance11;
			this._ultraGridTimeProgram.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;
			appearance12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
			this._ultraGridTimeProgram.DisplayLayout.Override.RowAlternateAppearance = appearance12;
			appearance13.BackColor = System.Drawing.SystemColors.Window;
			appearance13.BorderColor = System.Drawing.Color.Silver;
			this._ultraGridTimeProgram.DisplayLayout.Override.RowAppearance = appearance13;
			appearance14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
			appearance14.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this._ultraGridTimeProgram.DisplayLayout.Override.RowSelectorAppearance = appearance14;
			this._ultraGridTimeProgram.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ExtendFirstColumn;
			this._ultraGridTimeProgram.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
			this._ultraGridTimeProgram.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this._ultraGridTimeProgram.DisplayLayout.Override.RowSelectorWidth = 30;
			this._ultraGridTimeProgram.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			this._ultraGridTimeProgram.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this._ultraGridTimeProgram.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this._ultraGridTimeProgram.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			this._ultraGridTimeProgram.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.CellsOnly;
			appearance15.BackColor = System.Drawing.SystemColors.ControlLight;
			this._ultraGridTimeProgram.DisplayLayout.Override.TemplateAddRowAppearance = appearance15;
			this._ultraGridTimeProgram.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this._ultraGridTimeProgram.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			resources.ApplyResources(this._ultraGridTimeProgram, "_ultraGridTimeProgram");
			this._ultraGridTimeProgram.Name = "_ultraGridTimeProgram";
			this._ultraGridTimeProgram.AfterCellActivate += new System.EventHandler(this._ultraGridTimeProgram_AfterCellActivate);
			this._ultraGridTimeProgram.AfterExitEditMode += new System.EventHandler(this._ultraGridTimeProgram_AfterExitEditMode);
			this._ultraGridTimeProgram.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this._ultraGridTimeProgram_CellDataError);
			this._ultraGridTimeProgram.KeyDown += new System.Windows.Forms.KeyEventHandler(this._ultraGridTimeProgram_KeyDown);
			// 
			// AdvancedGradientSettingsUI
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.Controls.Add(this._ultraGridTimeProgram);
			this.Name = "AdvancedGradientSettingsUI";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this._dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._timeProgram)).EndInit();
			this._contextMenuStrip.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraGridTimeProgram)).EndInit();
			this.ResumeLayout(false);

		}

	}
}
