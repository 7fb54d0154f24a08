using System;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonUI;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
	/// <summary>
	/// Class name: AutoPurgeSettingsUI
	/// Description: クリーニングオプションのユーザインタフェイスクラス
	/// </summary>
	public class AutoPurgeSettingsUI : ExpandableControlUIBase
	{
		#region メンバ
		/// <summary>
		/// フォームエラー管理用エラーベースインデックス
		/// </summary>
		private static readonly int FORM_ERROR_BASE_INDEX = 700;
		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public AutoPurgeSettingsUI()
			: base(FORM_ERROR_BASE_INDEX)
		{
			InitializeComponent();
        }

		#endregion

        #region UPDATE_GUI

        /// <summary>
        /// データをフォームに反映する
        /// </summary>
        internal void UpdateUI(AutoPurgeData data)
        {
            _ultraCheckExecute.Checked = data.PurgeSampler;
            this.IsDirty = false;
        }

        #endregion

        #region GET_DATA

        /// <summary>
        /// データを設定する
        /// </summary>
        /// <param name="data">クリーニングオプション設定</param>
        internal void GetData(out AutoPurgeData data)
        {
            data = new AutoPurgeData();
            data.PurgeSampler = _ultraCheckExecute.Checked;
        }
        #endregion

        #region VALIDATE

        /// <summary>
        /// データのバリデーションを行う
        /// </summary>
        /// <returns>バリデーション結果</returns>
        internal bool ValidateData()
        {
            return true;
        }

        #endregion

        #region EVENT_HANDLER

        private void _ultraCheckExecute_ValidateCheckState(object sender, ValidateCheckStateEventArgs e)
        {
            this.Check_ValidateCheckState(sender, e);
        }

        private void _ultraCheckExecute_CheckedChanged(object sender, EventArgs e)
        {
            this.Check_CheckedChanged(sender, e);
        }

        #endregion

        #region デザイナ

        /// <summary>必要なデザイナ変数</summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckExecute;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoPurgeSettingsUI));
            this._ultraCheckExecute = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckExecute)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraCheckExecute
            // 
            resources.ApplyResources(this._ultraCheckExecute, "_ultraCheckExecute");
            this._ultraCheckExecute.Name = "_ultraCheckExecute";
            this._ultraCheckExecute.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckExecute_ValidateCheckState);
            this._ultraCheckExecute.CheckedChanged += new System.EventHandler(this._ultraCheckExecute_CheckedChanged);
            // 
            // AutoPurgeSettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._ultraCheckExecute);
            this.MinimumSize = new System.Drawing.Size(219, 40);
            this.Name = "AutoPurgeSettingsUI";
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckExecute)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region クラス


        /// <summary>
        /// Class name: AutoPurgeData
        /// Description: クリーニングオプションデータ
        /// </summary>
        public class AutoPurgeData
        {

            #region インタフェイス

            /// <summary>オートパージ有効/無効</summary>
            public bool PurgeSampler { get; set; }
            #endregion

        }
        #endregion
    }
}
