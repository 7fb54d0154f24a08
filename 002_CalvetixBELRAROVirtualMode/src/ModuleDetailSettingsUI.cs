/*
 * A fixed dialog that edits per-module detail settings. UpdateUI adds one DetailSettingUI row to
 * the table panel for each DetailDataBase that applies to the given module type. OK checks the
 * rows in panel order and writes each valid row back through GetData. It stops at the first
 * invalid row, so rows before it have already written their data. Cancel closes without writing
 * anything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.BELRARO.CBM20A.CommonUI;

namespace Calvetix.BELRARO.VirtualMode
{
    public class ModuleDetailSettingsUI : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button _buttonOK;
        private System.Windows.Forms.Button _buttonCancel;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;

        public ModuleDetailSettingsUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null PossibleModuleTypes means the setting applies to every module type. For example,
        /// with moduleType 2, a setting limited to {2, 5} gets a row and one limited to {3} is
        /// skipped. Rows are appended and never cleared, so a second call adds duplicate rows.
        /// </summary>
        public void UpdateUI(List<DetailDataBase> dataList, int moduleType)
        {
            foreach (DetailDataBase detailData in dataList)
            {
                // 対象モジュールの設定データなら追加
                if (detailData.PossibleModuleTypes == null || detailData.PossibleModuleTypes.Contains(moduleType))
                {
                    DetailSettingUI ct = DetailSettingUI.Create(detailData);
                    this._tableLayoutPanel.Controls.Add(ct);
                }
            }
        }

        #region イベント

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // 入力データが正しいかチェックする
            foreach (var c in this._tableLayoutPanel.Controls)
            {
                // Panel children that are not DetailSettingUI are skipped.
                DetailSettingUI control = c as DetailSettingUI;

                if (control != null)
                {
                    if (!control.ValidateData())
                    {
                        // 不正な値が入力されていたらメッセージボックスを表示
                        MessageBox.Show(Properties.Resources.ErrorMessage_InvalidValue);
                        // Returning here keeps the dialog open and leaves DialogResult unset.
                        return;
                    }

                    // データ書き込み
                    control.GetData();
                }
            }

            // Setting DialogResult before Close tells ShowDialog callers that the data was
            // written.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // The designer also makes this the form's CancelButton, so pressing Esc ends the
            // dialog here too.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        #endregion

        #region イベント

        #region Helpボタン押下

        /// <summary>
        /// Helpボタン押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>
        private void ModuleDetailSettingsUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // ヘルプ表示
            UIHelpProcedure.ShowHelp(this, UIHelpProcedure.EnumHelpID.RC_Config_General_AutoConfiguration_Offline); // 仮想モジュール詳細設定画面
        }

        #endregion

        #endregion

        /// <summary>
        /// オブジェクト終了、リソース開放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // マネージリソース解放
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // 継承元の関数を必ず呼び出す
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// This creates _tableLayoutPanel, so it must run, as the constructor does, before UpdateUI
        /// adds any rows.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModuleDetailSettingsUI));
            this._buttonOK = new System.Windows.Forms.Button();
            this._buttonCancel = new System.Windows.Forms.Button();
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // _buttonOK
            // 
            resources.ApplyResources(this._buttonOK, "_buttonOK");
            this._buttonOK.Name = "_buttonOK";
            this._buttonOK.UseVisualStyleBackColor = true;
            this._buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // _buttonCancel
            // 
            resources.ApplyResources(this._buttonCancel, "_buttonCancel");
            this._buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.UseVisualStyleBackColor = true;
            this._buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // _tableLayoutPanel
            // 
            resources.ApplyResources(this._tableLayoutPanel, "_tableLayoutPanel");
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            // 
            // ModuleDetailSettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._buttonCancel;
            this.Controls.Add(this._tableLayoutPanel);
            this.Controls.Add(this._buttonCancel);
            this.Controls.Add(this._buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModuleDetailSettingsUI";
            this.ShowIcon = false;
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ModuleDetailSettingsUI_HelpRequested);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
