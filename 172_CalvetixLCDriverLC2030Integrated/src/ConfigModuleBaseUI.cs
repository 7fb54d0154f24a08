/*
 * Base user control for module configuration screens that adds a system-check button on top of
 * ConfigBaseUI. A click asks the derived class for a ConfigUISystemCheckData, copies its parameter
 * list, title, help ID, read-only flag and model into a new SystemCheckFrameUI, and shows that
 * dialog modally. Only when the dialog closes with OK are its edited parameters passed back
 * through UpdateSystemCheckSettingsParameter, so a derived class needs to override both virtual
 * methods for the button to do useful work. On load the button is moved to the bottom-right
 * corner, ButtonMargin pixels in from both edges.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.IntegratedBaseUI
{
    /// <summary>
    /// モジュールのコンフィグの為のベースUC
    /// </summary>
    public partial class ConfigModuleBaseUI : ConfigBaseUI
    {
        /// <summary>
        /// システムチェックボタンの余白
        /// </summary>
        private const int ButtonMargin = 4;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfigModuleBaseUI()
            : base()
        {
            // Creates the system-check button and hooks its Click and this control's Load
            // handlers, so the button exists before Load positions it.
            InitializeComponent();
        }

        /// <summary>
        /// システムチェックパラメータデータを取得する。
        /// 派生クラスでオーバーライドして使用する
        /// </summary>
        /// <returns></returns>
        protected virtual ConfigUISystemCheckData GetSystemCheckSettingsParameter()
        {
            // The default object keeps its property defaults: a null parameter list, null title
            // and help ID, IsReadOnly false and the model enum's default value.
            return new ConfigUISystemCheckData();
        }

        /// <summary>
        /// システムチェックパラメータデータを更新する
        /// 派生クラスでオーバーライドして使用する
        /// </summary>
        protected virtual void UpdateSystemCheckSettingsParameter(List<IConfigUISystemCheckParameter> updateData)
        {
            // The default ignores the data, so without an override any changes confirmed in the
            // dialog are dropped.
            return;
        }

        #region イベントプロシージャ

        #region [_ultraButtonSystemCheck]Click

        /// <summary>
        /// Builds and shows the dialog, then writes back only on OK; Cancel or closing the dialog
        /// any other way leaves the settings untouched.
        /// </summary>
        private void _ultraButtonSystemCheck_Click(object sender, EventArgs e)
        {
            // Fetched fresh on every click, so an override can build the data from the current
            // state of the screen.
            ConfigUISystemCheckData systemCheckData = GetSystemCheckSettingsParameter();

            // A new dialog instance is built per click, so nothing carries over from an earlier
            // opening.
            SystemCheckFrameUI systemCheckFrameUi = new SystemCheckFrameUI();

            //バインディングデータをUIに渡す
            systemCheckFrameUi.AddParameterInformation(systemCheckData.ConfigUISystemCheckParameter);

            //キャプション
            systemCheckFrameUi.Title = systemCheckData.Title;
            //ヘルプID
            systemCheckFrameUi.HelpID = systemCheckData.HelpID;
            //リードオンリーモードを設定
            systemCheckFrameUi.IsReadonly = systemCheckData.IsReadOnly;
            //モデル情報
            systemCheckFrameUi.Model = systemCheckData.Model;

            //フォント設定
            AppStyleProcedure.SetStyle(systemCheckFrameUi);

            //フォーム表示
            if (systemCheckFrameUi.ShowDialog() == DialogResult.OK)
            {
                //システムチェック設定更新用データを受け取り
                List<IConfigUISystemCheckParameter> updateData = systemCheckFrameUi.GetUpdateData();
                
                //モジュールのタイプによって、受け取ったデータで更新
                UpdateSystemCheckSettingsParameter(updateData);
            }
        }

        #endregion

        #region [ConfigModuleBaseUI]Load
        
        /// <summary>
        /// Places the button once, at load time, using this control's size at that moment.
        /// </summary>
        private void ConfigModuleBaseUI_Load(object sender, EventArgs e)
        {
            // Example: a control 200 high with a 24-high button gives Top = 200 - 4 - 24 = 172,
            // leaving a 4-pixel gap at the bottom.
            this._ultraButtonSystemCheck.Top =
                this.Height - ButtonMargin - this._ultraButtonSystemCheck.Height;
            // Same rule horizontally: a 300-wide control and an 80-wide button give Left = 300 - 4
            // - 80 = 216.
            this._ultraButtonSystemCheck.Left =
                this.Width - ButtonMargin - this._ultraButtonSystemCheck.Width;
        }
        
        #endregion
        #endregion

        #region システムチェック設定用データクラス
        /// <summary>
        /// システムチェック設定画面表示に必要なデータ
        /// </summary>
        public class ConfigUISystemCheckData
        {
            /// <summary>
            /// システムチェックパラメータ
            /// </summary>
            public List<IConfigUISystemCheckParameter> ConfigUISystemCheckParameter { get; set; }
            /// <summary>
            /// キャプション
            /// </summary>
            public string Title { get; set; }
            /// <summary>
            /// ヘルプID
            /// </summary>
            public string HelpID { get; set; }
            /// <summary>
            /// リードオンリーモードを設定
            /// </summary>
            public bool IsReadOnly { get; set; }
            /// <summary>
            /// モデル情報
            /// </summary>
            public EnumIntegratedLCModel Model { get; set; }
        }
        #endregion

        #region Designer Code

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs whether or not disposing is true, so ConfigBaseUI's own clean-up
            // still happens.
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigModuleBaseUI));
            this._ultraButtonSystemCheck = new Infragistics.Win.Misc.UltraButton();
            this.SuspendLayout();
            // 
            // _ultraButtonSystemCheck
            //
            resources.ApplyResources(this._ultraButtonSystemCheck, "_ultraButtonSystemCheck");
            this._ultraButtonSystemCheck.Name = "_ultraButtonSystemCheck";
            this._ultraButtonSystemCheck.Click += new System.EventHandler(this._ultraButtonSystemCheck_Click);
            // 
            // ConfigModuleBaseUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraButtonSystemCheck);
            this.Name = "ConfigModuleBaseUI";
            this.Load += new System.EventHandler(this.ConfigModuleBaseUI_Load);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Protected so derived module screens can reach the button, for example to hide or move
        /// it.
        /// </summary>
        protected Infragistics.Win.Misc.UltraButton _ultraButtonSystemCheck;

        #endregion
    }
}
