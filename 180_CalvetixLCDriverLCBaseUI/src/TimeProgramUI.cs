/*
 * Provides a user control for editing a time program as a grid of Time, Command, Value and Comment
 * rows, backed by a single DataTable. UpdateUI loads a list of TimeProgramData into the table.
 * GetData and ValidateData read the rows back, sort them by time, and check each row and the row
 * limit. The assigned procedure object supplies command lists, initial values, per-cell checks and
 * the conversion of each row into TimeProgramData. Table events mark the control dirty and
 * revalidate edited rows, while grid events keep a blank entry row at the bottom, refresh detector
 * command lists, and run cut, copy, paste and clear through the clipboard on STA threads. The
 * procedure must be assigned before UpdateUI, GetData or row validation run, since those paths
 * call it directly.
 */
namespace Calvetix.LCDriver.LCBaseUI {
	using Calvetix.LCDriver.CommonData;
	using Calvetix.LCDriver.LCBaseUI.Properties;
	using Calvetix.UniversalControl.KeyValueInterfaces;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Linq;
	using System.Threading;
	using System.Windows.Forms;
	using Infragistics.Win;
	using Infragistics.Win.UltraWinEditors;
	using Infragistics.Win.UltraWinGrid;

	/// <summary>
	/// Time programの編集を行うUIクラス
	/// </summary>
	public class TimeProgramUI : UserControl {
		/// <summary>FormErrorBaseIndexの初期値</summary>
		static readonly int FORM_ERROR_BASE_INDEX = 0;
		/// <summary>改行コード</summary>
		static readonly string ENTER_STRING = "\r\n";
		/// <summary>Timeの表示小数点以下桁数</summary>
		static readonly int DECIMAL_POINT_TIME = 2;
		/// <summary>TimeのColumn Index</summary>
		static readonly int COLUMN_TIME = 0;
		/// <summary>CommandのColumn Index</summary>
		static readonly int COLUMN_COMMAND = 1;
		/// <summary>ValueのColumn Index</summary>
		static readonly int COLUMN_VALUE = 2;
		/// <summary>CommentのColumn Index</summary>
		static readonly int COLUMN_COMMENT = 3;

		/// <summary>Moduleの値リスト</summary>
		private ValueList _moduleList;
		/// <summary>プロシージャペインタ</summary>
		private TimeProgramUIProcedureBase _procedure;
		/// <summary>クリップボードテキスト用変数</summary>
		private static string _clipboardText = "";
		/// <summary>Module選択用</summary>
		private CommonData.TimeProgramConstant.EnumModule _module;
		/// <summary>ReadOnlyフラグ</summary>
		private bool _isReadOnly;

		/// <summary>
		/// Owns the context menu and the error provider created in InitializeComponent; Dispose
		/// releases them through this container.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Table 0 of this set is the grid's data source. Grid row N and table row N are treated as
		/// the same row throughout, so code indexes one collection by the other's index.
		/// </summary>
		private System.Data.DataSet _dataSet;
		private System.Data.DataTable dataTable1;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn5;
		/// <summary>
		/// Bound to _dataSet; its single band has the columns Time, Command, Value and Comment at
		/// the positions given by the COLUMN_ constants.
		/// </summary>
		private CustomUltraGrid _ultraGridTimeProgram;
		private System.Windows.Forms.ErrorProvider _errorProvider;
		private System.Windows.Forms.ContextMenuStrip _contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem _menuCut;
		private System.Windows.Forms.ToolStripMenuItem _menuCopy;
		private System.Windows.Forms.ToolStripMenuItem _menuPaste;
		private System.Windows.Forms.ToolStripSeparator _toolStripSeparator;
		private System.Windows.Forms.ToolStripMenuItem _menuClear;
		private System.Windows.Forms.ToolStripMenuItem _menuSelectAll;

		// Time Program UI Data Class
		public class TimeProramUIData {
			/// <summary>
			/// Time Program
			/// </summary>
			public List<TimeProgramData> TimeProgram { set; get; }
		}

		/// <summary>
		/// Carries no data; listeners of UpdateTimeProgram learn only that something in the grid
		/// changed.
		/// </summary>
		public class UpdateTimeProgramEventArgs : EventArgs {
			public UpdateTimeProgramEventArgs() { }
		}
		public delegate void UpdateTimeProgramEventHandler(Control sender, UpdateTimeProgramEventArgs e);
		/// <summary>
		/// Raised by FireDirtyEvent after DirtyEvent, on every table column change and on every
		/// drop-down pick in a cell.
		/// </summary>
		public event UpdateTimeProgramEventHandler UpdateTimeProgram;
		/// <summary>
		/// Raised without arguments each time FireDirtyEvent runs; IsDirty is set to true just
		/// before it.
		/// </summary>
		public event CommonEvent.DirtyEventHandler DirtyEvent;
		/// <summary>
		/// Receives one notification per error mark set or cleared; an empty Message means the mark
		/// reported under that SenderID was cleared.
		/// </summary>
		public event CommonEvent.AddErrorInformationEventHandler AddErrorEvent;

		/// <summary>
		/// FormErrorBaseIndex
		/// </summary>
		public int FormErrorBaseIndex {
			// Offset added to every SenderID sent through AddErrorEvent; the constructor sets it
			// to FORM_ERROR_BASE_INDEX.
			set; get;
		}

		/// <summary>
		/// プロシージャペインタ
		/// </summary>
		public TimeProgramUIProcedureBase Procedure {
			// Write-only. The procedure's module is copied into _module only when _module is
			// already something other than Unknown. Right after construction _module is Unknown,
			// so assigning a procedure at that point leaves CommandModule at Unknown until it is
			// set explicitly.
			set {
				_procedure = value;
				if (this._module != CommonData.TimeProgramConstant.EnumModule.Unknown) {
					this._module = _procedure.Module;
				}
			}
		}

		/// <summary>
		/// モジュール選択用
		/// </summary>
		public CommonData.TimeProgramConstant.EnumModule CommandModule {
			get { return _module; }
			// When a procedure is assigned, the new module is also pushed into it so both agree.
			// Without a procedure only the field changes, and a later Procedure assignment
			// replaces a non-Unknown field with the procedure's own module.
			set {
				_module = value;
				if (_procedure != null) {
					_procedure.Module = _module;
				}
			}
		}

		/// <summary>
		/// Dirtyフラグ
		/// </summary>
		public bool IsDirty { set; get; }

		/// <summary>
		/// FassLCのフラグ
		/// FastLCの場合、True.
		/// </summary>
		public bool IsFastLC { set; get; }

		/// <summary>
		/// Number of lines counted toward the shared total limit in ValidateRowCount; it is added
		/// to the line number being checked for Subcon, Pumps and procedures that request that
		/// check.
		/// </summary>
		public int FlowProgramLine { set; get; }

		/// <summary>
		/// constructor
		/// </summary>
		public TimeProgramUI() {
			// InitializeComponent must run first, because it creates the grid, data set and error
			// provider that the following lines configure.
			InitializeComponent();

			// TimeProgram Commentのhidden
			bool useTimeProgramComment = OptionalSettings.Settings.TimeProgramCommentEnabled;
			this.FlowProgramLine = 0; // フローモジュール用の欄数.
			// error sign
			this._ultraGridTimeProgram.DisplayLayout.Override.DataErrorCellAppearance.Image = this._errorProvider.Icon.ToBitmap();

			// Decimal point set
			this._ultraGridTimeProgram.DisplayLayout.Bands[0].Columns["Time"].Format = "f2";

			// Hide time program's comment, when configuration file is set
			this._ultraGridTimeProgram.DisplayLayout.Bands[0].Columns["Comment"].Hidden = !useTimeProgramComment;

			// 初期化
			this.CommandModule = CommonData.TimeProgramConstant.EnumModule.Unknown;
			FormErrorBaseIndex = FORM_ERROR_BASE_INDEX;

			// Column captions come from the resource strings. The column names stay Time, Command,
			// Value and Comment, which the rest of the class uses to look up cells.
			_dataSet.Tables[0].Columns["Time"].Caption = Resources.TimeProgramUI_Column_Time;
			_dataSet.Tables[0].Columns["Command"].Caption = Resources.TimeProgramUI_Column_Command;
			_dataSet.Tables[0].Columns["Value"].Caption = Resources.TimeProgramUI_Column_Value;
			_dataSet.Tables[0].Columns["Comment"].Caption = Resources.TimeProgramUI_Column_Comment;
		}

		/// <summary>
		/// Update UI
		/// </summary>
		/// <param name="data"></param>
		public void UpdateUI(TimeProgramUI.TimeProramUIData data) {
			// ValueList 更新
			this.CreateModuleValueList();
			// Data update
			this.InitialUpdateRow(data.TimeProgram);
			// Loading replaces whatever was edited before, so the dirty flag is reset.
			// InitialUpdateRow raises no dirty event itself, because it detaches the table
			// handlers while it fills rows.
			this.IsDirty = false;
			// Commits pending grid changes to the table before UpdateGrid reads the Command cells.
			this._ultraGridTimeProgram.UpdateData();

            // タイムプログラムのDetectorの更新
			UpdateGrid(data);

			// Without a module list the foreground color is left unchanged; otherwise all cells
			// take the color the procedure assigns to the current module.
			if (this._moduleList == null) {
				return;
			}
			this._ultraGridTimeProgram.DisplayLayout.Bands[0].Override.CellAppearance.ForeColor = this._procedure.GetModuleColor(this.CommandModule);
		}

		/// <summary>
		/// Get data
		/// </summary>
		/// <param name="data"></param>
		public void GetData(out TimeProramUIData data, bool isSortOnUI = true) {
			// Any exception from committing, validating or building the data sets data to null,
			// which callers can treat as a failed read; IsDirty then keeps its earlier value.
			try {
				this._ultraGridTimeProgram.UpdateData();

				// ValidateData only marks failing rows; data is rebuilt below whatever it returns,
				// since the method pages serialise this data whenever the host reads the settings.
				if (!this.ValidateData(isSortOnUI)) {
					data = null;
				}
				this.CreateTimeProgramUIData(out data);
				this.IsDirty = false;
			} catch (Exception) {
				data = null;
			}
		}

		/// <summary>
		/// Validate Data
		/// </summary>
		/// <returns></returns>
		public bool ValidateData(bool isSortOnUI = true) {
			// A disabled control does not block saving. Every row's error marks are cleared, which
			// also sends empty messages through AddErrorEvent, and validation reports success.
			if (!base.Enabled) {
				// clear error message
				foreach (UltraGridRow row in _ultraGridTimeProgram.Rows) {
					ClearErrorProvider(row);
				}
				return true;
			}

			// Leaving edit mode commits the cell being typed into, so the rows checked below
			// include that value.
			this._ultraGridTimeProgram.PerformAction(UltraGridAction.ExitEditMode);

			// check each row 
			bool valid = true;
			// Every row is checked even after a failure, so each invalid row gets its own error
			// mark in one pass.
			foreach (System.Data.DataRow row in this._dataSet.Tables[0].Rows) {
				if (!this.ValidateRow(row)) {
					valid = false;
				}
			}

			if (!valid) {
				return valid;
			}

			// CreateTimeProgramUIData skips incomplete rows and rows the procedure cannot convert,
			// so the count checked next covers only rows that produced TimeProgramData.
			TimeProgramUI.TimeProramUIData data = null;
			this.CreateTimeProgramUIData(out data);
			// check line number
			if (valid) {
				valid = ValidateRowCount(data);
				// Reloading from the sorted data reorders the grid by time, drops incomplete rows
				// and ends with a fresh blank entry row. TimeProgramUI_EnabledChanged passes
				// false, so enabling or disabling the control does not reorder it.
				if (valid && isSortOnUI) {
					this.InitialUpdateRow(data.TimeProgram);
				}
			}

			return valid;
		}

