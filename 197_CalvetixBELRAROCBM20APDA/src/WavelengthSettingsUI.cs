/*
 * Edits the two-dimensional wavelength settings of a method procedure through eight
 * ChannelSettingsUI children, one per channel. UpdateUI remembers the procedure, pads its
 * WavelengthSetting2DList to MethodData.Max2DChannel records and hands record i to child i.
 * GetData pads the procedure's list the same way and lets each child write its values into the
 * matching record, and ValidateData asks every child to check itself. Dirty and error events from
 * the children are raised again by this control, with this control's TabIndex combined into the
 * error sender ID. The child list fixes the index-to-channel mapping that all three passes use.
 */
using Calvetix.BELRARO.CBM20A.CommonUI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win.Misc;
using System.Drawing;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    /// <summary>
    /// 波長設定UI
    /// </summary>
    public class WavelengthSettingsUI : MethodUIChildControlBaseUI
    {
        /// <summary>
        /// Procedure last given to UpdateUI. It is null until then, and it is passed on to each
        /// child together with that child's record.
        /// </summary>
        private MethodUIProcedure _procedureRef = null;
        /// <summary>
        /// Children in channel order: index 0 is channel 1 and index 7 is channel 8. Every pass
        /// looks up a channel here by its index.
        /// </summary>
        private List<ChannelSettingsUI> _channelSettingUIList = new List<ChannelSettingsUI>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WavelengthSettingsUI()
        {
            InitializeComponent();

            // Must follow InitializeComponent, which creates these controls. Added before that
            // call, the list would hold eight nulls.
            _channelSettingUIList.Add(_channelSettingsUI1);
            _channelSettingUIList.Add(_channelSettingsUI2);
            _channelSettingUIList.Add(_channelSettingsUI3);
            _channelSettingUIList.Add(_channelSettingsUI4);
            _channelSettingUIList.Add(_channelSettingsUI5);
            _channelSettingUIList.Add(_channelSettingsUI6);
            _channelSettingUIList.Add(_channelSettingsUI7);
            _channelSettingUIList.Add(_channelSettingsUI8);
        }

        #region publicメソッド
        /// <summary>
        /// UI更新
        /// </summary>
        /// <param name="procedure"></param>
        internal void UpdateUI(MethodUIProcedure procedure)
        {
            _procedureRef = procedure;

            // When the list is non-null it is the procedure's own list, so records added below are
            // stored on the procedure. A null list is replaced only by a local one.
            List<MethodWavelengthSetting2D> list = procedure.WavelengthSetting2DList;
            if (null == list)
            {
                list = new List<MethodWavelengthSetting2D>();
            }

            // 波長設定が足りない場合は、ここで生成する
            if (list.Count < MethodData.Max2DChannel)
            {
                // Appends one record per missing index. For example, with 5 records and a limit of
                // 8, indexes 5, 6 and 7 are added.
                for (int i = list.Count; i < MethodData.Max2DChannel; i++)
                {
                    MethodWavelengthSetting2D newWavelengthRecord = new MethodWavelengthSetting2D();

                    newWavelengthRecord.ChannelNumber = i;

                    list.Add(newWavelengthRecord);
                }
            }

            for (int i = 0; i < MethodData.Max2DChannel; i++)
            {
                UpdateCnannelUI(i, list);
            }
        }

        /// <summary>
        /// Chごとのデータ更新
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="list"></param>
        private void UpdateCnannelUI(int channel, List<MethodWavelengthSetting2D> list)
        {
            // An index beyond the eight children is skipped without error, and so is an index the
            // list does not reach.
            if (_channelSettingUIList.Count <= channel)
            {
                return;
            }

            if (list.Count <= channel)
            {
                return;
            }

            ChannelSettingsUI ui = _channelSettingUIList[channel];

            // The child receives both the procedure and its own record.
            ui.UpdateUI(_procedureRef, list[channel]);
        }

        /// <summary>
        /// モード設定
        /// </summary>
        /// <param name="isReadOnly">true=ReadOnly有効</param>
        public override void SetReadOnlyMode(bool isReadOnly)
        {
            // Base state is set first, and then every child gets the same mode.
            base.SetReadOnlyMode(isReadOnly);

            foreach (ChannelSettingsUI child in _channelSettingUIList)
            {
                child.SetReadOnlyMode(isReadOnly);
            }
        }

        /// <summary>
        /// UI内容を取得
        /// </summary>
        /// <param name="_procedure"></param>
        internal void GetData(ref MethodUIProcedure _procedure)
        {
            // 波長設定が足りない場合は、ここで生成する
            if (_procedure.WavelengthSetting2DList.Count < MethodData.Max2DChannel)
            {
                // There is no null check here, so the procedure's list must already exist. Padding
                // keeps list[i] below in range for every i under Max2DChannel.
                for (int i = _procedure.WavelengthSetting2DList.Count; i < MethodData.Max2DChannel; i++)
                {
                    MethodWavelengthSetting2D newWavelengthRecord = new MethodWavelengthSetting2D();

                    newWavelengthRecord.ChannelNumber = i;

                    _procedure.WavelengthSetting2DList.Add(newWavelengthRecord);
                }
            }

            List<MethodWavelengthSetting2D> list = _procedure.WavelengthSetting2DList;
            for (int i = 0; i < MethodData.Max2DChannel; i++)
            {
                MethodWavelengthSetting2D data = list[i];
                // Each padded record is handed to its channel's child to be filled in.
                GetCnannelData(i, ref data);
            }
        }

        /// <summary>
        /// Chごとのデータ取得
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="data"></param>
        private void GetCnannelData(int channel, ref MethodWavelengthSetting2D data)
        {
            // Without a child for this index, the record is left unchanged, including its channel
            // number.
            if (_channelSettingUIList.Count <= channel)
            {
                return;
            }

            // Stores the 1-based channel number: index 0 gets 1 and index 7 gets 8. The number is
            // written only when it differs.
            if (data.ChannelNumber != channel + 1)
            {
                data.ChannelNumber = channel + 1;
            }

            ChannelSettingsUI ui = _channelSettingUIList[channel];

            // ui.GetData takes the base type by ref, so the record goes through a local of the
            // base type.
            MethodWavelengthSettingBase baseData = data;

            ui.GetData(ref baseData);
        }

        /// <summary>
        /// パラメータ エラーチェック
        /// </summary>
        internal bool ValidateData()
        {
            // Starts as valid, and any failing channel clears it.
            bool retValue = true;

            // エラーがあったら、false
            for (int i = 0; i < MethodData.Max2DChannel; i++)
            {
                // The loop does not stop at the first failure, so every child's ValidateData still
                // runs.
                if (false == ValidateCnannelData(i))
                    retValue = false;
            }

            return retValue;
        }

        /// <summary>
        /// Chごとのエラーチェック
        /// </summary>
        /// <param name="channel"></param>
        /// <returns></returns>
        private bool ValidateCnannelData(int channel)
        {
            // A channel with no child counts as valid.
            if (_channelSettingUIList.Count <= channel)
            {
                return true;
            }

            ChannelSettingsUI ui = _channelSettingUIList[channel];

            return ui.ValidateData();
        }

        /// <summary>
        /// MethodUIChildControlBaseUIで定義されているEvent
        /// </summary>
        private void channelSettingsUI_DirtyEvent()
        {
            // A change in any child is raised again as a change of this control.
            FireDirtyEvent();
        }

        /// <summary>
        /// MethodUIChildControlBaseUIで定義されているEvent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void channelSettingsUI_AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            // Combines this control's TabIndex into e.SenderID with +=. It then passes the same
            // sender and args object upward.
            e.SenderID += this.TabIndex;

            FireAddErrorEvent(sender, e);
        }
        #endregion

        #region Designerで作成されたコード
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.Misc.UltraLabel _ultraLabelChannel;
        private ChannelSettingsUI _channelSettingsUI8;
        private ChannelSettingsUI _channelSettingsUI7;
        private ChannelSettingsUI _channelSettingsUI6;
        private ChannelSettingsUI _channelSettingsUI5;
        private ChannelSettingsUI _channelSettingsUI4;
        private ChannelSettingsUI _channelSettingsUI3;
        private ChannelSettingsUI _channelSettingsUI2;
        private ChannelSettingsUI _channelSettingsUI1;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelChromatogram;
        private Infragistics.Win.Misc.UltraLabel _ultraLabel2dDataAcquisitionSettings;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelAcquisition;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on an explicit Dispose, not on the finalizer
            // path. The base cleanup runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WavelengthSettingsUI));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this._ultraLabelChannel = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelChromatogram = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabel2dDataAcquisitionSettings = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelAcquisition = new Infragistics.Win.Misc.UltraPanel();
            this._channelSettingsUI1 = new Calvetix.BELRARO.CBM20A.PDA.ChannelSettingsUI();
            this._channelSettingsUI2 = new Calvetix.BELRARO.CBM20A.PDA.ChannelSettingsUI();
            this._channelSettingsUI3 = new Calvetix.BELRARO.CBM20A.PDA.ChannelSettingsUI();
            this._channelSettingsUI4 = new Calvetix.BELRARO.CBM20A.PDA.ChannelSettingsUI();
            this._channelSettingsUI5 = new Calvetix.BELRARO.CBM20A.PDA.ChannelSettingsUI();
            this._channelSettingsUI6 = new Calvetix.BELRARO.CBM20A.PDA.ChannelSettingsUI();
            this._channelSettingsUI7 = new Calvetix.BELRARO.CBM20A.PDA.ChannelSettingsUI();
            this._channelSettingsUI8 = new Calvetix.BELRARO.CBM20A.PDA.ChannelSettingsUI();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this._ultraPanelAcquisition.ClientArea.SuspendLayout();
            this._ultraPanelAcquisition.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraLabelChannel
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            this._ultraLabelChannel.Appearance = appearance1;
            resources.ApplyResources(this._ultraLabelChannel, "_ultraLabelChannel");
            this._ultraLabelChannel.Name = "_ultraLabelChannel";
            // 
            // _ultraLabelChromatogram
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraLabelChromatogram.Appearance = appearance2;
            resources.ApplyResources(this._ultraLabelChromatogram, "_ultraLabelChromatogram");
            this._ultraLabelChromatogram.Name = "_ultraLabelChromatogram";
            // 
            // _ultraLabel2dDataAcquisitionSettings
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraLabel2dDataAcquisitionSettings.Appearance = appearance3;
            resources.ApplyResources(this._ultraLabel2dDataAcquisitionSettings, "_ultraLabel2dDataAcquisitionSettings");
            this._ultraLabel2dDataAcquisitionSettings.Name = "_ultraLabel2dDataAcquisitionSettings";
            // 
            // _ultraPanelAcquisition
            // 
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelAcquisition.Appearance = appearance4;
            this._ultraPanelAcquisition.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelAcquisition.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // _ultraPanelAcquisition.ClientArea
            // 
            this._ultraPanelAcquisition.ClientArea.Controls.Add(this._channelSettingsUI1);
            this._ultraPanelAcquisition.ClientArea.Controls.Add(this._channelSettingsUI2);
            this._ultraPanelAcquisition.ClientArea.Controls.Add(this._channelSettingsUI3);
            this._ultraPanelAcquisition.ClientArea.Controls.Add(this._channelSettingsUI4);
            this._ultraPanelAcquisition.ClientArea.Controls.Add(this._channelSettingsUI5);
            this._ultraPanelAcquisition.ClientArea.Controls.Add(this._channelSettingsUI6);
            this._ultraPanelAcquisition.ClientArea.Controls.Add(this._channelSettingsUI7);
            this._ultraPanelAcquisition.ClientArea.Controls.Add(this._channelSettingsUI8);
            this._ultraPanelAcquisition.ClientArea.Controls.Add(this._ultraLabel2dDataAcquisitionSettings);
            this._ultraPanelAcquisition.ClientArea.Controls.Add(this._ultraLabelChromatogram);
            this._ultraPanelAcquisition.ClientArea.Controls.Add(this._ultraLabelChannel);
            this._ultraPanelAcquisition.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this._ultraPanelAcquisition, "_ultraPanelAcquisition");
            this._ultraPanelAcquisition.Name = "_ultraPanelAcquisition";
            // 
            // _channelSettingsUI1
            // 
            this._channelSettingsUI1.ChannelNumber = "1";
            this._channelSettingsUI1.ChannelType = Calvetix.BELRARO.CBM20A.PDA.ChannelSettingsUI.EnumChannelType.TwoDimension;
            this._channelSettingsUI1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._channelSettingsUI1, "_channelSettingsUI1");
            this._channelSettingsUI1.Name = "_channelSettingsUI1";
            this._channelSettingsUI1.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.channelSettingsUI_DirtyEvent);
            this._channelSettingsUI1.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this.channelSettingsUI_AddErrorEvent);
            // 
            // _channelSettingsUI2
            // 
            this._channelSettingsUI2.ChannelNumber = "2";
            this._channelSettingsUI2.ChannelType = Calvetix.BELRARO.CBM20A.PDA.ChannelSettingsUI.EnumChannelType.TwoDimension;
            this._channelSettingsUI2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._channelSettingsUI2, "_channelSettingsUI2");
            this._channelSettingsUI2.Name = "_channelSettingsUI2";
            this._channelSettingsUI2.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.channelSettingsUI_DirtyEvent);
            this._channelSettingsUI2.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this.channelSettingsUI_AddErrorEvent);
            // 
            // _channelSettingsUI3
            // 
            this._channelSettingsUI3.ChannelNumber = "3";
            this._channelSettingsUI3.ChannelType = Calvetix.BELRARO.CBM20A.PDA.ChannelSettingsUI.EnumChannelType.TwoDimension;
            this._channelSettingsUI3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._channelSettingsUI3, "_channelSettingsUI3");
            this._channelSettingsUI3.Name = "_channelSettingsUI3";
            this._channelSettingsUI3.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.channelSettingsUI_DirtyEvent);
            this._channelSettingsUI3.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this.channelSettingsUI_AddErrorEvent);
            // 
            // _channelSettingsUI4
            // 
            this._channelSettingsUI4.ChannelNumber = "4";
            this._channelSettingsUI4.ChannelType = Calvetix.BELRARO.CBM20A.PDA.ChannelSettingsUI.EnumChannelType.TwoDimension;
            this._channelSettingsUI4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._channelSettingsUI4, "_channelSettingsUI4");
            this._channelSettingsUI4.Name = "_channelSettingsUI4";
            this._channelSettingsUI4.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.channelSettingsUI_DirtyEvent);
            this._channelSettingsUI4.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this.channelSettingsUI_AddErrorEvent);
            // 
            // _channelSettingsUI5
            // 
            this._channelSettingsUI5.ChannelNumber = "5";
            this._channelSettingsUI5.ChannelType = Calvetix.BELRARO.CBM20A.PDA.ChannelSettingsUI.EnumChannelType.TwoDimension;
            this._channelSettingsUI5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._channelSettingsUI5, "_channelSettingsUI5");
            this._channelSettingsUI5.Name = "_channelSettingsUI5";
            this._channelSettingsUI5.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.channelSettingsUI_DirtyEvent);
            this._channelSettingsUI5.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this.channelSettingsUI_AddErrorEvent);
            // 
            // _channelSettingsUI6
            // 
            this._channelSettingsUI6.ChannelNumber = "6";
            this._channelSettingsUI6.ChannelType = Calvetix.BELRARO.CBM20A.PDA.ChannelSettingsUI.EnumChannelType.TwoDimension;
            this._channelSettingsUI6.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._channelSettingsUI6, "_channelSettingsUI6");
            this._channelSettingsUI6.Name = "_channelSettingsUI6";
            this._channelSettingsUI6.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.channelSettingsUI_DirtyEvent);
            this._channelSettingsUI6.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this.channelSettingsUI_AddErrorEvent);
            // 
            // _channelSettingsUI7
            // 
            this._channelSettingsUI7.ChannelNumber = "7";
            this._channelSettingsUI7.ChannelType = Calvetix.BELRARO.CBM20A.PDA.ChannelSettingsUI.EnumChannelType.TwoDimension;
            this._channelSettingsUI7.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._channelSettingsUI7, "_channelSettingsUI7");
            this._channelSettingsUI7.Name = "_channelSettingsUI7";
            this._channelSettingsUI7.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.channelSettingsUI_DirtyEvent);
            this._channelSettingsUI7.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this.channelSettingsUI_AddErrorEvent);
            // 
            // _channelSettingsUI8
            // 
            this._channelSettingsUI8.ChannelNumber = "8";
            this._channelSettingsUI8.ChannelType = Calvetix.BELRARO.CBM20A.PDA.ChannelSettingsUI.EnumChannelType.TwoDimension;
            this._channelSettingsUI8.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._channelSettingsUI8, "_channelSettingsUI8");
            this._channelSettingsUI8.Name = "_channelSettingsUI8";
            this._channelSettingsUI8.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.channelSettingsUI_DirtyEvent);
            this._channelSettingsUI8.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this.channelSettingsUI_AddErrorEvent);
            // 
            // WavelengthSettingsUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraPanelAcquisition);
            this.Name = "WavelengthSettingsUI";
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this._ultraPanelAcquisition.ClientArea.ResumeLayout(false);
            this._ultraPanelAcquisition.ClientArea.PerformLayout();
            this._ultraPanelAcquisition.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #endregion
    }
}
