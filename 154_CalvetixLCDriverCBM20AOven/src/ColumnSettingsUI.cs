/*
 * Shows the nicknames of six column-oven valve positions for editing and returns them. The caller
 * fills the dialog with SetData, which also enables only the positions the valve model has, may
 * lock the fields with SetReadOnlyMode, and stores the system type with SetSystemType. On OK it
 * reads the names back with GetData. The help button and F1 both pass the stored system type to
 * the shared help procedure.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;// HelpEventArgs
using System.Resources;// ResourceManager
using Calvetix.LCDriver.CBM20A.CommonUI;// UIHelpProcedure
using Calvetix.LCDriver.LCBaseUI;// AppStyleProcedure
using Calvetix.LCDriver.CommonData;// EnumOvenValveModel

namespace Calvetix.LCDriver.CBM20A.Oven
{
    /// <summary>
    /// カラムオーブンのカラム情報設定ダイアログクラスに関するソース
    /// </summary>
    public partial class ColumnSettingsUI : System.Windows.Forms.Form
    {
        /// <summary>
        /// Length of the array that GetData builds; the POSITION_ constants are its zero-based
        /// indexes 0 to 5.
        /// </summary>
        static readonly  int MAX_VALVE_POSITION = 6;
        internal static readonly int POSITION_1 = 0;
        internal static readonly int POSITION_2 = 1;
        internal static readonly int POSITION_3 = 2;
        internal static readonly int POSITION_4 = 3;
        internal static readonly int POSITION_5 = 4;
        internal static readonly int POSITION_6 = 5;
        /// <summary>
        /// Stays null until SetSystemType is called, and is only read when help is shown.
        /// </summary>
        string _systemType;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ColumnSettingsUI()
        {
            InitializeComponent();
        }

        #region SetData, GetData
        /// <summary>
        /// 表示するデータをセット
        /// </summary>
        /// <param name="nickname">バルブ・ポートの名称データ</param>
        /// <param name="valveType">バルブ・ポートモデル</param>
        public void SetData(string[] nickname, EnumOvenValveModel valveType)
        {
            // The array must hold at least six entries, or indexing fails. Every box gets its
            // text, including boxes that are disabled below.
            _ultraTexPosition1.Text = nickname[POSITION_1];
            _ultraTexPosition2.Text = nickname[POSITION_2];
            _ultraTexPosition3.Text = nickname[POSITION_3];
            _ultraTexPosition4.Text = nickname[POSITION_4];
            _ultraTexPosition5.Text = nickname[POSITION_5];
            _ultraTexPosition6.Text = nickname[POSITION_6];

            // A 2-position model enables boxes 1 and 2 only. A 6-position model enables all six.
            // Any other model disables all six, though their text still shows.
            if (ValveType.Is2Pos(valveType))
            {
                _ultraTexPosition1.Enabled = true;
                _ultraTexPosition2.Enabled = true;
                _ultraTexPosition3.Enabled = false;
                _ultraTexPosition4.Enabled = false;
                _ultraTexPosition5.Enabled = false;
                _ultraTexPosition6.Enabled = false;
            }
            else if (ValveType.Is6Pos(valveType))
            {
                _ultraTexPosition1.Enabled = true;
                _ultraTexPosition2.Enabled = true;
                _ultraTexPosition3.Enabled = true;
                _ultraTexPosition4.Enabled = true;
                _ultraTexPosition5.Enabled = true;
                _ultraTexPosition6.Enabled = true;
            }
            else
            {
                _ultraTexPosition1.Enabled = false;
                _ultraTexPosition2.Enabled = false;
                _ultraTexPosition3.Enabled = false;
                _ultraTexPosition4.Enabled = false;
                _ultraTexPosition5.Enabled = false;
                _ultraTexPosition6.Enabled = false;
            }
        }

        /// <summary>
        /// Builds a new six-entry array from the current box text, disabled boxes included. For a
        /// 2-position valve, names 3 to 6 therefore come back exactly as SetData gave them.
        /// </summary>
        public void GetData(out string[] nickname)
        {
            nickname = new string[MAX_VALVE_POSITION];
            nickname[POSITION_1] = _ultraTexPosition1.Text;
            nickname[POSITION_2] = _ultraTexPosition2.Text;
            nickname[POSITION_3] = _ultraTexPosition3.Text;
            nickname[POSITION_4] = _ultraTexPosition4.Text;
            nickname[POSITION_5] = _ultraTexPosition5.Text;
            nickname[POSITION_6] = _ultraTexPosition6.Text;
        }



        /// <summary>
        /// Independent of the enabled state set by SetData: read-only blocks typing but keeps each
        /// box's enabled state.
        /// </summary>
        internal void SetReadOnlyMode(bool isReadOnly)
        {
            _ultraTexPosition1.ReadOnly = isReadOnly;
            _ultraTexPosition2.ReadOnly = isReadOnly;
            _ultraTexPosition3.ReadOnly = isReadOnly;
            _ultraTexPosition4.ReadOnly = isReadOnly;
            _ultraTexPosition5.ReadOnly = isReadOnly;
            _ultraTexPosition6.ReadOnly = isReadOnly;
        }
        #endregion

        /// <summary>
        /// システム型式に「CBM20A-x-x-x-x」を設定
        /// </summary>
        /// <param name="systemType"></param>
        public void SetSystemType(string systemType)
        {
            // Call this before help can be requested, or the help call gets null.
            _systemType = systemType;
        }

        #region イベントハンドラ
        /// <summary>
        /// OKボタンをクリックしたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraButtonOK_Click(object sender, EventArgs e)
        {
            // Setting OK before closing is what makes ShowDialog report OK, so the caller knows to
            // read GetData.
            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// ヘルプボタンをクリックしたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraButtonHelp_Click(object sender, EventArgs e)
        {
            // The success result is ignored here.
            this.ShowHelp(this);
        }

        /// <summary>
        /// ヘルプを呼び出します
        /// </summary>
        /// <param name="parent">親フォーム</param>
        /// <returns>ヘルプ呼び出しに失敗した時は false を応答</returns>
        private bool ShowHelp(Control parent)
        {
            return UIHelpProcedure.ShowHelp(parent,
     UIHelpProcedure.EnumHelpID.UC_Config_Modules_Oven_ColumnSettings,
    _systemType);
        }

        private void ColumnSettingsUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // If the sender is not a Control, null is passed on as the parent.
            Control wnd = sender as Control;
            // When help fails, Handled stays false, so the request can go on to the parent
            // control.
            hlpevent.Handled = this.ShowHelp(wnd);
        }

        private void ColumnSettingsUI_Load(object sender, EventArgs e)
        {
            // Applies the shared application style once the form loads.
            AppStyleProcedure.SetStyle(this);
        }
        #endregion
    }

}