		/// <summary>
		/// Validate Time Program Row Count
		/// </summary>
		/// <param name="data"></param>
		/// <param name="currentLine"></param>
		/// <returns></returns>
		private bool ValidateRowCount(TimeProramUIData data, int currentLine = -1, bool isShowMessageBox = false) {
			// Checks two limits in order. currentLine is the 1-based line about to be used, or -1
			// when only the collected data is checked. Exceeding a limit either shows a message
			// box or marks the grid control, and passing clears the grid's mark.
			bool isValid = false;

			// The first limit depends only on IsFastLC.
			int maxLine = IsFastLC ? TimeProgramUIProcedureBase.MAX_TIME_PROGRAM_LINE_FAST_LC : TimeProgramUIProcedureBase.MAX_TIME_PROGRAM_LINE;

			// With -1 the single-module limit is raised by one. For a limit of 10, a -1 call
			// accepts up to 11 entries in data, while a call with currentLine 11 from AddNewRow or
			// paste fails because 10 < 11; the error text then shows the number actually compared.
			if (currentLine == -1) {
				maxLine += 1;
			}
			// Global maximum.
			if ((maxLine < currentLine) ||
				(maxLine < data.TimeProgram.Count)) {
				// Interactive callers (AddNewRow and paste) pass isShowMessageBox, so the user
				// sees a warning at once. Validation callers get an error mark on the grid
				// instead, which is also reported through AddErrorEvent.
				if (isShowMessageBox) {
					ShowLineOverMessage(maxLine);

				} else {
					SetErrorProvider(this._ultraGridTimeProgram, string.Format(Resources.Error_TimeProgramIsOverMaxLine, maxLine));
				}
				isValid = false;

			} else {
				// Passing clears any earlier limit mark on the grid.
				SetErrorProvider(this._ultraGridTimeProgram, string.Empty);
				isValid = true;
			}

			// check unit module maximum.
			if (isValid) {
				// The second, total limit applies to Subcon, Pumps and any procedure that requests
				// it, and it is not raised by one. FlowProgramLine is added to the line number, so
				// with currentLine -1 and FlowProgramLine 3 the value compared is 2, while
				// data.TimeProgram.Count is compared without the flow lines.
				if (this._module == CommonData.TimeProgramConstant.EnumModule.Subcon ||
					this._module == CommonData.TimeProgramConstant.EnumModule.Pumps ||
					(this._procedure != null && this._procedure.RequiresValidateRowCount()) ) {
					//Flow Programに依存.
					maxLine = this.IsFastLC ? TimeProgramUIProcedureBase.MAX_TOTAL_TIME_PROGRAM_LINE_FAST_LC : TimeProgramUIProcedureBase.MAX_TOTAL_TIME_PROGRAM_LINE;
					currentLine = currentLine + this.FlowProgramLine;
					if ((maxLine < currentLine) ||
						(maxLine < data.TimeProgram.Count)) {
						if (isShowMessageBox) {
							ShowLineOverMessage(maxLine);

						} else {
							SetErrorProvider(this._ultraGridTimeProgram, string.Format(Resources.Error_TimeProgramIsOverMaxLine, maxLine));
						}
						isValid = false;

					} else {
						SetErrorProvider(this._ultraGridTimeProgram, string.Empty);
						isValid = true;
					}
				}
			}

			return isValid;
		}

		/// <summary>
		/// Shared by both limits; the warning text contains the limit that was exceeded.
		/// </summary>
		private static void ShowLineOverMessage(int maxLine) {
			MessageBox.Show(
				string.Format(Resources.Error_TimeProgramIsOverMaxLine, maxLine),
				Resources.MessageBoxTitle_confirmation,
				MessageBoxButtons.OK,
				MessageBoxIcon.Warning);
		}

		/// <summary>
		/// コントロールの活性制御
		/// </summary>
		public void SetReadOnlyMode(bool readOnly) {
			// _isReadOnly is checked by the Enter key, cut, paste, clear and cell activation
			// handlers; Copy and Select All still run.
			this._isReadOnly = readOnly;
			this._ultraGridTimeProgram.Enabled = !(readOnly);
		}

		public void AddTimeProgramCommandCollection(int moduleType, int modulePort, string moduleName, Object resource) {
			// Does nothing for a null resource; otherwise passes everything to the procedure,
			// which must already be assigned.
			if (resource == null) {
				return;
			}
			this._procedure.AddTimeProgramCommandCollection(moduleType, modulePort, moduleName, resource);
		}

		#region ValueList

		/// <summary>
		/// Module用ValueListを作成
		/// </summary>
		private void CreateModuleValueList() {

			// Module用ValueListを取得
			this._moduleList = this._procedure.CreateModuleValueList();
			// A null module list leaves the Command column's list and style unchanged.
			if (this._moduleList == null) {
				return;
			}

			// 選択されたモジュールが検出器の場合
			if (this.CommandModule == CommonData.TimeProgramConstant.EnumModule.FLD_A ||
				this.CommandModule == CommonData.TimeProgramConstant.EnumModule.FLD_B ||
				this.CommandModule == CommonData.TimeProgramConstant.EnumModule.RID_B ||
				this.CommandModule == CommonData.TimeProgramConstant.EnumModule.RID_A ||
				// 検出器選択
				this.CommandModule == CommonData.TimeProgramConstant.EnumModule.UVD_B ||
                // コマンド制限
                ( _procedure != null && _procedure.RequiresUpdateValueList())
                ) {

                // For detector modules, or when the procedure requests it, a refreshed command
                // list is fetched. It is stored on the module list's own Tag, while the Command
                // column below is taken from the Tag of the item matching CommandModule.
                ValueList commandValueList
					= this._procedure.UpdateDetectorValueList(this.CommandModule);
				if (commandValueList != null) {
					_moduleList.Tag = commandValueList;
				}
			}
			// 選択されたモジュールがValueListになければ何もしない
			if (this._moduleList.FindByDataValue(this.CommandModule) == null) {
				// A module missing from the list keeps the column's earlier list and style.
				return;
			}

			// command
			this._ultraGridTimeProgram.DisplayLayout.Bands[0].Columns["Command"].ValueList
				= ((ValueList)this._moduleList.FindByDataValue(this.CommandModule).Tag);
			// DropDownList limits Command entries to the items of the list.
			this._ultraGridTimeProgram.DisplayLayout.Bands[0].Columns["Command"].Style
				= Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
		}

		/// <summary>
		/// Commandコラムの値を取得
		/// </summary>
		/// <param name="module"></param>
		/// <returns></returns>
		private ValueList GetCommandValueListForModule(CommonData.TimeProgramConstant.EnumModule module) {
			// Called per row. Returns the command list for module, or null when there is no module
			// list or the module is not in it.
			ValueList commandValueList = null;

			ValueListItem item = null;
			if (this._moduleList != null) {
				item = this._moduleList.FindByDataValue(module);
			}

			if (item != null) {
				if (module == CommonData.TimeProgramConstant.EnumModule.FLD_A ||
					module == CommonData.TimeProgramConstant.EnumModule.FLD_B ||
					module == CommonData.TimeProgramConstant.EnumModule.RID_B ||
					module == CommonData.TimeProgramConstant.EnumModule.RID_A ||
					// 検出器選択
					module == CommonData.TimeProgramConstant.EnumModule.UVD_B
					) {

					// Detector modules get their list refreshed from the procedure and written
					// back to the item's Tag before it is returned; a null refresh keeps the
					// previous Tag.
					ValueList commandColumnValue = this._procedure.UpdateDetectorValueList(module);
					if (commandColumnValue != null) {
						item.Tag = commandColumnValue;
					}
				}

				commandValueList = (ValueList)item.Tag;
			}
			return commandValueList;
		}

		/// <summary>
		/// 選択できるValue Listのリストを取得、Listのタグの返却。Listが無い場合はValueなし
		/// </summary>
		/// <param name="commandValueList"></param>
		/// <param name="dataValue"></param>
		/// <returns></returns>
		private ValueList GetPossibleValueListForCommand(ValueList commandValueList, object dataValue) {
			// Looks up the command's item in commandValueList, which must not be null, and returns
			// the list stored in its Tag. A command with no item or no Tag yields null, which
			// UpdateValueCell turns into a free-text Value cell.
			ValueList possibleValueList = null;
			ValueListItem possibleValueListItem = commandValueList.FindByDataValue(dataValue);
			if (possibleValueListItem != null) {
				possibleValueList = (ValueList)possibleValueListItem.Tag;
			}
			return possibleValueList;
		}
		#endregion

		#region Create Data

		/// <summary>
		/// グリッドの値からTimeProgramUIDataを作成
		/// </summary>
		/// <param name="data"></param>
		private void CreateTimeProgramUIData(out TimeProramUIData data) {
			// Walks the grid rows in display order and keeps a row only when Time, Command and
			// Value are all non-null and Time is a double. The blank entry row, whose Time is
			// DBNull, fails the double test and is dropped. Each kept row is converted by the
			// procedure with CommandModule, and a null result is dropped too.
			TimeProgramData timeProgramData = null;

			object objectTime = 0.0;
			object objectCommand = null;
			object objectValue = null;
			object objectComment = string.Empty;
			double time = 0.0;
			string comment = string.Empty;


			// Always yields a non-null data object with a non-null list, even for an empty grid.
			data = new TimeProramUIData();
			data.TimeProgram = new List<TimeProgramData>();

			// Gridのすべての行を走査しDataを作成
			foreach (UltraGridRow row in this._ultraGridTimeProgram.Rows) {
				objectTime = row.Cells["Time"].Value;
				objectCommand = row.Cells["Command"].Value;
				objectValue = row.Cells["Value"].Value;

				if (objectTime == null || objectCommand == null || objectValue == null) {
					continue;
				}

				// Commentが設定されていない場合は、NullとなるのでEmptyを代入する
				if (row.Cells["Comment"].Value is string) {
					objectComment = (string)row.Cells["Comment"].Value;
				} else {
					objectComment = string.Empty;
				}

				if (!(objectTime is double)) {
					continue;
				}
				time = (double)objectTime;
				if (!(objectComment is string)) {
					comment = string.Empty;
				} else {
					comment = (string)objectComment;
				}
				// TimeProgramDataの取得
				timeProgramData = this._procedure.CreateTimeProgramData(time, this.CommandModule, objectCommand, objectValue, comment);
				if (timeProgramData != null) {
					data.TimeProgram.Add(timeProgramData);
				}
			}

			// time 昇順でソート
			var timeEnumerable = from m in data.TimeProgram orderby m.Time select m;
			// OrderBy is a stable sort, so entries with equal times keep their grid order: rows
			// timed 2.0, 0.5, 2.0 come out as 0.5 followed by the two 2.0 rows in their original
			// order.
			data.TimeProgram = timeEnumerable.ToList();
		}

