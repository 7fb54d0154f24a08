/*
 * A modal dialog that shows one DetailSettingUI for each detail item that applies to a module type
 * and, on OK, validates and collects their values. UpdateUI fills the table before the dialog is
 * shown. OK walks the table in order, and Cancel, through its button or the form's cancel key,
 * closes with DialogResult.Cancel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.LCBaseUI;

namespace Calvetix.LCDriver.VirtualMode {
    /// <summary>
    /// ModuleDetailSettingsUIクラス
    /// </summary>
    public partial class ModuleDetailSettingsUI : Form {
        #region Constructors
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ModuleDetailSettingsUI() {
            InitializeComponent();
        }
        #endregion
        #region public
        /// <summary>
        /// UIのアップデート
        /// </summary>
        /// <param name="dataList">詳細情報を格納したDetailDataBaseリスト</param>
        /// <param name="moduleType">モジュールのタイプID</param>
        public void UpdateUI(List<DetailDataBase> dataList, int moduleType) {
            DetailSettingUI detailSettingUI = null;
            
            // An item is shown when it has no model restriction or lists moduleType. With type 2,
            // items limited to {1,2} and unrestricted items appear, while one limited to {3} is
            // skipped. Controls are appended without clearing the table, so each call adds more.
            foreach (DetailDataBase detailData in dataList) {
                if (detailData.PossibleModelIDs == null || detailData.PossibleModelIDs.Contains(moduleType)) {
                    detailSettingUI = DetailSettingUI.Create(detailData);
                    this._tableLayoutPanel.Controls.Add(detailSettingUI);
                }
            }
        }
        #endregion

        #region private
        private void buttonOK_Click(object sender, EventArgs e) {
            foreach (object ctrl in this._tableLayoutPanel.Controls) {
                DetailSettingUI detailSettingUI = ctrl as DetailSettingUI;
                if (detailSettingUI != null) {
                    // Validation and GetData alternate item by item. If the third item fails, the
                    // first two have already had GetData called, and the dialog stays open after
                    // the message.
                    if(!detailSettingUI.ValidateData()){
                        MessageBox.Show(Calvetix.LCDriver.VirtualMode.Properties.Resources.ErrorMessage_InvalidValue);
                        return;
                    }
                    detailSettingUI.GetData();
                }
            }
            // OK is set only after every DetailSettingUI in the table has passed validation.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e) {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// HelpRequested
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>
        private void ModuleDetailSettingsUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // F1 and other help requests open the offline auto-configuration help topic.
            UIHelpProcedure.ShowHelp(this, UIHelpProcedure.EnumHelpID.UC_Config_General_AutoConfiguration_Offline);
        }
        private void ModuleDetailSettingsUI_Load(object sender, EventArgs e) {
            // In the designer, styling is skipped so that only the layout is shown.
            if (DesignMode) {
                return;
            }
            //スタイルの設定(LCSS)
            AppStyleProcedure.SetStyle(this);
        }
        #endregion
    }
}
