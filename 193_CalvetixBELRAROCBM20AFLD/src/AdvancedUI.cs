/*
 * Edits one auto-zero setting through a checkbox. UpdateUI loads a value and clears IsDirty. A
 * user toggle raises CheckedChanged, which sets IsDirty and raises DirtyEvent. GetData reads the
 * current state back. Read-only mode does not disable the checkbox; instead the ValidateCheckState
 * handler reverts any requested change.
 */
using System;
using System.Windows.Forms;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.BELRARO.CBM20A.CommonUI;

namespace Calvetix.BELRARO.CBM20A.FLD
{
	public partial class AdvancedUI : UserControl
	{
        /// <summary>
        /// Carries the auto-zero value into UpdateUI and out of GetData.
        /// </summary>
        public class AdvancedData
        {
            /// <summary>
            /// オートゼロ
            /// </summary>
            public bool AutoZero
            {
                get;
                set;
            }
        }

        public class OptionAdvancedData
        {
            /// <summary>
            /// 単位
            /// </summary>
            public int IntensityUnit
            {
                get;
                set;
            }

            /// <summary>
            /// 感度切り換え
            /// </summary>
            public int AuxiliaryRange
            {
                get;
                set;
            }
        }
		#region 定数・列挙型定義

		#endregion

		#region IF定義

		#endregion

		#region イベント定義
		// フィールド宣言はイベント宣言の下
        public event DirtyEventHandler DirtyEvent;
        public event AddErrorInformationEventHandler AddErrorEvent;

		#endregion

        #region プロパティ

        /// <summary>
        /// Diryフラグ
        /// </summary>
        public bool IsDirty { get; set; }
        #endregion

		#region フィールド定義

        /// <summary>
        /// Read only by Check_ValidateCheckState, and false by default, so the checkbox starts
        /// editable.
        /// </summary>
        private bool _isReadOnly = false;

		#endregion

		#region 構築・破棄
		public AdvancedUI()
		{
			InitializeComponent();
		}
		#endregion

		#region パブリック メソッド

        /// <summary>
        /// 画面を更新する
        /// </summary>
        /// <param name="data"></param>
        public void UpdateUI(AdvancedData data)
        {
            // When the value differs, setting Checked raises CheckedChanged, which fires
            // DirtyEvent and sets IsDirty, so the flag must be cleared afterwards as the next line
            // does.
            this._ultraCheckAutoZero.Checked = data.AutoZero;
            this.IsDirty = false;
        }
		/// <summary>
		/// Always returns a new instance that holds the current checkbox state.
		/// </summary>
		public void GetData(out AdvancedData data)
		{
            data = new AdvancedData();
            data.AutoZero = this._ultraCheckAutoZero.Checked;
        }
		public bool ValidateData()
		{
			bool ret = true;

			return ret;
		}

        /// <summary>
        /// Only stores the flag; the effect appears when the user next tries to toggle the
        /// checkbox.
        /// </summary>
        internal void SetReadOnlyMode(bool readOnly)
        {
            this._isReadOnly = readOnly;
        }
		#endregion

		#region イベントハンドラ
		#endregion

		#region プロテクテッド メソッド

		#endregion

		#region プライベート メソッド

        private void FireDirtyEvent()
        {
            this.IsDirty = true;
            // With no subscribers, only IsDirty is set.
            if (this.DirtyEvent != null)
            {
                // DirtyEventを通して、上位のフォームに通知する
                this.DirtyEvent();
            }
        }

        void Check_CheckedChanged(object sender, EventArgs e)
        {
            this.FireDirtyEvent();
        }

        private void Check_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraCheckEditor editor = sender as Infragistics.Win.UltraWinEditors.UltraCheckEditor;

            if (editor != null && this._isReadOnly)
            {
                // Replacing the requested state with the current one keeps the box unchanged; a
                // sender that is not a check editor is left alone.
                e.NewCheckState = editor.CheckState;
            }
        }
        /// <summary>
        /// Wraps the parent control in the event arguments and does nothing when no handler is
        /// attached.
        /// </summary>
        private void FireAddErrorEvent(object sender, Control parent)
        {
            if (this.AddErrorEvent != null)
            {
                this.AddErrorEvent(sender, new AddErrorInformationEventArgs(parent));
            }
        }

		#endregion
	}
}