		/// <summary>
		/// Gridに表示
		/// </summary>
		/// <param name="list"></param>
		private void InitialUpdateRow(List<TimeProgramData> list) {
            // Detaching the table handlers first keeps the load from firing dirty events,
            // revalidation and value conversion. The matching += at the end leaves one
            // subscription each, and the first -= on an unsubscribed handler does nothing.
            this._dataSet.Tables[0].ColumnChanging -= TimeProgramUI_ColumnChanging;
            this._dataSet.Tables[0].ColumnChanged -= TimeProgramUI_ColumnChanged;

			// Clearing the table also clears the grid rows, so the grid row indexes below match
			// rowIndex.
			this._dataSet.Tables[0].Rows.Clear();
			int rowIndex = 0;

			if (list != null) {
				foreach (TimeProgramData program in list) {
					// Command が NULLの場合は、Emptyとなり表示しない
					if (program.Command != null) {
						// Each row starts with the default time and empty strings, then its grid
						// cells are filled. The row's command list is installed before the command
						// value is written, and the Value cell is prepared from the command before
						// any stored value is written into it.
						this._dataSet.Tables[0].Rows.Add(
							new object[] {
								TimeProgramUIProcedureBase.INIT_TIMEPROGRAM_TIME,
								string.Empty,
								string.Empty,
								string.Empty
							}
						);
						// time Value
						this._ultraGridTimeProgram.Rows[rowIndex].Cells["Time"].Value = program.Time;
						// Commandは先にValueList 更新
						this.UpdateCommandCell(
							this._ultraGridTimeProgram.Rows[rowIndex],
							program.Command.GetModuleType()
						);
						// Command Value
						this._ultraGridTimeProgram.Rows[rowIndex].Cells["Command"].Value =
							program.Command.GetCommandType();

						// Valueは先にValueList 更新
						this.UpdateValueCell(
							this._ultraGridTimeProgram.Rows[rowIndex], 
							program.Command.GetModuleType(),
							program.Command.GetCommandType()
							);

						// comment
						this._ultraGridTimeProgram.Rows[rowIndex].Cells["Comment"].Value = program.Comment;

						// command
						if (program.Command.GetValue() != null) {
							// When the Value cell has no list, the listed detector commands are
							// written through their GetDigitText conversion and any other command
							// as its raw value. When the cell has a list, the value is written
							// only if the list contains it; otherwise the initial value from
							// UpdateValueCell stays.
							object value = program.Command.GetValue();
							// ValueList内に値がなければ、直接値を入力
							ValueList valueValueList
								= this._ultraGridTimeProgram.Rows[rowIndex].Cells["Value"].ValueList as ValueList;
							// ValueListがなければ
							if (valueValueList == null) {
								if (program.Command is TimeProgramData.UVD_Command_RecorderOutputRange) {
									// 検出器種類によって表示形式を変更する.
									this._ultraGridTimeProgram.Rows[rowIndex].Cells["Value"].Value
										= TimeProgramData.UVD_Command_RecorderOutputRange.GetDigitText(program.Command.GetValue());
								}
								else if (program.Command is TimeProgramData.RID_Command_CellTemperature) {
									// 検出器種類によって表示形式を変更する.
									this._ultraGridTimeProgram.Rows[rowIndex].Cells["Value"].Value
										= TimeProgramData.RID_Command_CellTemperature.GetDigitText(program.Command.GetValue());
								}
								else if (program.Command is TimeProgramData.RID_Command_RecorderOutputRange) {
									// 検出器種類によって表示形式を変更する.
									this._ultraGridTimeProgram.Rows[rowIndex].Cells["Value"].Value
										= TimeProgramData.RID_Command_RecorderOutputRange.GetDigitText(program.Command.GetValue());
								}
								else if (program.Command is TimeProgramData.RID_Command_ThresholdLevel) {
									// 検出器種類によって表示形式を変更する.
									this._ultraGridTimeProgram.Rows[rowIndex].Cells["Value"].Value
										= TimeProgramData.RID_Command_ThresholdLevel.GetDigitText(program.Command.GetValue());
								}
								else {
									this._ultraGridTimeProgram.Rows[rowIndex].Cells["Value"].Value
										= program.Command.GetValue();
								}
							} else if (valueValueList.FindByDataValue(value) != null) {
								this._ultraGridTimeProgram.Rows[rowIndex].Cells["Value"].Value
									= program.Command.GetValue();
							}
						}
						// rowIndex counts only rows actually added, so entries with a null Command
						// leave no gap between table and grid indexes.
						rowIndex++;
					}
				}
			}

			//Add default rows
			this._dataSet.Tables[0].Rows.Add(
				new object[] { DBNull.Value, string.Empty, string.Empty, string.Empty }
			);
			// The row added just above, with a DBNull time, is the blank entry row that
			// AfterCellActivate and the Enter key extend from. Each row is then activated in turn,
			// and activation ends on the first row.
			foreach (UltraGridRow row in this._ultraGridTimeProgram.Rows) {
				row.Activate();
			}
			if (0 < this._ultraGridTimeProgram.Rows.Count) {
				this._ultraGridTimeProgram.Rows[0].Activate();
			}

			this._dataSet.Tables[0].ColumnChanging += TimeProgramUI_ColumnChanging;
			this._dataSet.Tables[0].ColumnChanged += TimeProgramUI_ColumnChanged;
		}

		/// <summary>
		/// Commandコラムの更新
		/// </summary>
		/// <param name="row"></param>
		/// <param name="module"></param>
		private void UpdateCommandCell(UltraGridRow row, CommonData.TimeProgramConstant.EnumModule module) {
			// Sets the row's Command list and preselects its first item, so the row has a command
			// whenever its module's list has items; InitialUpdateRow overwrites this preselection
			// with the stored command.
			ValueList commandValueList = this.GetCommandValueListForModule(module);
			row.Cells["Command"].ValueList = commandValueList;
			if (commandValueList != null
					&& commandValueList.ValueListItems != null
					&& 0 < commandValueList.ValueListItems.Count) {
				row.Cells["Command"].Value = commandValueList.ValueListItems[0].DataValue;
			}
		}

		/// <summary>
		/// Valueコラムの更新
		/// </summary>
		/// <param name="row"></param>
		/// <param name="module"></param>
		/// <param name="command"></param>
		private void UpdateValueCell(UltraGridRow row, CommonData.TimeProgramConstant.EnumModule module, Object command) {
			// The procedure decides the initial value; a null result means the command takes no
			// value.
			Object valueText = _procedure.GetInitialValue(module, command);

			// To use ValueList choices in combo box
			UltraGridCell valueCell = row.Cells["Value"];
			// SetValue covers three cases: the blank row, a command without a value, and a command
			// with a value.
			this.SetValue(command, valueCell, valueText);

			// ValueListに値がなければ、グレーアウト
			if (valueText != null) {
				// The Command cell's resolved list is searched for the command, and that item's
				// Tag, when present, becomes the Value cell's drop-down list.
				ValueList possibleValueList = GetPossibleValueListForCommand((ValueList)row.Cells["Command"].ValueListResolved, command);
				if (possibleValueList != null) {
					valueCell.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
				} else {
					valueCell.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
				}
				valueCell.ValueList = possibleValueList;

			} else {
				// error
				// リストを直接入力できるUIだが、有効なValueListリストなし=Valueがセットされない
				if (row.ListIndex < this._dataSet.Tables[0].Rows.Count) {
					// With no initial value the Value column's mark is cleared; the index check
					// guards against a list index past the end of the table.
					SetErrorProvider(this._dataSet.Tables[0].Rows[row.ListIndex], this._dataSet.Tables[0].Columns["Value"], string.Empty);
				}
			}
		}

		/// <summary>
		/// valueを設定する
		/// </summary>
		/// <param name="cell">セル</param>
		/// <param name="valueText">値</param>
		private void SetValue(object command, UltraGridCell cell, object valueText) {
            // Timeタグのみ、DBNull.Valueが設定される場合がある
            if (command is System.DBNull) {
				// A DBNull command marks a blank row, so Value is emptied and left editable with
				// normal colors.
				cell.SetValue(string.Empty, false);
				cell.ValueList = null;
				cell.Activation = Activation.AllowEdit;
				cell.Appearance.BackColor = cell.Appearance.BackColor2;
				cell.ActiveAppearance.BackColor = cell.Appearance.BackColor;

			} else {
				// valueの入力不可制御
				if (valueText == null) {
					// A command without a value gets an empty, disabled, light-gray Value cell.
					cell.SetValue(string.Empty, false);
					cell.ValueList = null;
					cell.Activation = Activation.Disabled;
					cell.Appearance.BackColor = System.Drawing.Color.LightGray;
					cell.ActiveAppearance.BackColor = System.Drawing.Color.LightGray;

				} else {
					// Set Value as String.
					if (valueText is int) {
						cell.SetValue(valueText.ToString(), false);

					} else if (valueText is double) {
						cell.SetValue(valueText.ToString(), false);

					} else if (valueText is bool) {
						cell.SetValue(valueText.ToString(), false);

					}else if (valueText is string) {
						cell.SetValue(valueText.ToString(), false);

					}

					// Reached for every non-null initial value. Types other than int, double, bool
					// and string are not written, so the cell keeps its previous value while
					// becoming editable.
					cell.Activation = Activation.AllowEdit;
					cell.Appearance.BackColor = cell.Appearance.BackColor2;
					cell.ActiveAppearance.BackColor = cell.Appearance.BackColor;

				}
			}
		}

		#endregion
		#region Validate

		/// <summary>
		/// gird上のtime program の最大timeを取得
		/// </summary>
		/// <returns></returns>
		private double GetMaxTimeInTimeProgram() {
			// Returns the largest Time in the table and never less than 0. A row whose Time is not
			// a double, such as the DBNull entry row, fails the cast and counts as 0, and an empty
			// table returns 0.
			double maxTime = 0;
			double time = 0;
			foreach (System.Data.DataRow row in this._dataSet.Tables[0].Rows) {
				if (row != null) {
					try {
						time = (double)row.ItemArray.GetValue(COLUMN_TIME);
					} catch (Exception) {
						time = 0;
					}
					if (maxTime < time) {
						maxTime = time;
					}
				}
			}
			return maxTime;
		}

