/*
 * Edits the auto-purge settings: a warm-up wait time, a warm-up flow, and two after-purge check
 * boxes, all bound through one binding source to a MethodUIData set with the write-only
 * BindingData. Read-only behaviour comes from the ReadOnly flag of that data as a
 * BindingUIDataBase. SetReadOnlyMode and the check handler both read _data, so BindingData must be
 * set before either runs.
 */
using System.Windows.Forms;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace Calvetix.LCDriver.LC2030.SystemController
{
    /// <summary>
    /// オートパージ設定UI
    /// </summary>
    public partial class AutoPurgeSettingsUI : UserControl
    {
        /// <summary>
        /// Dataプロパティで参照する実体を保持します。
        /// </summary>
        private MethodUIData _data;

        /// <summary>
        /// Gets or sets データを参照するプロパティ
        /// </summary>
        internal MethodUIData BindingData
        {
            set
            {
                if (this.DesignMode || value == null)
                {
                    return;
                }

                this._data = value;

                this._bindingSource.DataSource = this._data;
            }
        }

        /// <summary>
        /// initializes a new instance of the AutoPurgeSettingsUI class
        /// </summary>
        public AutoPurgeSettingsUI()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 読み取り専用モードに変更します。
        /// </summary>
        public void SetReadOnlyMode()
        {
            // Only the wait-time editor is locked here; the flag is copied at call time, so a
            // later change needs another call.
            this._ultraNumericWaitTime.ReadOnly = ((BindingUIDataBase)this._data).ReadOnly;
        }

        /// <summary>
        /// チェック編集時のイベントハンドラ
        /// 読み取り専用管理に応じて、チェック状態の変更を拒否します。
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベントデータ</param>
        private void _ultraCheck_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            UltraCheckEditor editor = sender as UltraCheckEditor;

            if (editor != null && ((BindingUIDataBase)this._data).ReadOnly)
            {
                // Writing the current state back as the new state cancels the toggle, so the box
                // and its bound property keep their value.
                e.NewCheckState = editor.CheckState;
            }
        }
    }
}
