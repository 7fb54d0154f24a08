/*
 * User control for the data-acquisition end condition: a checkbox turning acquisition on, a
 * two-item option set choosing the end mode, and a numeric end-time field. The checkbox, option
 * set and end-time field are bound through _bindingSource to DataAcquisition,
 * UseAcquisitionStopTime and AcquisitionStopTime of the BindingDataAcquisitionData given via
 * BindingData. UpdateUI is the single routine that derives the enabled and read-only state of the
 * controls from the checkbox, the selected option index and the read-only flag. It runs from the
 * property setters and from the CheckedChanged and ValueChanged handlers, so every path that
 * changes one of those inputs refreshes the screen. In read-only mode the checkbox is additionally
 * kept from toggling by cancelling the new state in ValidateCheckState.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.LCBaseUI;

namespace Calvetix.LCDriver.LC2030.IntegratedBaseUI
{
    /// <summary>
    /// データ収集終了条件設定UCクラス
    /// </summary>
    public partial class DataAcquisitionSettingUI : UserControl
    {
        #region Fields

        /// <summary>
        /// データ収集終了条件設定データ
        /// </summary>
        private BindingDataAcquisitionData _data;

        /// <summary>
        /// リードオンリーフラグ
        /// </summary>
        private bool _isReadOnly = false;

        /// <summary>
        /// データ収集のチェックボタンの状態に連動させない構成のフラグ
        /// </summary>
        private bool _dataAcquisitionCheckBoxEnabled = true;

        /// <summary>
        /// データ収集終了条件設定のかたまりの可視・不可視設定フラグ
        /// </summary>
        private bool _dataAcquisitionModeVisible = true;

        /// <summary>
        /// データ収集終了時間（単独）ラベルの可視・不可視設定フラグ
        /// </summary>
        private bool _endTimeVisible = true;

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        private string _errorText = "";
        #endregion

        #region Property

        /// <summary>
        /// データ収集終了条件設定データを設定（set only）
        /// </summary>
        public BindingDataAcquisitionData BindingData
        {
            set
            {
                // A null value is ignored, so any data already bound stays bound; in the designer
                // the type-only data source set in InitializeComponent is kept.
                if (this.DesignMode || value == null)
                {
                    return;
                }

                this._data = value;
                // Replacing the data source rebinds all three bound controls to this object, so
                // their displayed values come from it from now on.
                _bindingSource.DataSource = _data;
            }
        }

        /// <summary>
        /// リードオンリーフラグを設定
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return this._isReadOnly;
            }
            set
            {
                this._isReadOnly = value;
                // Applies the new flag immediately; for example, switching to read-only while
                // option index 1 is selected disables the option set and makes the end-time field
                // read-only.
                UpdateUI();
            }
        }

        /// <summary>
        /// データ収集のチェックボタンの状態に連動させない構成か
        /// </summary>
        public bool DataAcquisitionCheckBoxEnabled
        {
            set
            {
                // When false, the checkbox is hidden, the label is shown in its place, and the
                // checkbox is forced on so the end-condition controls stay usable; with the
                // OnPropertyChanged binding the forced value can also reach the bound
                // DataAcquisition property.
                this._dataAcquisitionCheckBoxEnabled = value;

                // データ収集チェックボタンの有効無効により、UIを更新する
                this._ultraCheckDataAcquisition.Visible = this._dataAcquisitionCheckBoxEnabled;
                this._ultraLabelDataAcquisition.Visible = !this._dataAcquisitionCheckBoxEnabled;
                if (this._dataAcquisitionCheckBoxEnabled == false)   
                {
                    this._ultraCheckDataAcquisition.Checked = true;
                }
                UpdateUI();
            }
        }

        /// <summary>
        /// データ収集のチェックボタンの状態を設定
        /// </summary>
        [Bindable(true)]
        public bool IsDataAcquisition
        {
            get
            {
                return this._ultraCheckDataAcquisition.Checked;
            }
            set
            {
                // Setting Checked also raises CheckedChanged, which calls UpdateUI as well, so
                // UpdateUI can run twice here; it only recomputes states, so the repeat does no
                // harm.
                this._ultraCheckDataAcquisition.Checked = value;
                UpdateUI();
            }
        }

        /// <summary>
        /// データ収集終了条件設定
        /// </summary>
        [Bindable(true)]
        public int DataAcquisitionMode
        {
            get
            {
                // UpdateUI treats index 0 as the fixed-time case and any other index as the
                // editable case.
                return this._ultraOptionDataAcquisitionTime.CheckedIndex;
            }
            set
            {
                this._ultraOptionDataAcquisitionTime.CheckedIndex = value;
                UpdateUI();
            }
        }

        /// <summary>
        /// データ取込終了時刻テキストボックスの文字列状態を設定
        /// </summary>
        [Bindable(true)]
        public string StopTimeText
        {
            get
            {
                return this._ultraNumericEndTime.Text;
            }
            set
            {
                // No UpdateUI call, since the text does not affect any enabled or read-only state.
                this._ultraNumericEndTime.Text = value;
            }
        }

        /// <summary>
        /// 分析終了条件（選択可能）の可視・不可視設定フラグ
        /// </summary>
        [Bindable(true)]
        public bool DataAcquisitionModeVisible
        {
            get
            {
                return this._dataAcquisitionModeVisible;
            }
            set
            {
                this._dataAcquisitionModeVisible = value;
                // This flag and EndTimeVisible both drive the same panel, so whichever is set last
                // decides whether the panel shows.
                this._ultraPanel.Visible = this._dataAcquisitionModeVisible;
            }
        }

        /// <summary>
        /// データ収集終了時間（単独）ラベルの可視・不可視設定フラグ
        /// </summary>
        public bool EndTimeVisible
        {
            set
            {
                this._endTimeVisible = value;
                // Example: setting DataAcquisitionModeVisible to true and then EndTimeVisible to
                // false leaves the panel hidden.
                this._ultraPanel.Visible = this._endTimeVisible;
            }
        }

        /// <summary>
        /// エラー状態
        /// </summary>
        public string ErrorText
        {
            get
            {
                return this._errorText;
            }
            set
            {
                if (_errorText != value)
                {
                    _errorText = value;
                }
                // SetError runs even when the text is unchanged, so the error icon is always
                // reapplied to the end-time field; an empty string clears it.
                _errorProvider.SetError(this._ultraNumericEndTime, _errorText);
            }
        }
        #endregion

        #region Construction

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataAcquisitionSettingUI()
        {
            this.InitializeComponent();

            // These defaults apply before any BindingData arrives: with the checkbox off, UpdateUI
            // disables both the option set and the end-time field, and the field starts blank.
            this.IsDataAcquisition = false;
            this.DataAcquisitionMode = 0;
            this.StopTimeText = "";
        }
        #endregion

        #region Private Method

        /// <summary>
        /// データ収集終了条件設定データをチェックし、UIを更新
        /// </summary>
        private void UpdateUI()
        {
            // Keeps the rule that the checkbox is on whenever it is hidden, even if binding or a
            // caller has just set it off.
            if (!this._dataAcquisitionCheckBoxEnabled)
            {
                //データ収集チェックボタンは、非アクティブなので、常にチェックONで設定する
                this._ultraCheckDataAcquisition.Checked = true;
            }

            // Unchecked disables both controls whatever the read-only flag. Checked: the option
            // set follows the read-only flag; at index 0 the end-time field is enabled but always
            // read-only, at any other index it is editable unless read-only. Example: checked,
            // index 1, not read-only gives an enabled option set and an editable end time.
            if (!this._ultraCheckDataAcquisition.Checked)
            {
                //非アクティブ
                this._ultraOptionDataAcquisitionTime.Enabled = false;
                this._ultraNumericEndTime.Enabled = false;
            }
            else
            {
                //アクティブ
                this._ultraOptionDataAcquisitionTime.Enabled = !this._isReadOnly;

                //指定された状態によって、UIのアクティブを制御
                if (this._ultraOptionDataAcquisitionTime.CheckedIndex == 0)
                {
                    //アクティブ
                    this._ultraNumericEndTime.Enabled = true;
                    //リードオンリーにする
                    this._ultraNumericEndTime.ReadOnly = true;
                }
                else
                {
                    //アクティブ
                    this._ultraNumericEndTime.Enabled = true;
                    //リードオンリーにする
                    this._ultraNumericEndTime.ReadOnly = this._isReadOnly;
                }
            }
        }
        #endregion

        #region ControlEvent Procedure

        /// <summary>
        /// CheckIDのチェック動作を制限する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraCheck_ValidateCheckState(object sender, ValidateCheckStateEventArgs e)
        {
            // Only UltraCheckEditor senders are handled; anything else is ignored.
            UltraCheckEditor objCheck = sender as UltraCheckEditor;

            if (objCheck == null)
            {
                return;
            }
            
            // Writing back the current state as the new state cancels the user's toggle while
            // read-only.
            if (_isReadOnly)
            {
                //読み取り専用の場合、操作不可
                e.NewCheckState = objCheck.CheckState;
            }
        }

        /// <summary>
        /// CheckedChangedイベントで動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckedChanged(object sender, EventArgs e)
        {
            // Shared by the checkbox's CheckedChanged and the option set's ValueChanged, so either
            // change refreshes the control states.
            this.UpdateUI();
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
            // components owns the binding source and error provider created in
            // InitializeComponent, so disposing it releases both.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataAcquisitionSettingUI));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this._ultraLabelTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericEndTime = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._ultraOptionDataAcquisitionTime = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._ultraLabelEndTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraCheckDataAcquisition = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraPanel = new Infragistics.Win.Misc.UltraPanel();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraLabelDataAcquisition = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionDataAcquisitionTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckDataAcquisition)).BeginInit();
            this._ultraPanel.ClientArea.SuspendLayout();
            this._ultraPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelTimeUnit 
            //
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            this._ultraLabelTimeUnit.Appearance = appearance1;
            resources.ApplyResources(this._ultraLabelTimeUnit, "_ultraLabelTimeUnit");
            this._ultraLabelTimeUnit.Name = "_ultraLabelTimeUnit";
            // 
            // _ultraNumericEndTime
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraNumericEndTime.Appearance = appearance2;
            this._ultraNumericEndTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "AcquisitionStopTime", true));
            this._ultraNumericEndTime.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericEndTime, "_ultraNumericEndTime");
            this._ultraNumericEndTime.MaskInput = "nnnn.nn";
            this._ultraNumericEndTime.MaxLength = 15;
            this._ultraNumericEndTime.MaxValue = null;
            this._ultraNumericEndTime.MinValue = null;
            this._ultraNumericEndTime.Name = "_ultraNumericEndTime";
            this._ultraNumericEndTime.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericEndTime.PromptChar = ' ';
            this._ultraNumericEndTime.ReadOnly = true;
            this._ultraNumericEndTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(Calvetix.LCDriver.LC2030.IntegratedBaseData.BindingDataAcquisitionData);
            // 
            // _ultraOptionDataAcquisitionTime 
            //
            appearance3.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraOptionDataAcquisitionTime.Appearance = appearance3;
            this._ultraOptionDataAcquisitionTime.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraOptionDataAcquisitionTime.CheckedIndex = 0;
            this._ultraOptionDataAcquisitionTime.DataBindings.Add(new System.Windows.Forms.Binding("Value", this._bindingSource, "UseAcquisitionStopTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraOptionDataAcquisitionTime.ItemOrigin = new System.Drawing.Point(3, 0);
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = 0;
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = 1;
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            this._ultraOptionDataAcquisitionTime.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this._ultraOptionDataAcquisitionTime.ItemSpacingVertical = 6;
            resources.ApplyResources(this._ultraOptionDataAcquisitionTime, "_ultraOptionDataAcquisitionTime");
            this._ultraOptionDataAcquisitionTime.Name = "_ultraOptionDataAcquisitionTime";
            this._ultraOptionDataAcquisitionTime.TextIndentation = 5;
            this._ultraOptionDataAcquisitionTime.ValueChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // _ultraLabelEndTime 
            //
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            this._ultraLabelEndTime.Appearance = appearance4;
            resources.ApplyResources(this._ultraLabelEndTime, "_ultraLabelEndTime");
            this._ultraLabelEndTime.Name = "_ultraLabelEndTime";
            // 
            // _ultraCheckDataAcquisition 
            //
            this._ultraCheckDataAcquisition.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bindingSource, "DataAcquisition", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraCheckDataAcquisition, "_ultraCheckDataAcquisition");
            this._ultraCheckDataAcquisition.Name = "_ultraCheckDataAcquisition";
            this._ultraCheckDataAcquisition.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this.ultraCheck_ValidateCheckState);
            this._ultraCheckDataAcquisition.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // _ultraPanel
            // 
            this._ultraPanel.ClientArea.Controls.Add(this._ultraLabelTimeUnit);
            this._ultraPanel.ClientArea.Controls.Add(this._ultraLabelEndTime);
            this._ultraPanel.ClientArea.Controls.Add(this._ultraNumericEndTime);
            this._ultraPanel.ClientArea.Controls.Add(this._ultraOptionDataAcquisitionTime);
            resources.ApplyResources(this._ultraPanel, "_ultraPanel");
            this._ultraPanel.Name = "_ultraPanel";
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            this._errorProvider.DataSource = this._bindingSource;
            // 
            // _ultraLabelDataAcquisition 
            //
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraLabelDataAcquisition.Appearance = appearance5;
            resources.ApplyResources(this._ultraLabelDataAcquisition, "_ultraLabelDataAcquisition");
            this._ultraLabelDataAcquisition.Name = "_ultraLabelDataAcquisition";
            // 
            // DataAcquisitionSettingUI
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._ultraPanel);
            this.Controls.Add(this._ultraCheckDataAcquisition);
            this.Controls.Add(this._ultraLabelDataAcquisition);
            this.Name = "DataAcquisitionSettingUI";
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionDataAcquisitionTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckDataAcquisition)).EndInit();
            this._ultraPanel.ClientArea.ResumeLayout(false);
            this._ultraPanel.ClientArea.PerformLayout();
            this._ultraPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel _ultraLabelTimeUnit;
        /// <summary>
        /// End-time editor with the nnnn.nn mask, bound to AcquisitionStopTime; ErrorText also
        /// anchors its error icon here.
        /// </summary>
        private CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericEndTime;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet _ultraOptionDataAcquisitionTime;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelEndTime;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckDataAcquisition;
        /// <summary>
        /// Holds the option set, end-time field and both labels so they can be hidden together.
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel _ultraPanel;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        /// <summary>
        /// The single binding point shared by the three bound controls and the error provider.
        /// </summary>
        private System.Windows.Forms.BindingSource _bindingSource;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelDataAcquisition;
        #endregion
    }
}