		/// <summary>
		/// row のデータのvalidateを行う
		/// </summary>
		/// <param name="row"></param>
		/// <returns>result of validation.</returns>
		private bool ValidateRow(System.Data.DataRow row) {
			// Runs the command, time and value checks in that order and stops at the first
			// failure, so later columns keep whatever mark they had; each check sets or clears its
			// own column's mark.
			bool isValid = true;

			// Values are read from ItemArray by position, so the table's column order must match
			// the COLUMN_ constants.
			object time = row.ItemArray.GetValue(COLUMN_TIME);
			object module = this.CommandModule;
			object command = row.ItemArray.GetValue(COLUMN_COMMAND);
			object value = row.ItemArray.GetValue(COLUMN_VALUE);

			// An empty Command string is passed to the procedure's check as no command.
			if (command is string && string.IsNullOrEmpty((string)command)) {
				command = null;
			}

			double timeValue = 0.0;
			if (time is double) {
				timeValue = (double)time;
				CalvetixNumericEditor.MathRound(ref timeValue, 2);

			} else {
				// A row without a double Time, such as the blank entry row, counts as valid and
				// its marks are not touched.
				return true;
			}

			// module is boxed from CommandModule, so this type test passes and the row always
			// reaches the command check.
			if (!(module is CommonData.TimeProgramConstant.EnumModule)) {
				return true;
			}

			isValid = this.ValidateMoudleCommnad(module, command, row);
			if (isValid) {
				isValid = this.ValidateTime(row, row.Table.Columns["Time"], timeValue);
			}
			if (isValid) {
				isValid = ValidateValue(
					(CommonData.TimeProgramConstant.EnumModule)module,
					command,
					value,
					row
					);
			}
			return isValid;

		}


		/// <summary>
		/// timeのvalidation
		/// </summary>
		/// <param name="time"></param>
		/// <returns></returns>
		private bool ValidateTime(System.Data.DataRow row, System.Data.DataColumn column, double time) {
			bool isValid = true;
			string message = string.Empty;

			// The range test is inclusive with a tolerance of LC_Constant.DoubleEpsilon at both
			// ends. A time exactly equal to MIN_TIMEPROGRAM_TIME or MAX_TIMEPROGRAM_TIME passes,
			// and so does one past either end by less than the tolerance.
			if ((TimeProgramUIProcedureBase.MIN_TIMEPROGRAM_TIME - time < LC_Constant.DoubleEpsilon) &&
				(time - TimeProgramUIProcedureBase.MAX_TIMEPROGRAM_TIME < LC_Constant.DoubleEpsilon)
				) {
				isValid = true;
				message = string.Empty;
			} else {
				isValid = false;
				message = string.Format(Resources.ErrorMessage_InvalidRange_Time, time);
			}
			// The mark is always written, so a valid time also clears an earlier range error.
			SetErrorProvider(row, column, message);
			return isValid;
		}

		/// <summary>
		/// The module comes from the argument whenever it is an EnumModule; the CommandModule value
		/// is only a default before that type test.
		/// </summary>
		private bool ValidateMoudleCommnad(Object module, Object command, System.Data.DataRow row) {
			bool isValid = true;
			string message = string.Empty;
			CommonData.TimeProgramConstant.EnumModule moduleType = this.CommandModule;
			if (module is CommonData.TimeProgramConstant.EnumModule) {
				moduleType = (CommonData.TimeProgramConstant.EnumModule)module;
			} else {
				return true;
			}
			//ModuleType

			this._procedure.ValidateModule(moduleType, out message);

			// The command check decides both the result and the Command column mark.
			if (this._procedure.ValidateCommand(
					moduleType,
					command,
					out message)) {
				SetErrorProvider(row, row.Table.Columns["Command"], string.Empty);
			} else {
				SetErrorProvider(row, row.Table.Columns["Command"], message);
				isValid = false;
			}
			return isValid;
		}

		/// <summary>
		/// A module argument that is not an EnumModule is passed on as Unknown.
		/// </summary>
		private bool ValidateValue(
			Object module,
			Object command,
			Object value,
			System.Data.DataRow row) {

			CommonData.TimeProgramConstant.EnumModule moduleType
				= CommonData.TimeProgramConstant.EnumModule.Unknown;
			if (module is CommonData.TimeProgramConstant.EnumModule) {
				moduleType = (CommonData.TimeProgramConstant.EnumModule)module;
			}
			string message = string.Empty;

			// When the value fails, the procedure's message becomes the Value column mark; when it
			// passes, the mark is cleared.
			bool isValid
				= this._procedure.ValidateValue(
					moduleType,
					command,
					value,
					out message);

			if (isValid) {
				SetErrorProvider(row, row.Table.Columns["Value"], string.Empty);
				return isValid;
			} else {
				SetErrorProvider(row, row.Table.Columns["Value"], message);
				return isValid;
			}
		}

		#endregion
		#region Info Event

		/// <summary>
		/// fire event
		/// </summary>
		private void FireDirtyEvent() {
			// Called on every table column change and on drop-down picks. The flag stays true
			// until UpdateUI or GetData resets it.
			IsDirty = true;
			if (DirtyEvent != null) {
				DirtyEvent();
			}
			if (UpdateTimeProgram != null) {
				UpdateTimeProgramEventArgs args = new UpdateTimeProgramEventArgs();
				this.UpdateTimeProgram(this, args);
			}
		}

		#endregion


		#region Utility

		/// <summary>
		/// SenderID is the control's TabIndex plus FormErrorBaseIndex; an empty message clears the
		/// icon and tells listeners the error is gone.
		/// </summary>
		private void SetErrorProvider(Control sender, string message) {
			if (sender is CalvetixNumericEditor) {
				this._errorProvider.SetError(sender, message);
			} else {
				this._errorProvider.SetError(sender, message);
			}
            
            if (AddErrorEvent != null) {
				CommonEvent.AddErrorInformationEventArgs eventargs = new CommonEvent.AddErrorInformationEventArgs(this);
				eventargs.SenderID = sender.TabIndex + FormErrorBaseIndex;
				eventargs.Message = message;
				AddErrorEvent(sender, eventargs);
			}
		}

		/// <summary>
		/// Marks one cell through DataRow.SetColumnError. The grid shows this mark with the icon
		/// set in the constructor, because it is configured to read data error info for cells.
		/// </summary>
		private void SetErrorProvider(DataRow row, DataColumn column, string message) {
			row.SetColumnError(column, message);

			// TimeProgramの番号を表示
			int index = _dataSet.Tables[0].Rows.IndexOf(row);

			// if no message, no index number.
			if (AddErrorEvent != null) {
				// Non-empty messages get a 1-based row prefix: an error on table index 2 reads
				// "Time program[3]:" followed by the text. Empty messages stay empty so listeners
				// can clear the entry.
				if (!string.IsNullOrEmpty(message)) {
					message = string.Format("Time program[{0}]:{1}", index + 1, message);
				}
				CommonEvent.AddErrorInformationEventArgs eventargs = new CommonEvent.AddErrorInformationEventArgs(this);
				// The ID grows with the row index: grid TabIndex 4, row index 2 and base 0 give 6.
				// A row not found in the table gives index -1.
				eventargs.SenderID = this._ultraGridTimeProgram.TabIndex + index + FormErrorBaseIndex;
				eventargs.Message = message;
				AddErrorEvent(row, eventargs);
			}
		}

		/// <summary>
		/// 行のエラー表示をクリア
		/// </summary>
		/// <param name="row"></param>
		private void ClearErrorProvider(UltraGridRow row) {
			// Finds the table row by the grid row's index, which relies on grid and table order
			// being the same. It clears the mark on every column, sending one empty-message event
			// per column.
			DataRow dataRow = this._dataSet.Tables[0].Rows[row.Index];
			foreach (DataColumn column in this._dataSet.Tables[0].Columns) {
				SetErrorProvider(dataRow, column, string.Empty);
			}
		}
		#endregion
		#region  Event Handler

		/// <summary>
		/// Handles Enter, Delete and the Ctrl shortcuts on the grid. Ctrl+C, Ctrl+X and Ctrl+V act
		/// on whole selected rows; without selected rows they only collapse the text selection of
		/// the cell being edited and swallow the key.
		/// </summary>
		private void _ultraGridTimeProgram_KeyDown(object sender, KeyEventArgs e) {
			switch (e.KeyCode) {
			case (Keys.Return):

				// In editable mode, Enter commits the current cell and, on the last row, appends a
				// row created by NewRow, whose columns all start as DBNull.
				if (!this._isReadOnly) {
					this._ultraGridTimeProgram.PerformAction(UltraGridAction.ExitEditMode, false, false);
					if (this._ultraGridTimeProgram.ActiveRow.Index + 1 == this._ultraGridTimeProgram.Rows.Count) {
						DataRow newDataTable = this._dataSet.Tables[0].NewRow();
						this._dataSet.Tables[0].Rows.Add(newDataTable);
					}
				}

				// Enter then moves like Tab and reopens editing in the next cell; marking the key
				// handled keeps the grid from also acting on Enter.
				this._ultraGridTimeProgram.PerformAction(UltraGridAction.NextCellByTab, false, false);

				e.Handled = true;

				this._ultraGridTimeProgram.PerformAction(UltraGridAction.EnterEditMode, false, false);

				break;

			case (Keys.Delete):
				// Delete clears whole rows only when rows are selected; with only a cell active
				// the key is left to the grid.
				if (!EnableContextMenu()) {
					return;
				}
				_menuClear_Click(_contextMenuStrip, new EventArgs());

				break;

			case (Keys.C):
				if (!e.Control) {
					return;
				}
				// The same pattern applies to X and V: with selected rows the matching menu
				// handler runs. A NotSupportedException from an editor without text selection is
				// ignored.
				if (EnableContextMenu()) {
					_menuCopy_Click(_contextMenuStrip, new EventArgs());

				} else {
					// Grid編集中であれば、選択長をクリア
					if (this._ultraGridTimeProgram.ActiveCell != null
						&& this._ultraGridTimeProgram.ActiveCell.IsInEditMode) {
						try {
							this._ultraGridTimeProgram.ActiveCell.SelLength = 0;

						} catch (NotSupportedException) {
							// ignore
						}
					}
					// Marking the key handled keeps the grid from acting on it while no rows are
					// selected.
					e.Handled = true;
				}

				break;

			case (Keys.X):
				if (!e.Control) {
					return;
				}
				if (EnableContextMenu()) {
					_menuCut_Click(_contextMenuStrip, new EventArgs());

				} else {
					// Grid編集中であれば、選択長をクリア
					if (this._ultraGridTimeProgram.ActiveCell != null
						&& this._ultraGridTimeProgram.ActiveCell.IsInEditMode) {
						try {
							this._ultraGridTimeProgram.ActiveCell.SelLength = 0;

						} catch (NotSupportedException) {
							// ignore
						}
					}
					e.Handled = true;
				}

				break;

			case (Keys.V):
				if (!e.Control) {
					return;
				}
				if (EnableContextMenu()) {
					_menuPaste_Click(_contextMenuStrip, new EventArgs());

				} else {
					// Grid編集中であれば、選択長をクリア
					if (this._ultraGridTimeProgram.ActiveCell != null
						&& this._ultraGridTimeProgram.ActiveCell.IsInEditMode) {
						try {
							this._ultraGridTimeProgram.ActiveCell.SelLength = 0;

						} catch (NotSupportedException) {
							// ignore
						}
					}
					e.Handled = true;
				}

				break;

			case (Keys.A):
				if (e.Control) {
					this._menuSelectAll_Click(this._contextMenuStrip, new EventArgs());
				}
				break;

			default:
				break;
			}
		}

