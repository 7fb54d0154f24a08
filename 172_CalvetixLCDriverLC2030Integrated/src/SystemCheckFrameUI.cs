/*
 * A modal dialog that builds one NumericParameterUI row per system-check parameter on load, lets
 * the user edit or reset the rows, and on OK writes the edited values back into the same parameter
 * objects. The caller sets the parameter list (through SystemCheckParameter or
 * AddParameterInformation) along with Title, HelpID, Model and IsReadonly before showing it,
 * because Load reads them only once. OK reads the values in row order and assigns them by walking
 * the list in the same order. GetUpdateData then returns that same list. The Help button and F1
 * both go to HelpProcedure.ShowHelp, with an extra argument for one model.
 */
using Infragistics.Win.UltraWinEditors;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.LC2030.IntegratedBaseData.Resources;
using Calvetix.LCDriver.LCBaseUI;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Calvetix.LCDriver.LC2030.IntegratedBaseUI
{
    public partial class SystemCheckFrameUI : Form
    {
        /// <summary>
        /// Write-only; Load puts it in front of the dialog-title resource to form the window
        /// caption.
        /// </summary>
        private string _title;
        public string Title
        {
            set { if (_title == value) { return; } _title = value; }
        }
        /// <summary>
        /// Passed to HelpProcedure.ShowHelp by both help handlers.
        /// </summary>
        public string _helpID;
        public string HelpID
        {
            set { if (_helpID == value) { return; } _helpID = value; }
        }
        /// <summary>
        /// When true, Load makes every row read-only and disables Initialize and OK, leaving only
        /// Cancel and Help usable.
        /// </summary>
        public bool _isReadonly;
        public bool IsReadonly
        {
            set { if (_isReadonly == value) { return; } _isReadonly = value; }
        }
        /// <summary>
        /// OEM_AB100 adds an extra help argument; any other value uses the plain help call.
        /// </summary>
        public EnumIntegratedLCModel _model;
        public EnumIntegratedLCModel Model
        {
            set { if (_model == value) { return; } _model = value; }
        }
        /// <summary>
        /// Holds the caller's list itself, so OK changes the caller's items in place.
        /// </summary>
        private List<IConfigUISystemCheckParameter> _systemCheckParameter;

        public List<IConfigUISystemCheckParameter> SystemCheckParameter
        {
            get { return _systemCheckParameter; }
            set { if (_systemCheckParameter == value) { return;} _systemCheckParameter = value; }
        }

        /// <summary>
        /// Grid row for the next parameter row; Load resets it to 0 and increments it per added
        /// row, so rows follow list order.
        /// </summary>
        private int _rowCount;

        public SystemCheckFrameUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// イニシャライズボタンイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void _ultraButtonInitialize_Click(object sender, EventArgs e)
        {
            // The table also holds the designer's button panel; the as-cast skips it, so only
            // parameter rows are reset.
            for (var i = 0; i < _tableLayoutPanel.Controls.Count; i++)
            {
                // 数値パラメータUIを:TableLayoutPanelから引き出す
                var parameter = _tableLayoutPanel.Controls[i] as NumericParameterUI;
                if (parameter != null)
                {
                    parameter.Initialize();
                }
            }
            // UIを更新
            Update();
        }

        /// <summary>
        /// OKボタンイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void _ultraButtonOK_Click(object sender, EventArgs e)
        {
            // 入力値を取得
            var strValue = new List<string>();
            // Control order here matches list order, because Load adds the rows one by one in list
            // order.
            for (var i = 0; i < _tableLayoutPanel.Controls.Count; i++)
            {
                // 数値パラメータUIを:TableLayoutPanelから引き出す
                var parameter = _tableLayoutPanel.Controls[i] as NumericParameterUI;
                if (parameter != null)
                {
                    if (parameter.HasError())
                    {
                        // One invalid row stops everything before any value is written back, so
                        // the dialog stays open and no parameter is partly updated.
                        return;
                    }
                    // 値を文字列で保存
                    strValue.Add(parameter.Value.ToString());
                }
            }


            // cnt indexes strValue and advances only on Int and Double entries; e.g. list [Int 5,
            // Double 1.5] gives strValue ["5","1.5"], so the Int gets int.Parse("5") and the
            // Double gets double.Parse("1.5").
            var cnt = 0;
            foreach (var parameter in _systemCheckParameter)
            {
                if (parameter is SystemCheckParameterInt)
                {
                    (parameter as SystemCheckParameterInt).Parameter = int.Parse(strValue[cnt]);
                    cnt = cnt + 1;
                }

                // ToString and double.Parse both use the current culture, so the decimal separator
                // written by the row is the one parsed back.
                if (parameter is SystemCheckParameterDouble)
                {
                    (parameter as SystemCheckParameterDouble).Parameter = double.Parse(strValue[cnt]);
                    cnt = cnt + 1;
                }
            }
            // ダイアログの結果:OK
            DialogResult = DialogResult.OK;
            // ダイアログクローズ
            Close();
        }

        /// <summary>
        /// キャンセルボタンイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void _ultraButtonCancel_Click(object sender, EventArgs e)
        {
            // ダイアログの結果：キャンセル
            DialogResult = DialogResult.Cancel;
            // ダイアログクローズ
            Close();
        }

        /// <summary>
        /// ヘルプボタンイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void ultraButtonHelp_Click(object sender, EventArgs e)
        {
            // Same routing as the F1 handler below, so the button and the key open the same help.
            switch (_model)
            {
                case EnumIntegratedLCModel.OEM_AB100:
                    HelpProcedure.ShowHelp(this, _helpID, "OEM_AB100");
                    break;
                default:
                    HelpProcedure.ShowHelp(this, _helpID);
                    break;
            }
        }

        /// <summary>
        /// ヘルプ要求イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="hlpevent">イベントデータ</param>
        private void SystemCheckFrameUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Raised by F1; mirrors the Help button's model switch.
            switch (_model)
            {
                case EnumIntegratedLCModel.OEM_AB100:
                    HelpProcedure.ShowHelp(this, _helpID, "OEM_AB100");
                    break;
                default:
                    HelpProcedure.ShowHelp(this, _helpID);
                    break;
            }
        }

        /// <summary>
        /// 画面のロード時に走る
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void SystemCheckFrameUI_Load(object sender, EventArgs e)
        {
            // UI調整
            _tableLayoutPanel.SuspendLayout();
            // NULLの場合は以下の処理を行わない

            if (_systemCheckParameter == null)
            {
                // With no list, no rows are built and the caption is not set.
                return;
            }

            // 現在記載されているパラメータを削除
            _tableLayoutPanel.RowCount = 0;
            // Widest GetMaxSize among the rows; e.g. rows reporting 180 and 240 give 240, and
            // every table child is later sized to it so the labels line up.
            var labelMaxWidth = 0;
            // タイトル表示
            Text = string.Format("{0} {1}", _title, NamedStrings.TitleSystemCheckDialog);

            // Restarts row placement at the top of the table.
            _rowCount = 0;
            foreach (var data in _systemCheckParameter)
            {
                // 数値パラメータUIの生成
                var parameter = new NumericParameterUI
                {
                    // ラベル
                    Label = data.Name
                };
                // 共通スタイルの適用
                AppStyleProcedure.SetStyle(parameter);

                // Items of neither type still get a row, with only the label and the common style
                // applied.
                if (data is SystemCheckParameterInt)
                {
                    // Value, range, reset value, decimals and unit all come from the item's UIKey,
                    // so the row enforces the same limits the data defines.
                    var parameterInt = data as SystemCheckParameterInt;
                    // 設定値
                    parameter.Value = parameterInt.Parameter;
                    // 最小値
                    parameter.MinValue = parameterInt.UIKey.Min;
                    // 最大値
                    parameter.MaxValue = parameterInt.UIKey.Max;
                    // 初期化値
                    parameter.InitializeValue = parameterInt.UIKey.Init;
                    // 小数点以下桁数
                    parameter.DecimalPoint = parameterInt.UIKey.DecimalPoint;
                    // 単位
                    parameter.Unit = parameterInt.UIKey.Unit;
                    // パラメータタイプ
                    parameter.ParameterType = NumericType.Integer;
                    // ReadOnly
                    parameter.ReadOnly = _isReadonly;
                }

                if (data is SystemCheckParameterDouble)
                {
                    var parameterDouble = data as SystemCheckParameterDouble;
                    // 設定値
                    parameter.Value = parameterDouble.Parameter;
                    // 最小値
                    parameter.MinValue = parameterDouble.UIKey.Min;
                    // 最大値
                    parameter.MaxValue = parameterDouble.UIKey.Max;
                    // 初期化値
                    parameter.InitializeValue = parameterDouble.UIKey.Init;
                    // 小数点以下桁数
                    parameter.DecimalPoint = parameterDouble.UIKey.DecimalPoint;
                    // 単位
                    parameter.Unit = parameterDouble.UIKey.Unit;
                    // パラメータタイプ
                    parameter.ParameterType = NumericType.Double;
                    // ReadOnly
                    parameter.ReadOnly = _isReadonly;
                }

                // SystemCheckFrameUIの大きさを確認、最大の横幅を取得
                var labelWidth = parameter.GetMaxSize();
                // Keeps the running maximum across all rows.
                if (labelMaxWidth < labelWidth)
                {
                    labelMaxWidth = labelWidth;
                }

                // TableLayoutPanelに入れる
                _tableLayoutPanel.Controls.Add(parameter, 0, _rowCount);
                // 表示する列の位置
                _rowCount++;
                // Dock Fill makes each row take its whole cell, so the Location set here has no
                // lasting effect.
                parameter.Location = new System.Drawing.Point(0, 0);
                parameter.Dock = System.Windows.Forms.DockStyle.Fill;
            }

            // Covers every child of the table, including the button panel, not only the parameter
            // rows.
            foreach (var control in _tableLayoutPanel.Controls)
            {
                var child = control as Control;
                if (child != null)
                {
                    // UltraPanelの中のパネル：TableLayoutPanelのUIの大きさを変更
                    child.Width = labelMaxWidth;
                }
            }


            // UI調整
            _tableLayoutPanel.ResumeLayout();

            // _isReadonlyの値によって各UIのボタン操作状態変更
            if (_isReadonly)
            {
                // Read-only mode blocks both resetting and committing values.
                _ultraButtonInitialize.Enabled = false;
                _ultraButtonOK.Enabled = false;
            }
            else
            {
                _ultraButtonInitialize.Enabled = true;
                _ultraButtonOK.Enabled = true;
            }
        }

        /// <summary>
        /// ボタン操作制御
        /// </summary>
        public virtual void SetReadOnlyMode(bool isReadOnly)
        {
            // Only Initialize is toggled here; Load sets both buttons from _isReadonly, so a call
            // made before the dialog loads is overwritten.
            _ultraButtonInitialize.Enabled = isReadOnly ? false : true;
        }

        /// <summary>
        /// システムチェック用パラメータ情報の追加
        /// </summary>
        /// <param name="systemCheckInfo">システムチェック用パラメータのリスト</param>
        public void AddParameterInformation(List<IConfigUISystemCheckParameter> systemCheckInfo)
        {
            // Stores the reference without copying; call this before the dialog loads, or no rows
            // are built.
            _systemCheckParameter = systemCheckInfo;
        }

        /// <summary>
        /// Returns the list passed in, holding OK's updates; after Cancel the items keep their
        /// earlier values.
        /// </summary>
        public List<IConfigUISystemCheckParameter> GetUpdateData()
        {
            return _systemCheckParameter;
        }
    }


}
