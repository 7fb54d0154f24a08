/*
 * Lets the user edit the nicknames of up to six oven valve positions. A caller passes a
 * six-element nickname array and a valve type to SetData, shows the form, and reads the edited
 * names back through GetData, which always returns a new six-element array. For a two-position
 * valve the panel holding positions 3 to 6 is hidden and the form is made shorter, but all six
 * editors are still filled and read, so hidden names pass through unchanged. The OK handler closes
 * the dialog only when every editor holds at most MAXLEN_NICKNAME characters, while Cancel closes
 * it through the form's CancelButton.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBaseUI;
using Infragistics.Win;

namespace Calvetix.LCDriver.LC2030.Oven
{
    /// <summary>
    /// インテクラルオーブンの名称設定UI
    /// </summary>
    public class ColumnSettingsUI : System.Windows.Forms.Form
    {
        #region Constants

        /// <summary>
        /// バルブ位置数
        /// </summary>
        static private readonly int MAX_VALVE_POSITION = 6;
        /// <summary>
        /// バルブポジション1
        /// </summary>
        static internal readonly int POSITION_1 = 0;
        /// <summary>
        /// バルブポジション2
        /// </summary>
        static internal readonly int POSITION_2 = 1;
        /// <summary>
        /// バルブポジション3
        /// </summary>
        static internal readonly int POSITION_3 = 2;
        /// <summary>
        /// バルブポジション4
        /// </summary>
        static internal readonly int POSITION_4 = 3;
        /// <summary>
        /// バルブポジション5
        /// </summary>
        static internal readonly int POSITION_5 = 4;
        /// <summary>
        /// バルブポジション6
        /// </summary>
        static internal readonly int POSITION_6 = 5;

        /// <summary>
        /// ニックネーム最大長さ
        /// </summary>
        static internal readonly int MAXLEN_NICKNAME = 15;
        #endregion

        private IContainer components;
        /// <summary>
        /// Editors for positions 1 and 2 sit directly on the form, while 3 to 6 sit inside
        /// _ultraPanelSixPositionValve, which UpdateLayout hides for two-position valves.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTexPosition1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTexPosition2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTexPosition3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTexPosition4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTexPosition5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTexPosition6;
        private Infragistics.Win.Misc.UltraButton _ultraButtonOK;
        private Infragistics.Win.Misc.UltraButton _ultraButtonCancel;
        private Infragistics.Win.Misc.UltraButton _ultraButtonHelp;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelSixPositionValve;

        /// <summary>
        /// コンストラクター
        /// </summary>
        public ColumnSettingsUI()
        {
            // Builds the controls and wires the OK, Help, Load and HelpRequested handlers, and
            // Cancel needs no handler because it is the form's CancelButton with
            // DialogResult.Cancel.
            InitializeComponent();
        }

        #region Method

        #region Public

        /// <summary>
        /// データを設定
        /// </summary>
        /// <param name="nickname">ニックネーム配列</param>
        /// <param name="valveType">バルブ種別</param>
        /// <param name="isReadOnly">読み取り専用状態</param>
        public void SetData(
            string[] nickname,
            ConfigData.EnumOvenValvePositionType valveType,
            bool isReadOnly)
        {
            // Both accepted branches index nickname up to POSITION_6, so the array must hold at
            // least six elements or an IndexOutOfRangeException is thrown.
            if (valveType == ConfigData.EnumOvenValvePositionType.TwoPositionValve ||
                valveType == ConfigData.EnumOvenValvePositionType.TwoPositionValve)
            {
                // The height is reduced on every call that takes this branch, so calling SetData
                // twice with a two-position type shrinks the form twice.
                this.UpdateLayout();
                // Positions 3 to 6 are written even though their panel is hidden, so GetData hands
                // them back unchanged.
                _ultraTexPosition1.Text = nickname[POSITION_1];
                _ultraTexPosition2.Text = nickname[POSITION_2];
                _ultraTexPosition3.Text = nickname[POSITION_3];
                _ultraTexPosition4.Text = nickname[POSITION_4];
                _ultraTexPosition5.Text = nickname[POSITION_5];
                _ultraTexPosition6.Text = nickname[POSITION_6];
            }
            else if (valveType == ConfigData.EnumOvenValvePositionType.SixPositionValve)
            {
                _ultraTexPosition1.Text = nickname[POSITION_1];
                _ultraTexPosition2.Text = nickname[POSITION_2];
                _ultraTexPosition3.Text = nickname[POSITION_3];
                _ultraTexPosition4.Text = nickname[POSITION_4];
                _ultraTexPosition5.Text = nickname[POSITION_5];
                _ultraTexPosition6.Text = nickname[POSITION_6];
            }
            else
            {
                // Any other valve type throws before any editor is touched, so the previous text
                // and read-only state are left as they were.
                throw ExceptionHelper.CreateArgumentException("invalid valve type", "valveType", true);
            }

            // This is the same set of assignments as SetReadOnlyMode, placed after the names so
            // that both valve branches share it.
            _ultraTexPosition1.ReadOnly = isReadOnly;
            _ultraTexPosition2.ReadOnly = isReadOnly;
            _ultraTexPosition3.ReadOnly = isReadOnly;
            _ultraTexPosition4.ReadOnly = isReadOnly;
            _ultraTexPosition5.ReadOnly = isReadOnly;
            _ultraTexPosition6.ReadOnly = isReadOnly;
        }

        /// <summary>
        /// 下まわり除去したレイアウトにする
        /// </summary>
        private void UpdateLayout()
        {
            // Only positions 3 to 6 live in this panel, so positions 1 and 2 stay visible.
            this._ultraPanelSixPositionValve.Visible = false;
            // Subtracts the panel height minus 3 pixels, so a 120-pixel panel shortens the form by
            // 117, and with AutoScaleMode None these stay plain pixel values.
            this.Height -= _ultraPanelSixPositionValve.Height - 3;
        }
        /// <summary>
        /// データを取得
        /// </summary>
        /// <param name="nickname">ニックネーム配列</param>
        public void GetData(out string[] nickname)
        {
            // A fresh array is built on each call, so the array given to SetData is never written,
            // and all six editors are read whatever the valve type or panel visibility.
            nickname = new string[MAX_VALVE_POSITION];

            nickname[POSITION_1] = _ultraTexPosition1.Text;
            nickname[POSITION_2] = _ultraTexPosition2.Text;
            nickname[POSITION_3] = _ultraTexPosition3.Text;
            nickname[POSITION_4] = _ultraTexPosition4.Text;
            nickname[POSITION_5] = _ultraTexPosition5.Text;
            nickname[POSITION_6] = _ultraTexPosition6.Text;

        }
        /// <summary>
        /// 読み取り専用状態を設定
        /// </summary>
        /// <param name="isReadOnly">読み取り専用状態</param>
        internal void SetReadOnlyMode(bool isReadOnly)
        {
            // 各テキスト
            _ultraTexPosition1.ReadOnly = isReadOnly;
            // Lets a caller toggle editing after SetData without supplying the names again.
            _ultraTexPosition2.ReadOnly = isReadOnly;
            _ultraTexPosition3.ReadOnly = isReadOnly;
            _ultraTexPosition4.ReadOnly = isReadOnly;
            _ultraTexPosition5.ReadOnly = isReadOnly;
            _ultraTexPosition6.ReadOnly = isReadOnly;
        }

        #endregion

        #region Private

        /// <summary>
        /// OKボタン押下処理
        /// </summary>
        private void _ultraButtonOK_Click(object sender, EventArgs e)
        {
            // Matches the MaxLength of 15 set on each editor. The first field that is too long
            // returns with no message, so the dialog stays open and DialogResult is unchanged.
            if (_ultraTexPosition1.Text.Length > MAXLEN_NICKNAME)
            {
                return;
            }
            if (_ultraTexPosition2.Text.Length > MAXLEN_NICKNAME)
            {
                return;
            }
            if (_ultraTexPosition3.Text.Length > MAXLEN_NICKNAME)
            {
                return;
            }
            if (_ultraTexPosition4.Text.Length > MAXLEN_NICKNAME)
            {
                return;
            }
            if (_ultraTexPosition5.Text.Length > MAXLEN_NICKNAME)
            {
                return;
            }
            if (_ultraTexPosition6.Text.Length > MAXLEN_NICKNAME)
            {
                return;
            }

            // Setting DialogResult to OK before Close makes a modal ShowDialog return OK, which
            // tells the caller the names passed the length check.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        #region ヘルプ関連


        /// <summary>
        /// ヘルプ表示
        /// </summary>
        private void _ultraButtonHelp_Click(object sender, EventArgs e)
        {
            // The success flag from ShowHelp is discarded here, unlike on the HelpRequested path.
            this.ShowHelp(this);
        }

        /// <summary>
        /// ヘルプ表示
        /// </summary>
        /// <param name="parent">親コントロール</param>
        /// <returns>true:成功</returns>
        private bool ShowHelp(Control parent)
        {
            // Both help paths open the same help topic ID for this dialog and pass back whatever
            // UIHelpProcedure reports.
            return UIHelpProcedure.ShowHelp(parent,
                UIHelpProcedure.EnumHelpID.UC_Config_Modules_Oven_ColumnSettings);
        }

        /// <summary>
        /// ヘルプ要求処理
        /// </summary>
        /// <param name="sender">センダ</param>
        /// <param name="hlpevent">イベント引数</param>
        private void ColumnSettingsUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // If sender is not a Control, parent becomes null and is passed to ShowHelp as it is.
            Control parent = sender as Control;
            // The event is marked handled only when the help display reports success.
            hlpevent.Handled = this.ShowHelp(parent);
        }
        #endregion

        /// <summary>
        /// Load時処理
        /// </summary>
        private void ColumnSettingsUI_Load(object sender, EventArgs e)
        {
            // Styling runs at Load, once InitializeComponent has created and configured every
            // control.
            AppStyleProcedure.SetStyle(this);
        }

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here, and base.Dispose releases the form
            // and its child controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コントロール初期化
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Misc.UltraLabel _ultraLabelNickName;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColumnSettingsUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelPosition1;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelPosition2;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelPosition3;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelPosition4;
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelPosition5;
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelPosition6;
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            _ultraLabelNickName = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelPosition1 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraTexPosition1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            _ultraLabelPosition2 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraTexPosition2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            _ultraLabelPosition3 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraTexPosition3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            _ultraLabelPosition4 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraTexPosition4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            _ultraLabelPosition5 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraTexPosition5 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            _ultraLabelPosition6 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraTexPosition6 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonHelp = new Infragistics.Win.Misc.UltraButton();
            this._ultraPanelSixPositionValve = new Infragistics.Win.Misc.UltraPanel();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTexPosition1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTexPosition2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTexPosition3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTexPosition4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTexPosition5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTexPosition6)).BeginInit();
            this._ultraPanelSixPositionValve.ClientArea.SuspendLayout();
            this._ultraPanelSixPositionValve.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraLabelNickName
            // 
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelNickName.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelNickName, "_ultraLabelNickName");
            _ultraLabelNickName.Name = "_ultraLabelNickName";
            // 
            // _ultraLabelPosition1
            // 
            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelPosition1.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelPosition1, "_ultraLabelPosition1");
            _ultraLabelPosition1.Name = "_ultraLabelPosition1";
            // 
            // _ultraTexPosition1
            // 
            resources.ApplyResources(this._ultraTexPosition1, "_ultraTexPosition1");
            this._ultraTexPosition1.MaxLength = 15;
            this._ultraTexPosition1.Name = "_ultraTexPosition1";
            // 
            // _ultraLabelPosition2
            // 
            resources.ApplyResources(appearance3, "appearance3");
            _ultraLabelPosition2.Appearance = appearance3;
            resources.ApplyResources(_ultraLabelPosition2, "_ultraLabelPosition2");
            _ultraLabelPosition2.Name = "_ultraLabelPosition2";
            // 
            // _ultraTexPosition2
            // 
            resources.ApplyResources(this._ultraTexPosition2, "_ultraTexPosition2");
            this._ultraTexPosition2.MaxLength = 15;
            this._ultraTexPosition2.Name = "_ultraTexPosition2";
            // 
            // _ultraLabelPosition3
            // 
            resources.ApplyResources(appearance4, "appearance4");
            _ultraLabelPosition3.Appearance = appearance4;
            resources.ApplyResources(_ultraLabelPosition3, "_ultraLabelPosition3");
            _ultraLabelPosition3.Name = "_ultraLabelPosition3";
            // 
            // _ultraTexPosition3
            // 
            resources.ApplyResources(this._ultraTexPosition3, "_ultraTexPosition3");
            this._ultraTexPosition3.MaxLength = 15;
            this._ultraTexPosition3.Name = "_ultraTexPosition3";
            // 
            // _ultraLabelPosition4
            // 
            resources.ApplyResources(appearance5, "appearance5");
            _ultraLabelPosition4.Appearance = appearance5;
            resources.ApplyResources(_ultraLabelPosition4, "_ultraLabelPosition4");
            _ultraLabelPosition4.Name = "_ultraLabelPosition4";
            // 
            // _ultraTexPosition4
            // 
            resources.ApplyResources(this._ultraTexPosition4, "_ultraTexPosition4");
            this._ultraTexPosition4.MaxLength = 15;
            this._ultraTexPosition4.Name = "_ultraTexPosition4";
            // 
            // _ultraLabelPosition5
            // 
            resources.ApplyResources(appearance6, "appearance6");
            _ultraLabelPosition5.Appearance = appearance6;
            resources.ApplyResources(_ultraLabelPosition5, "_ultraLabelPosition5");
            _ultraLabelPosition5.Name = "_ultraLabelPosition5";
            // 
            // _ultraTexPosition5
            // 
            resources.ApplyResources(this._ultraTexPosition5, "_ultraTexPosition5");
            this._ultraTexPosition5.MaxLength = 15;
            this._ultraTexPosition5.Name = "_ultraTexPosition5";
            // 
            // _ultraLabelPosition6
            // 
            resources.ApplyResources(appearance7, "appearance7");
            _ultraLabelPosition6.Appearance = appearance7;
            resources.ApplyResources(_ultraLabelPosition6, "_ultraLabelPosition6");
            _ultraLabelPosition6.Name = "_ultraLabelPosition6";
            // 
            // _ultraTexPosition6
            // 
            resources.ApplyResources(this._ultraTexPosition6, "_ultraTexPosition6");
            this._ultraTexPosition6.MaxLength = 15;
            this._ultraTexPosition6.Name = "_ultraTexPosition6";
            // 
            // _ultraButtonOK
            // 
            resources.ApplyResources(this._ultraButtonOK, "_ultraButtonOK");
            this._ultraButtonOK.Name = "_ultraButtonOK";
            this._ultraButtonOK.Click += new System.EventHandler(this._ultraButtonOK_Click);
            // 
            // _ultraButtonCancel
            // 
            resources.ApplyResources(this._ultraButtonCancel, "_ultraButtonCancel");
            this._ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._ultraButtonCancel.Name = "_ultraButtonCancel";
            // 
            // _ultraButtonHelp
            // 
            resources.ApplyResources(this._ultraButtonHelp, "_ultraButtonHelp");
            this._ultraButtonHelp.Name = "_ultraButtonHelp";
            this._ultraButtonHelp.Click += new System.EventHandler(this._ultraButtonHelp_Click);
            // 
            // _ultraPanelSixPositionValve
            // 
            // 
            // _ultraPanelSixPositionValve.ClientArea
            // 
            this._ultraPanelSixPositionValve.ClientArea.Controls.Add(_ultraLabelPosition3);
            this._ultraPanelSixPositionValve.ClientArea.Controls.Add(this._ultraTexPosition3);
            this._ultraPanelSixPositionValve.ClientArea.Controls.Add(_ultraLabelPosition4);
            this._ultraPanelSixPositionValve.ClientArea.Controls.Add(this._ultraTexPosition4);
            this._ultraPanelSixPositionValve.ClientArea.Controls.Add(this._ultraTexPosition6);
            this._ultraPanelSixPositionValve.ClientArea.Controls.Add(_ultraLabelPosition5);
            this._ultraPanelSixPositionValve.ClientArea.Controls.Add(_ultraLabelPosition6);
            this._ultraPanelSixPositionValve.ClientArea.Controls.Add(this._ultraTexPosition5);
            resources.ApplyResources(this._ultraPanelSixPositionValve, "_ultraPanelSixPositionValve");
            this._ultraPanelSixPositionValve.Name = "_ultraPanelSixPositionValve";
            // 
            // ColumnSettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this._ultraButtonCancel;
            this.Controls.Add(this._ultraPanelSixPositionValve);
            this.Controls.Add(this._ultraButtonHelp);
            this.Controls.Add(this._ultraButtonCancel);
            this.Controls.Add(this._ultraButtonOK);
            this.Controls.Add(this._ultraTexPosition2);
            this.Controls.Add(_ultraLabelPosition2);
            this.Controls.Add(this._ultraTexPosition1);
            this.Controls.Add(_ultraLabelPosition1);
            this.Controls.Add(_ultraLabelNickName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ColumnSettingsUI";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.ColumnSettingsUI_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ColumnSettingsUI_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this._ultraTexPosition1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTexPosition2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTexPosition3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTexPosition4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTexPosition5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTexPosition6)).EndInit();
            this._ultraPanelSixPositionValve.ClientArea.ResumeLayout(false);
            this._ultraPanelSixPositionValve.ClientArea.PerformLayout();
            this._ultraPanelSixPositionValve.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