		/// <summary>
		/// Handles the grid's data errors itself. The cell being edited gets a mark on its table
		/// row and column; for the Time column the text names the allowed range and the 0.01 step,
		/// since Math.Pow(10, -2) is 0.01.
		/// </summary>
		private void _ultraGridTimeProgram_CellDataError(object sender, CellDataErrorEventArgs e) {
			string message = string.Format("data type is fail.");

			UltraGridCell activeCell = this._ultraGridTimeProgram.ActiveCell;

			// Without an active cell nothing is marked and RaiseErrorEvent is left as it was.
			if (activeCell == null) {
				return;
			}

			int iRow = activeCell.Row.Index;
			int iColumn = activeCell.Column.Index;

			// Column 0 = time 
			if (iColumn == 0) {
				message = string.Format(Resources.ErrorMessage_InvalidRange, 
						TimeProgramUIProcedureBase.MIN_TIMEPROGRAM_TIME, 
						TimeProgramUIProcedureBase.MAX_TIMEPROGRAM_TIME,
						Math.Pow(10, -1 * TimeProgramUI.DECIMAL_POINT_TIME)
					);
			}

			try {
				// The row can already be gone while this event runs, so a failed lookup is
				// ignored.
				SetErrorProvider(_dataSet.Tables[0].Rows[iRow], _dataSet.Tables[0].Columns[iColumn], message);
			} catch (Exception) {
				// ignore : while run this event, remove this row. so while access row, occur exception. 
			}
			// Turning off RaiseErrorEvent stops the grid from raising its Error event for this
			// failure, so only the mark set above is shown.
			e.RaiseErrorEvent = false;
		}

		/// <summary>
		/// Event Handler, Data Table, value chage 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TimeProgramUI_ColumnChanging(object sender, DataColumnChangeEventArgs e) {
			/*	time 
			 *	double
			 *	
			 *	commnd
			 *	type EnumPumpCommand, EnumAutoSamplerCommand, EnumUVDCommand, EnumRIDCommand, EnumFLDCommand
			 *	if value is not exist in enum. exception occur.
			 *	
			 *	value
			 *	Generic Ch 2byte, 仕様書ではUnsigned short で定義される値
			 * */
			if (e.Column.ColumnName == "Time") {
				// Runs before the new value is stored, so changing ProposedValue changes what
				// lands in the table. A new Time first clears its column mark;
				// TimeProgramUI_ColumnChanged revalidates the row afterwards.
				SetErrorProvider(e.Row, e.Column, string.Empty);
				Object time = e.ProposedValue;
				double timeValue = 0.0;
				if (time is double) {
					timeValue = (double)time;
					// When the rounding helper returns true for 2 digits, the rounded value
					// replaces the proposed one.
					if ( CalvetixNumericEditor.MathRound(ref timeValue, 2)) {
						e.ProposedValue = timeValue;
					}
				}

			} else if (e.Column.ColumnName == "Value") {
				// Set digit value
				int iRow = this._dataSet.Tables[0].Rows.IndexOf(e.Row);
				Object value = e.ProposedValue;

				// 表示用9.0048 -> 900.48に変換.
				CommonData.TimeProgramConstant.EnumModule module = CommonData.TimeProgramConstant.EnumModule.Unknown;
				if (e.Row.ItemArray.GetValue(1) is CommonData.TimeProgramConstant.EnumModule) {
					module = (CommonData.TimeProgramConstant.EnumModule)e.Row.ItemArray.GetValue(1);
				} 
				// Only CommandModule decides whether conversion happens. The modules converted
				// here are UVD_A, RID_A, FLD_A and UVD_B; any other module returns with the value
				// unchanged.
				module = CommandModule;
				
				//TimeTagのValueからModuleを取得するとNullが返るため、Command Typeから直接Moduleを取得する		
				// GetValueの返り値はobject型

				if (!(module == CommonData.TimeProgramConstant.EnumModule.UVD_A ||
					module == CommonData.TimeProgramConstant.EnumModule.RID_A ||
					module == CommonData.TimeProgramConstant.EnumModule.FLD_A ||
					module == CommonData.TimeProgramConstant.EnumModule.UVD_B
													)) {
				 return;
				}

				// The command is the item currently selected in the row's Command list, or the
				// stored Command value when nothing is selected. With no resolved list it stays
				// null and no conversion runs.
				object type = null;
				if (this._ultraGridTimeProgram.Rows[iRow].Cells["Command"].ValueListResolved != null) {

					if (this._ultraGridTimeProgram.Rows[iRow].Cells["Command"].ValueListResolved.SelectedItemIndex != -1) {
						type = ((this._ultraGridTimeProgram.Rows[iRow].Cells["Command"].ValueListResolved as Infragistics.Win.ValueList).
							SelectedItem as Infragistics.Win.ValueListItem).DataValue;				
					}
					else {
						type = e.Row.ItemArray.GetValue(COLUMN_COMMAND);
					}
				}

                // Only UVD RecorderRange and RID RecorderRange, ThresholdLevel and CellTemp
                // convert the value, each through its own GetDigitText. Any other command type,
                // including FLD commands, passes through unchanged.
                if (type is CommonData.TimeProgramConstant.EnumUVDCommand) {
					switch (((CommonData.TimeProgramConstant.EnumUVDCommand)type)) {
					case CommonData.TimeProgramConstant.EnumUVDCommand.RecorderRange:
						e.ProposedValue = TimeProgramData.UVD_Command_RecorderOutputRange.GetDigitText(e.ProposedValue);
						break;
					default:
						break;
					}
				} else if (type is CommonData.TimeProgramConstant.EnumRIDCommand) {
					switch ((CommonData.TimeProgramConstant.EnumRIDCommand)type) {
					case TimeProgramConstant.EnumRIDCommand.RecorderRange:
						e.ProposedValue = TimeProgramData.RID_Command_RecorderOutputRange.GetDigitText(e.ProposedValue);
						break;
					case TimeProgramConstant.EnumRIDCommand.ThresholdLevel:
						e.ProposedValue = TimeProgramData.RID_Command_ThresholdLevel.GetDigitText(e.ProposedValue);
						break;
					case TimeProgramConstant.EnumRIDCommand.CellTemp:
						e.ProposedValue = TimeProgramData.RID_Command_CellTemperature.GetDigitText(e.ProposedValue);
						break;
					default:
						break;
					}
				}
			}
		}

		/// <summary>
		/// Event Handler, Data Table, value change done.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TimeProgramUI_ColumnChanged(object sender, DataColumnChangeEventArgs e) {
			// Value change detection
			this.FireDirtyEvent();

			// Runs after the value is stored; every column change first marks the control dirty.
			if (e.Column.ColumnName == "Time") {
				this.ValidateRow(e.Row);

			} else if (e.Column.ColumnName == "Command") {
				// command is updated. value list need to update.
				int iRow = this._dataSet.Tables[0].Rows.IndexOf(e.Row);

				// A new command resets the Value cell to the procedure's initial value and list
				// for that command, then the whole row is revalidated.
				Object command = e.ProposedValue;

				// value
				this.UpdateValueCell(
					this._ultraGridTimeProgram.Rows[iRow],
					this.CommandModule, 
					command);

				this.ValidateRow(e.Row);

			} else if (e.Column.ColumnName == "Value") {
				// グリッドチャンジのイベントがよびだされるのはここだから
				// selectedItemをつかいたい。
				int iRow = this._dataSet.Tables[0].Rows.IndexOf(e.Row);
				Object value = e.ProposedValue;

				// The command is found the same way as in TimeProgramUI_ColumnChanging. Only the
				// Value column is checked, so the Time and Command marks stay as they were.
				Object type = null;
				if (this._ultraGridTimeProgram.Rows[iRow].Cells["Command"].ValueListResolved != null) {
					
					if (this._ultraGridTimeProgram.Rows[iRow].Cells["Command"].ValueListResolved.SelectedItemIndex != -1) {
						type = ((this._ultraGridTimeProgram.Rows[iRow].Cells["Command"].ValueListResolved as Infragistics.Win.ValueList).
							SelectedItem as Infragistics.Win.ValueListItem).DataValue;
						
					} else {
						type = e.Row.ItemArray.GetValue(COLUMN_COMMAND);
					}
				}

				this.ValidateValue(this.CommandModule, type, value, e.Row);
			}
		}

		/// <summary>
		/// Event Handler,
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _ultraGridTimeProgram_AfterCellActivate(object sender, EventArgs e) {
			// Skipped in read-only mode, with no active cell, or while the active cell is in edit
			// mode.
			if (this._isReadOnly || this._ultraGridTimeProgram.ActiveCell == null) {
				return;
			}
			if (this._ultraGridTimeProgram.ActiveCell.IsInEditMode) {
				return;
			}

			// Activating a cell on the last row stamps the default time into it and appends a new
			// blank row, unless the row limit is reached. The result decides whether the last row
			// stays editable.
			bool invalid = this.AddNewRow((object)TimeProgramUIProcedureBase.INIT_TIMEPROGRAM_TIME, -1);

			int count = this._ultraGridTimeProgram.Rows.Count;
			// 行を追加できない場合は最終行を編集不可にする
			if (!invalid) {
				// At the limit every cell of the last row becomes ActivateOnly: it can be focused
				// but not edited.
				this._ultraGridTimeProgram.Rows[count - 1].Cells["Time"].Activation = Activation.ActivateOnly;
				this._ultraGridTimeProgram.Rows[count - 1].Cells["Command"].Activation = Activation.ActivateOnly;
				this._ultraGridTimeProgram.Rows[count - 1].Cells["Value"].Activation = Activation.ActivateOnly;
				this._ultraGridTimeProgram.Rows[count - 1].Cells["Comment"].Activation = Activation.ActivateOnly;
			} else {
				this._ultraGridTimeProgram.Rows[count - 1].Cells["Time"].Activation = Activation.AllowEdit;
				this._ultraGridTimeProgram.Rows[count - 1].Cells["Command"].Activation = Activation.AllowEdit;
				this._ultraGridTimeProgram.Rows[count - 1].Cells["Value"].Activation = Activation.AllowEdit;
				this._ultraGridTimeProgram.Rows[count - 1].Cells["Comment"].Activation = Activation.AllowEdit;
			}
		}

		private bool AddNewRow(Object initTime, int currentRowCount = -1) {
			if (this._ultraGridTimeProgram.ActiveCell != null) {
				currentRowCount = this._ultraGridTimeProgram.ActiveCell.Row.Index;
			}

			bool isIgnore = true;
			if (0 <= currentRowCount) {
				// 最後の行の場合は新しい行
				if (currentRowCount == this._ultraGridTimeProgram.Rows.Count - 1) {
					TimeProgramUI.TimeProramUIData data = null;
					this.CreateTimeProgramUIData(out data);
					// check line number
					isIgnore = ValidateRowCount(data, currentRowCount + 1, true);
					if (isIgnore) {
						// 時間の設定
						if (initTime != null) {
							// Paste passes null for initTime, so its pasted time is not
							// overwritten here.
							this._dataSet.Tables[0].Rows[currentRowCount]["Time"] = initTime;
						}
						this._dataSet.Tables[0].Rows.Add(
							new object[] { DBNull.Value, string.Empty, string.Empty, string.Empty }
						);
					}
				}
			} else {
				// A negative index means there is no row to extend and counts as not allowed.
				isIgnore = false;
			}
			return isIgnore;
		}

		/// <summary>
		/// A drop-down pick marks the control dirty at once, before the grid commits the value to
		/// the table.
		/// </summary>
		private void _ultraGridTimeProgram_CellListSelect(object sender, CellEventArgs e) {
			this.FireDirtyEvent();
		}

		/// <summary>
		/// Detectorの値リストを更新
		/// </summary>
		private void _ultraGridTimeProgram_BeforeCellListDropDown(object sender, CancelableCellEventArgs e) {
			// Only the Command column of the detector modules FLD_A, FLD_B, RID_A, RID_B and UVD_B
			// gets its list refreshed before it opens.
			if (e.Cell.Column.Index != COLUMN_COMMAND) {
				return;
			}

			if (CommandModule == CommonData.TimeProgramConstant.EnumModule.FLD_A ||
				CommandModule == CommonData.TimeProgramConstant.EnumModule.FLD_B ||
				CommandModule == CommonData.TimeProgramConstant.EnumModule.RID_B ||
				CommandModule == CommonData.TimeProgramConstant.EnumModule.RID_A ||
				// 検出器選択
				this.CommandModule == CommonData.TimeProgramConstant.EnumModule.UVD_B
				) {
				ValueList commandValueList 
					= this._procedure.UpdateDetectorValueList(CommandModule);
				
				//ユニット検出の設定がnull or 個数が違ったら更新
				if (e.Cell.ValueList == null) {
					// A cell with no list, or with a list whose item count differs from the
					// refreshed one, gets the new list. Editing is left and reentered around the
					// swap, and the list is then opened explicitly.
					e.Cell.IsInEditMode = false;
					e.Cell.ValueList = commandValueList;
					e.Cell.IsInEditMode = true;
					e.Cell.DroppedDown = true;

				} else if (e.Cell.ValueList.ItemCount != commandValueList.ValueListItems.Count) {
					e.Cell.IsInEditMode = false;
					e.Cell.ValueList = commandValueList;
					e.Cell.IsInEditMode = true;
					// When the count changed, the row is revalidated because its stored command
					// may no longer be in the list.
					this.ValidateRow(this._dataSet.Tables[0].Rows[e.Cell.Row.Index]);
					e.Cell.DroppedDown = true;
				}
			}
		}

		/// <summary>
		/// Validates without sorting, so enabling or disabling keeps the row order; a disabled
		/// control only clears its marks.
		/// </summary>
		private void TimeProgramUI_EnabledChanged(object sender, EventArgs e) {
			this.ValidateData(false);
		}
		#endregion
		#region  Context Menu Event Handler

		/// <summary>
		/// Needs editable mode and selected rows. Selected rows are sorted into grid order; each
		/// visible cell's text is followed by a tab and each row ends with CR LF. A row showing
		/// 1.00, Flow and 0.5 with Comment hidden gives "1.00\tFlow\t0.5\t\r\n".
		/// </summary>
		private void _menuCut_Click(object sender, EventArgs e) {
			if (this._isReadOnly) {
				return;
			}
			if (!EnableContextMenu()) {
				return;
			}

			string clipboardTextData = string.Empty;
			try {
				int selectCount = this._ultraGridTimeProgram.Selected.Rows.Count;
				if (selectCount != 0) {
					SelectedRowsCollection rows = this._ultraGridTimeProgram.Selected.Rows;
					rows.Sort();
					foreach (UltraGridRow aRow in rows) {
						foreach (UltraGridCell aCell in aRow.Cells) {
							if (!aCell.Column.Hidden) {
								clipboardTextData = clipboardTextData + aCell.Text + "\t";
							}
						}// cell 
						clipboardTextData = clipboardTextData + TimeProgramUI.ENTER_STRING;

						// Cut
						foreach (UltraGridCell aCell in aRow.Cells) {
							// Cells are emptied with DBNull only after the row's text is
							// collected, so the clipboard keeps the old values.
							aCell.SetValue(DBNull.Value, true);
						}
					}// row 
				}

				// The clipboard is written only when collection finished without an exception;
				// UpdateData then commits the emptied cells.
				SetClipboardText(clipboardTextData);
			} catch (Exception) {
				// ignore
			}
			this._ultraGridTimeProgram.UpdateData();
		}

		/// <summary>
		/// Uses the same text format as cut without changing any cell; it needs selected rows but
		/// not editable mode.
		/// </summary>
		private void _menuCopy_Click(object sender, EventArgs e) {
			if (!EnableContextMenu()) {
				return;
			}
			string clipboardTextData = string.Empty;
			try {
				int selectCount = this._ultraGridTimeProgram.Selected.Rows.Count;
				if (selectCount != 0) {
					SelectedRowsCollection rows = this._ultraGridTimeProgram.Selected.Rows;
					rows.Sort();
					foreach (UltraGridRow aRow in rows) {
						for (int cellCount = 0; cellCount < aRow.Cells.Count; cellCount++) {
							if (!aRow.Cells[cellCount].Column.Hidden) {
								clipboardTextData = clipboardTextData + aRow.Cells[cellCount].Text + "\t";
							}
						}
						clipboardTextData = clipboardTextData + TimeProgramUI.ENTER_STRING;
					}// row 
				}

				SetClipboardText(clipboardTextData);
			} catch (Exception) {
				// ignore
			}
			this._ultraGridTimeProgram.UpdateData();
		}

		/// <summary>
		/// Pastes clipboard lines into consecutive rows, starting at the topmost selected row. The
		/// row limit is checked, with a message box, before reading the clipboard and again before
		/// each line; a failure stops the paste and keeps the rows already written. Missing rows
		/// are appended through AddNewRow, every exception is swallowed, and UpdateData commits
		/// whatever was written.
		/// </summary>
		private void _menuPaste_Click(object sender, EventArgs e) {
			if (this._isReadOnly) {
				return;
			}
			if (!EnableContextMenu()) {
				return;
			}
			try {
				Object[] allSelectedRows = null;
				if (this._ultraGridTimeProgram.Selected.Rows.Count != 0) {
					allSelectedRows = this._ultraGridTimeProgram.Selected.Rows.All;

				} else if (this._ultraGridTimeProgram.ActiveRow != null) {
					// 選択行がない場合は、アクティブセルの行へ
					allSelectedRows = new UltraGridRow[1] { this._ultraGridTimeProgram.ActiveRow };
				}

				if (allSelectedRows != null) {
					// Rows are ordered by grid index, so the paste starts at the topmost selected
					// row.
					allSelectedRows = allSelectedRows
						.OrderBy(m => (m as UltraGridRow).Index)
						.ToArray<Object>();

					UltraGridRow row = allSelectedRows[0] as UltraGridRow;
					if (row == null) {
						return;
					}
					int startRow = row.Index;
					if (startRow < 0) {
						return;
					}

					// 行数をチェック
					TimeProgramUI.TimeProramUIData data = null;
					CreateTimeProgramUIData(out data);
					if (!ValidateRowCount(data, startRow + 1, true)) {
						return; // do nothing
					}

					// A null result, which GetClipboardTextData returns when the clipboard cannot
					// be read, leaves the grid untouched.
					string clipboardTextData = this.GetClipboardText();
					if (clipboardTextData == null) {
						return;
					}

					// Each CR LF separated line fills one row.
					List<string> clipboardTexList = GetTextList(clipboardTextData);
					// Paste Actionを使用しない場合は、固定グリッド行数内でペースト完了させる
					// paste 実施
					for (int i = 0; i < clipboardTexList.Count; i++) {
						// 行数をチェック
						data = null;
						// Each line is rechecked against the rows already complete, with startRow
						// + i + 1 as its line number.
						CreateTimeProgramUIData(out data);
						if (!ValidateRowCount(data, startRow + i + 1, true)) {
							return; // do nothing
						}

						// insert rows
						if (this._ultraGridTimeProgram.Rows.Count <= startRow + i) {
							// 貼り付け元の行が足りない場合
							if (!AddNewRow(null, this._ultraGridTimeProgram.Rows.Count - 1)) {
								// When no row can be added the paste ends early.
								break;
							}
						}
						// The copy format ends every cell with a tab, so splitting yields one more
						// part than there are visible cells. That empty last part is never
						// reached, because writeColumn only counts visible cells.
						string[] values = clipboardTexList[i].Split('\t');
						// Copy To Cell
						int writeColumn = 0;
						foreach (UltraGridCell aCell in this._ultraGridTimeProgram.Rows[startRow + i].Cells) {
							// プログラム上Hideの場合は、カラム数に含まれていない	
							if (!aCell.Column.Hidden) {
								if (writeColumn < values.Length) {
									if (aCell.ValueListResolved != null) {
										// value listが存在する場合
										ValueList valueList = aCell.ValueListResolved as ValueList;
										// A resolved list that is not a ValueList takes the text
										// as it is.
										if (valueList == null) {
											aCell.SetValue(values[writeColumn], true);
											writeColumn++;
											continue;
										}

										object data2 = null;
                                        // The lambda stores each examined item's DataValue in
                                        // data2 before comparing, and FirstOrDefault stops at the
                                        // first match, so data2 holds the value of the item whose
                                        // display text equals the pasted text. Pasted text with no
                                        // matching item is written as plain text.
                                        ValueListItem itemTest = valueList.ValueListItems.All
                                                .Cast<ValueListItem>()
                                                .Where(item => { data2 = item.DataValue; return item.DisplayText == values[writeColumn]; })
                                                .FirstOrDefault();
										if (itemTest == null) {
											aCell.SetValue(values[writeColumn], true);
											writeColumn++;
											continue;
										}

										aCell.Value = data2;// 更新
										// string validation are ignored
 									} else {
										// 単純な値が直接入力可能なセルの場合 

										if (string.IsNullOrEmpty(values[writeColumn])) {
											// paste values is option
											aCell.SetValue(DBNull.Value, true);

										} else if (aCell.Column.Index == COLUMN_COMMENT) {
											// commentはそのまま
											aCell.SetValue(values[writeColumn], true);
										} else {
											// Other direct-entry cells take the text only when it
											// parses as a decimal: "12.5" is written, while "abc"
											// is skipped and the old value stays.
											decimal value = 0;
											if (decimal.TryParse(values[writeColumn], out value)) {
												aCell.SetValue(values[writeColumn], true);
											}
										}
									}
								}
								writeColumn++;
							}
						}// cell 
					}

					// 最下行に貼り付けた場合、追加する
					if (this._ultraGridTimeProgram.Rows.Count == startRow + clipboardTexList.Count) {
						// When the last pasted line landed on the last grid row, a blank row
						// follows, subject to the limit check in AddNewRow.
						this.AddNewRow(null, this._ultraGridTimeProgram.Rows.Count - 1);
					}
				}
			} catch (Exception) {
				// ignore
			}

			this._ultraGridTimeProgram.UpdateData();
		}

		/// <summary>
		/// Sets every cell of each selected row to DBNull; needs editable mode and selected rows.
		/// </summary>
		private void _menuClear_Click(object sender, EventArgs e) {
			if (this._isReadOnly) {
				return;
			}
			if (!EnableContextMenu()) {
				return;
			}
			try {
				int selectCount = this._ultraGridTimeProgram.Selected.Rows.Count;
				if (selectCount != 0) {
					int index = -1;
					foreach (UltraGridRow aRow in this._ultraGridTimeProgram.Selected.Rows) {
						// IndexOf returns -1 for a row outside the top-level Rows collection, and
						// such a row is skipped.
						index = this._ultraGridTimeProgram.Rows.IndexOf(aRow);
						if (0 <= index) {
							foreach (UltraGridCell aCell in aRow.Cells) {
								aCell.SetValue(DBNull.Value, true);
							}
						}
					}
				}

			} catch (Exception) {
				// ignore
			}
			this._ultraGridTimeProgram.UpdateData();
		}

		/// <summary>
		/// Leaves edit mode and clears the active cell before selecting every row, including the
		/// blank entry row.
		/// </summary>
		private void _menuSelectAll_Click(object sender, EventArgs e) {
			try {
				this._ultraGridTimeProgram.PerformAction(UltraGridAction.ExitEditMode, false, false);
				this._ultraGridTimeProgram.ActiveCell = null;

				foreach (UltraGridRow row in this._ultraGridTimeProgram.Rows) {
					row.Selected = true;
				}
			} catch (Exception) {
				// ignore
			}
		}

		/// <summary>
		/// Cut, Copy, Paste and Clear are enabled only while rows are selected; Select All is left
		/// enabled.
		/// </summary>
		private void _contextMenuStrip_Opening(object sender, CancelEventArgs e) {
			this._menuCut.Enabled = EnableContextMenu();
			this._menuCopy.Enabled = EnableContextMenu();
			this._menuPaste.Enabled = EnableContextMenu();
			this._menuClear.Enabled = EnableContextMenu();
		}

		/// <summary>
		/// 行が選択されている場合にコンテキストメニューを有効にする
		/// </summary>
		/// <returns></returns>
		private bool EnableContextMenu() {
			// True only when at least one whole row is selected; an active cell alone does not
			// count.
			return this._ultraGridTimeProgram.Selected.Rows != null
				&& 0 < this._ultraGridTimeProgram.Selected.Rows.Count;
		}

		/// <summary>
		/// Splits on the first character of ENTER_STRING, the CR, then skips two characters for the
		/// CR LF pair. "a\tb\r\nc" gives "a\tb" and "c"; a trailing CR LF adds no empty line
		/// because the loop ends on empty text, and text without a CR becomes one line.
		/// </summary>
		private List<string> GetTextList(string text) {
			List<string> list = new List<string>();
			string modifiedText = string.Empty;
			while (text != string.Empty) {
				if (text.IndexOf(TimeProgramUI.ENTER_STRING[0]) != -1) {
					modifiedText = text.Substring(0, text.IndexOf(TimeProgramUI.ENTER_STRING[0]));
					text = text.Substring(text.IndexOf(TimeProgramUI.ENTER_STRING[0]) + TimeProgramUI.ENTER_STRING.Length);
				} else {
					modifiedText = text;
					text = string.Empty;
				}
				list.Add(modifiedText);
			}

			return list;
		}

		/// <summary>
		/// クリップボードのテキストをSTAスレッドで取得
		/// </summary>
		/// <returns></returns>
		private string GetClipboardText() {
			// The clipboard is read on a new STA thread, since Windows Forms clipboard access
			// requires STA, and Join blocks until the read is done. The result comes back through
			// the static _clipboardText.
			Thread thread = new Thread(new ThreadStart(GetClipboardTextData));
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			thread.Join();
			return _clipboardText;
		}

		private static void GetClipboardTextData() {
			try {
				_clipboardText = Clipboard.GetText();
			} catch (System.Runtime.InteropServices.ExternalException) {
				// Another process holds the clipboard; null tells the paste to change nothing.
				_clipboardText = null;
			}
		}

		/// <summary>
		/// クリップボードへテキストをSTAスレッドで設定
		/// </summary>
		/// <param name="text"></param>
		private void SetClipboardText(string text) {
			// The text is handed to the worker thread through the static field before the thread
			// starts; Join makes the call synchronous.
			_clipboardText = text;
			Thread thread = new Thread(new ThreadStart(SetClipboardTextData));
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			thread.Join();
		}

		private static void SetClipboardTextData() {
			// Clipboard.SetText rejects empty text, so copying nothing leaves the clipboard as it
			// was.
			if (_clipboardText != string.Empty) {
				try {
					Clipboard.SetText(_clipboardText);
				} catch (System.Runtime.InteropServices.ExternalException) {
				}
			}
		}

		#endregion
		#region Mode Update

		/// <summary>
		/// 波長モード変更により使用できないコマンドの行を削除
		/// </summary>
		/// <param name="module"></param>
		/// <param name="mode"></param>
		public void UpdateWavelengthMode(CommonData.TimeProgramConstant.EnumModule module, int mode) {
			// Stores the new mode in the procedure's command set. When the changed module is the
			// grid's module, rows whose command needs more channels than mode are deleted: an FLD
			// row with ExWavelength3Ch needs 3, so mode 2 deletes it and mode 3 keeps it. Rows
			// whose Command is not of the expected enum map to 0 and are kept for any mode of 0 or
			// more.
			this._procedure.TimeProgramCommand.WavelengthMode = mode;
			List<UltraGridRow> deleteRows = new List<UltraGridRow>();
			CommonData.TimeProgramConstant.EnumUVDCommand uvdCommand = unchecked((CommonData.TimeProgramConstant.EnumUVDCommand)(-1));
			CommonData.TimeProgramConstant.EnumFLDCommand fldCommand = unchecked((CommonData.TimeProgramConstant.EnumFLDCommand)(-1));

			foreach (UltraGridRow row in this._ultraGridTimeProgram.Rows) {
				switch (this.CommandModule) {
				case CommonData.TimeProgramConstant.EnumModule.FLD_A:
					if (this.CommandModule == module) {
						if (row.Cells["Command"].Value is CommonData.TimeProgramConstant.EnumFLDCommand) {
							fldCommand = (CommonData.TimeProgramConstant.EnumFLDCommand)row.Cells["Command"].Value;
						} else {
							fldCommand = unchecked((CommonData.TimeProgramConstant.EnumFLDCommand)(-1));
						}
						if (mode < GetWavelengthMode(fldCommand)) {
							deleteRows.Add(row);
							ClearErrorProvider(row);
						}
					}
					break;
				case CommonData.TimeProgramConstant.EnumModule.FLD_B:
					if (this.CommandModule == module) {
						if (row.Cells["Command"].Value is CommonData.TimeProgramConstant.EnumFLDCommand) {
							fldCommand = (CommonData.TimeProgramConstant.EnumFLDCommand)row.Cells["Command"].Value;
						} else {
							fldCommand = unchecked((CommonData.TimeProgramConstant.EnumFLDCommand)(-1));
						}
						if (mode < GetWavelengthMode(fldCommand)) {
							deleteRows.Add(row);
							ClearErrorProvider(row);
						}
					}
					break;
				case CommonData.TimeProgramConstant.EnumModule.UVD_A:
				case CommonData.TimeProgramConstant.EnumModule.UVD_B:
					if (this.CommandModule == module) {
						if (row.Cells["Command"].Value is CommonData.TimeProgramConstant.EnumUVDCommand) {
							uvdCommand = (CommonData.TimeProgramConstant.EnumUVDCommand)row.Cells["Command"].Value;
						} else {
							uvdCommand = unchecked((CommonData.TimeProgramConstant.EnumUVDCommand)(-1));
						}
						if (mode < GetWavelengthMode(uvdCommand)) {
							deleteRows.Add(row);
							ClearErrorProvider(row);
						}
					}
					break;
				case CommonData.TimeProgramConstant.EnumModule.RID_A:
					if (this.CommandModule == module) {
						// RID_A rows are read as UVD commands, so only a Command holding an
						// EnumUVDCommand value can be removed here.
						if (row.Cells["Command"].Value is CommonData.TimeProgramConstant.EnumUVDCommand) {
							uvdCommand = (CommonData.TimeProgramConstant.EnumUVDCommand)row.Cells["Command"].Value;
						} else {
							uvdCommand = unchecked((CommonData.TimeProgramConstant.EnumUVDCommand)(-1));
						}
						if (mode < GetWavelengthMode(uvdCommand)) {
							deleteRows.Add(row);
							ClearErrorProvider(row);
						}
					}
					break;
				default:
					break;
				}
				// Every row's marks are cleared whatever the module; the loop below then
				// revalidates all rows.
				ClearErrorProvider(row);
			}

			// Rows are deleted after the loop, so the collection is not changed while it is being
			// enumerated.
			foreach (UltraGridRow row in deleteRows) {
				row.Delete(false);
			}
			// An emptied grid gets one row with the default time and empty cells, unlike the
			// DBNull-timed entry row added by InitialUpdateRow.
			if (this._ultraGridTimeProgram.Rows.Count == 0) {
				this._dataSet.Tables[0].Rows.Add(
					new object[] { TimeProgramUIProcedureBase.INIT_TIMEPROGRAM_TIME, string.Empty, string.Empty, string.Empty }
				);
			}
			foreach (System.Data.DataRow dataRow in this._dataSet.Tables[0].Rows) {
				this.ValidateRow(dataRow);
			}
		}

		/// <summary>
		/// FLDコマンドが必要とする波長モードを取得
		/// </summary>
		/// <param name="fldCommand"></param>
		/// <returns></returns>
		private int GetWavelengthMode(CommonData.TimeProgramConstant.EnumFLDCommand fldCommand) {
			// Returns the channel count an FLD command needs: 1 for the single Ex or Em
			// wavelength, rising to 4 for the 4Ch pair. Any other value, including the -1 cast,
			// needs 0.
			int wavelengthMode = 0;
			switch (fldCommand) {
			case CommonData.TimeProgramConstant.EnumFLDCommand.ExWavelength:
			case CommonData.TimeProgramConstant.EnumFLDCommand.EmWavelength:
				wavelengthMode = 1;
				break;
			case CommonData.TimeProgramConstant.EnumFLDCommand.ExWavelength2Ch:
			case CommonData.TimeProgramConstant.EnumFLDCommand.EmWavelength2Ch:
				wavelengthMode = 2;
				break;
			case CommonData.TimeProgramConstant.EnumFLDCommand.ExWavelength3Ch:
			case CommonData.TimeProgramConstant.EnumFLDCommand.EmWavelength3Ch:
				wavelengthMode = 3;
				break;
			case CommonData.TimeProgramConstant.EnumFLDCommand.ExWavelength4Ch:
			case CommonData.TimeProgramConstant.EnumFLDCommand.EmWavelength4Ch:
				wavelengthMode = 4;
				break;
			default:
				break;
			}
			return wavelengthMode;
		}

		/// <summary>
		/// UVDコマンドが必要とする波長モードを取得
		/// </summary>
		/// <param name="uvdCommand"></param>
		/// <returns></returns>
		private int GetWavelengthMode(CommonData.TimeProgramConstant.EnumUVDCommand uvdCommand) {
			// Wavelength1Ch needs 1 and Wavelength2Ch needs 2; every other UVD command needs 0.
			int wavelengthMode = 0;
			switch (uvdCommand) {
			case CommonData.TimeProgramConstant.EnumUVDCommand.Wavelength1Ch:
				wavelengthMode = 1;
				break;
			case CommonData.TimeProgramConstant.EnumUVDCommand.Wavelength2Ch:
				wavelengthMode = 2;
				break;
			default:
				break;
			}
			return wavelengthMode;
		}

		/// <summary>
		/// コマンド一覧にないコマンドの行を削除
		/// </summary>
		/// <param name="data"></param>
		private void UpdateGrid(TimeProgramUI.TimeProramUIData data) {
			// Runs only when a procedure is assigned and it requests restricted command lists.
			if (this._procedure == null) {
				return;
			}
			if (!this._procedure.RequiresUpdateValueList()) {
				return;
			}
			// Walks from the last row to the first, so deleting a row does not shift rows not yet
			// visited.
			for (int rowIndex = this._ultraGridTimeProgram.Rows.Count - 1; rowIndex >= 0; rowIndex--) {
				// The Command cell is compared as text with the IDs of the procedure's command
				// collection. Empty text, as in the blank entry row, is skipped; a command whose
				// text is not an ID has its marks cleared and its row removed.
				string commandText = this._ultraGridTimeProgram.Rows[rowIndex].Cells["Command"].Value.ToString();
				if (string.IsNullOrEmpty(commandText)) {
					continue;
				}
				if (!((IEnumerable<IUCKeyValue>)this._procedure.TimeProgramCommand.CommandCollection.Entries)
						.Select(x => x.ID)
						.Contains(commandText)) {
					ClearErrorProvider(this._ultraGridTimeProgram.Rows[rowIndex]);
					this._ultraGridTimeProgram.Rows[rowIndex].Delete(false);
				}
			}
		}

		/// <summary>
		/// グラジエントモード変更により使用できないコマンドの行を削除
		/// </summary>
		/// <param name="module"></param>
		/// <param name="isGradient"></param>
		public void UpdateGradientMode(CommonData.TimeProgramConstant.EnumModule module, bool isGradient) {
			// Acts only when the changed module is the grid's module. Rows are collected and
			// deleted after the loop, one default row is added if none remain, and every row is
			// revalidated.
			List<UltraGridRow> deleteRows = new List<UltraGridRow>();
			CommonData.TimeProgramConstant.EnumPumpCommand pumpCommand = unchecked((CommonData.TimeProgramConstant.EnumPumpCommand)(-1));

			foreach (UltraGridRow row in this._ultraGridTimeProgram.Rows) {
				if (this.CommandModule == module) {
					if (this.CommandModule == module) {
						if (row.Cells["Command"].Value is CommonData.TimeProgramConstant.EnumPumpCommand) {
							pumpCommand = (CommonData.TimeProgramConstant.EnumPumpCommand)row.Cells["Command"].Value;
						} else {
							pumpCommand = unchecked((CommonData.TimeProgramConstant.EnumPumpCommand)(-1));
						}
						// Rows with SV_PumpB are removed whenever this grid's module matches the
						// changed module.
						if (pumpCommand == CommonData.TimeProgramConstant.EnumPumpCommand.SV_PumpB) {
							deleteRows.Add(row);
							ClearErrorProvider(row);
						}
					}
					// Marks are cleared on every row of a matching module, whether or not the row
					// is deleted.
					ClearErrorProvider(row);
				}
			}

			foreach (UltraGridRow row in deleteRows) {
				row.Delete(false);
			}
			if (this._ultraGridTimeProgram.Rows.Count == 0) {
				this._dataSet.Tables[0].Rows.Add(
					new object[] { TimeProgramUIProcedureBase.INIT_TIMEPROGRAM_TIME, string.Empty, string.Empty, string.Empty }
				);
			}
			foreach (System.Data.DataRow dataRow in this._dataSet.Tables[0].Rows) {
				this.ValidateRow(dataRow);
			}
		}

		#endregion
		#region Component Designer generated code

		/// <summary>
		/// Disposes the components container, which holds the context menu and the error provider.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the four-column table in the order the COLUMN_ constants expect: Time as double,
		/// Command and Value as object, and Comment as the default string type. It binds the grid
		/// to the table and wires the grid, menu and EnabledChanged handlers; the table's
		/// ColumnChanging and ColumnChanged handlers are attached later by InitialUpdateRow.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Table1", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Time");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Command");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Value");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Comment");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeProgramUI));
			this._dataSet = new System.Data.DataSet();
			this.dataTable1 = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this._ultraGridTimeProgram = new CustomUltraGrid();
			this._contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this._menuCut = new System.Windows.Forms.ToolStripMenuItem();
			this._menuCopy = new System.Windows.Forms.ToolStripMenuItem();
			this._menuPaste = new System.Windows.Forms.ToolStripMenuItem();
			this._toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
			this._menuClear = new System.Windows.Forms.ToolStripMenuItem();
			this._menuSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this._dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraGridTimeProgram)).BeginInit();
			this._contextMenuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// _dataSet
			// 
			this._dataSet.DataSetName = "NewDataSet";
			this._dataSet.Tables.AddRange(new System.Data.DataTable[] {
				this.dataTable1});
			// 
			// dataTable1
			// 
			this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
				this.dataColumn1,
				this.dataColumn3,
				this.dataColumn4,
				this.dataColumn5});
			this.dataTable1.TableName = "Table1";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "Time";
			this.dataColumn1.DataType = typeof(double);
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "Command";
			this.dataColumn3.DataType = typeof(object);
			// 
			// dataColumn4
			// 
			this.dataColumn4.ColumnName = "Value";
			this.dataColumn4.DataType = typeof(object);
			// 
			// dataColumn5
			// 
			this.dataColumn5.ColumnName = "Comment";
			// 
			// _ultraGridTimeProgram
			// 
			this._ultraGridTimeProgram.ContextMenuStrip = this._contextMenuStrip;
			this._ultraGridTimeProgram.DataSource = this._dataSet;
			appearance1.BackColor = System.Drawing.SystemColors.Control;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this._ultraGridTimeProgram.DisplayLayout.Appearance = appearance1;
			this._ultraGridTimeProgram.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn9.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
			resources.ApplyResources(ultraGridColumn9, "ultraGridColumn9");
			ultraGridColumn9.Header.VisiblePosition = 0;
			ultraGridColumn9.MinWidth = 80;
			ultraGridColumn9.PromptChar = ' ';
			ultraGridColumn9.Width = 82;
			ultraGridColumn9.ForceApplyResources = "";
			ultraGridColumn10.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
			ultraGridColumn10.Header.VisiblePosition = 1;
			ultraGridColumn10.MinWidth = 180;
			ultraGridColumn10.Width = 220;
			ultraGridColumn11.Header.VisiblePosition = 2;
			ultraGridColumn11.MinWidth = 104;
			ultraGridColumn11.Width = 106;
			ultraGridColumn12.Header.VisiblePosition = 3;
			ultraGridColumn12.Width = 203;
			ultraGridBand1.Columns.AddRange(new object[] {
				ultraGridColumn9,
				ultraGridColumn10,
				ultraGridColumn11,
				ultraGridColumn12});
			appearance2.BackColorDisabled = System.Drawing.Color.LightGray;
			ultraGridBand1.Override.CellAppearance = appearance2;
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
			this._ultraGridTimeProgram.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			this._ultraGridTimeProgram.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
			this._ultraGridTimeProgram.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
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
			this._ultraGridTimeProgram.DisplayLayout.Override.FixedRowIndicator = Infragistics.Win.UltraWinGrid.FixedRowIndicator.None;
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
			this._ultraGridTimeProgram.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			this._ultraGridTimeProgram.DisplayLayout.Override.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
			appearance12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
			this._ultraGridTimeProgram.DisplayLayout.Override.RowAlternateAppearance = appearance12;
			appearance13.BackColor = System.Drawing.SystemColors.Window;
			appearance13.BorderColor = System.Drawing.Color.Silver;
			this._ultraGridTimeProgram.DisplayLayout.Override.RowAppearance = appearance13;
			appearance14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
			appearance14.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
			appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this._ultraGridTimeProgram.DisplayLayout.Override.RowSelectorAppearance = appearance14;
			this._ultraGridTimeProgram.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
			this._ultraGridTimeProgram.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
			this._ultraGridTimeProgram.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this._ultraGridTimeProgram.DisplayLayout.Override.RowSelectorWidth = 30;
			this._ultraGridTimeProgram.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			this._ultraGridTimeProgram.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.None;
			this._ultraGridTimeProgram.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.CellsOnly;
			appearance15.BackColor = System.Drawing.SystemColors.ControlLight;
			this._ultraGridTimeProgram.DisplayLayout.Override.TemplateAddRowAppearance = appearance15;
			this._ultraGridTimeProgram.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this._ultraGridTimeProgram.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this._ultraGridTimeProgram.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			resources.ApplyResources(this._ultraGridTimeProgram, "_ultraGridTimeProgram");
			this._ultraGridTimeProgram.Name = "_ultraGridTimeProgram";
			this._ultraGridTimeProgram.AfterCellActivate += new System.EventHandler(this._ultraGridTimeProgram_AfterCellActivate);
			this._ultraGridTimeProgram.CellListSelect += new Infragistics.Win.UltraWinGrid.CellEventHandler(this._ultraGridTimeProgram_CellListSelect);
			this._ultraGridTimeProgram.BeforeCellListDropDown += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this._ultraGridTimeProgram_BeforeCellListDropDown);
			this._ultraGridTimeProgram.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this._ultraGridTimeProgram_CellDataError);
			this._ultraGridTimeProgram.KeyDown += new System.Windows.Forms.KeyEventHandler(this._ultraGridTimeProgram_KeyDown);
			// 
			// _contextMenuStrip
			// 
			this._contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this._menuCut,
				this._menuCopy,
				this._menuPaste,
				this._toolStripSeparator,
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
			// _toolStripSeparator
			// 
			this._toolStripSeparator.Name = "_toolStripSeparator";
			resources.ApplyResources(this._toolStripSeparator, "_toolStripSeparator");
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
			// TimeProgramUI
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._ultraGridTimeProgram);
			this.Name = "TimeProgramUI";
			this.EnabledChanged += new System.EventHandler(this.TimeProgramUI_EnabledChanged);
			((System.ComponentModel.ISupportInitialize)(this._dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraGridTimeProgram)).EndInit();
			this._contextMenuStrip.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
