using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.CBM20A.PDA
{
    public partial class WavelengthSettingsUI
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 
        
        private System.ComponentModel.IContainer components = null;

        private UltraLabel _ultraLabelChannel;
        private ChannelSettingsUI _channelSettingsUI8;
        private ChannelSettingsUI _channelSettingsUI7;
        private ChannelSettingsUI _channelSettingsUI6;
        private ChannelSettingsUI _channelSettingsUI5;
        private ChannelSettingsUI _channelSettingsUI4;
        private ChannelSettingsUI _channelSettingsUI3;
        private ChannelSettingsUI _channelSettingsUI2;
        private ChannelSettingsUI _channelSettingsUI1;
        private UltraLabel _ultraLabelChromatogram;
        private UltraGroupBox _ultraGroupBox;

        #endregion

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WavelengthSettingsUI));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();

            this._ultraLabelChannel = new UltraLabel();
            this._ultraLabelChromatogram = new UltraLabel();
            this._channelSettingsUI1 = new ChannelSettingsUI();
            this._channelSettingsUI2 = new ChannelSettingsUI();
            this._channelSettingsUI3 = new ChannelSettingsUI();
            this._channelSettingsUI4 = new ChannelSettingsUI();
            this._channelSettingsUI5 = new ChannelSettingsUI();
            this._channelSettingsUI6 = new ChannelSettingsUI();
            this._channelSettingsUI7 = new ChannelSettingsUI();
            this._channelSettingsUI8 = new ChannelSettingsUI();
            this._ultraGroupBox = new Infragistics.Win.Misc.UltraGroupBox();

            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBox)).BeginInit();
            this._ultraGroupBox.SuspendLayout();
            this.SuspendLayout();

            //Label-ch
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            this._ultraLabelChannel.Appearance = appearance1;
            resources.ApplyResources(this._ultraLabelChannel, "_ultraLabelChannel");
            this._ultraLabelChannel.Name = "_ultraLabelChannel";
            //↑

            //Label-chromatogram
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraLabelChromatogram.Appearance = appearance2;
            resources.ApplyResources(this._ultraLabelChromatogram, "_ultraLabelChromatogram");
            this._ultraLabelChromatogram.Name = "_ultraLabelChromatogram";
            //↑

            //chSetting1
            this._channelSettingsUI1.ChannelNumber = "1";
            this._channelSettingsUI1.ChannelType = ChannelSettingsUI.EnumChannelType.TwoDimension;
            this._channelSettingsUI1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._channelSettingsUI1, "_channelSettingsUI1");
            this._channelSettingsUI1.Name = "_channelSettingsUI1";
            this._channelSettingsUI1.DirtyEvent += channelSettingsUI_DirtyEvent;
            this._channelSettingsUI1.AddErrorEvent += channelSettingsUI_AddErrorEvent;
            //↑

            //chSetting2
            this._channelSettingsUI2.ChannelNumber = "2";
            this._channelSettingsUI2.ChannelType = ChannelSettingsUI.EnumChannelType.TwoDimension;
            this._channelSettingsUI2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._channelSettingsUI2, "_channelSettingsUI2");
            this._channelSettingsUI2.Name = "_channelSettingsUI2";
            this._channelSettingsUI2.DirtyEvent += channelSettingsUI_DirtyEvent;
            this._channelSettingsUI2.AddErrorEvent += channelSettingsUI_AddErrorEvent;
            //↑

            //chSetting3
            this._channelSettingsUI3.ChannelNumber = "3";
            this._channelSettingsUI3.ChannelType = ChannelSettingsUI.EnumChannelType.TwoDimension;
            this._channelSettingsUI3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._channelSettingsUI3, "_channelSettingsUI3");
            this._channelSettingsUI3.Name = "_channelSettingsUI3";
            this._channelSettingsUI3.DirtyEvent += channelSettingsUI_DirtyEvent;
            this._channelSettingsUI3.AddErrorEvent += channelSettingsUI_AddErrorEvent;
            //↑

            //chSetting4
            this._channelSettingsUI4.ChannelNumber = "4";
            this._channelSettingsUI4.ChannelType = ChannelSettingsUI.EnumChannelType.TwoDimension;
            this._channelSettingsUI4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._channelSettingsUI4, "_channelSettingsUI4");
            this._channelSettingsUI4.Name = "_channelSettingsUI4";
            this._channelSettingsUI4.DirtyEvent += channelSettingsUI_DirtyEvent;
            this._channelSettingsUI4.AddErrorEvent += channelSettingsUI_AddErrorEvent;
            //↑

            //chSetting5
            this._channelSettingsUI5.ChannelNumber = "5";
            this._channelSettingsUI5.ChannelType = ChannelSettingsUI.EnumChannelType.TwoDimension;
            this._channelSettingsUI5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._channelSettingsUI5, "_channelSettingsUI5");
            this._channelSettingsUI5.Name = "_channelSettingsUI5";
            this._channelSettingsUI5.DirtyEvent += channelSettingsUI_DirtyEvent;
            this._channelSettingsUI5.AddErrorEvent += channelSettingsUI_AddErrorEvent;
            //↑

            //chSetting6
            this._channelSettingsUI6.ChannelNumber = "6";
            this._channelSettingsUI6.ChannelType = ChannelSettingsUI.EnumChannelType.TwoDimension;
            this._channelSettingsUI6.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._channelSettingsUI6, "_channelSettingsUI6");
            this._channelSettingsUI6.Name = "_channelSettingsUI6";
            this._channelSettingsUI6.DirtyEvent += channelSettingsUI_DirtyEvent;
            this._channelSettingsUI6.AddErrorEvent += channelSettingsUI_AddErrorEvent;
            //↑

            //chSetting7
            this._channelSettingsUI7.ChannelNumber = "7";
            this._channelSettingsUI7.ChannelType = ChannelSettingsUI.EnumChannelType.TwoDimension;
            this._channelSettingsUI7.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._channelSettingsUI7, "_channelSettingsUI7");
            this._channelSettingsUI7.Name = "_channelSettingsUI7";
            this._channelSettingsUI7.DirtyEvent += channelSettingsUI_DirtyEvent;
            this._channelSettingsUI7.AddErrorEvent += channelSettingsUI_AddErrorEvent;
            //↑

            //chSetting8
            this._channelSettingsUI8.ChannelNumber = "8";
            this._channelSettingsUI8.ChannelType = ChannelSettingsUI.EnumChannelType.TwoDimension;
            this._channelSettingsUI8.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._channelSettingsUI8, "_channelSettingsUI8");
            this._channelSettingsUI8.Name = "_channelSettingsUI8";
            this._channelSettingsUI8.DirtyEvent += channelSettingsUI_DirtyEvent;
            this._channelSettingsUI8.AddErrorEvent += channelSettingsUI_AddErrorEvent;
            //↑

            //ボックス
            appearance42.BackColor = Color.FromArgb(235, 235, 235);
            this._ultraGroupBox.Appearance = appearance42;
            this._ultraGroupBox.Controls.Add(this._channelSettingsUI8);
            this._ultraGroupBox.Controls.Add(this._channelSettingsUI7);
            this._ultraGroupBox.Controls.Add(this._channelSettingsUI6);
            this._ultraGroupBox.Controls.Add(this._channelSettingsUI5);
            this._ultraGroupBox.Controls.Add(this._channelSettingsUI4);
            this._ultraGroupBox.Controls.Add(this._channelSettingsUI3);
            this._ultraGroupBox.Controls.Add(this._channelSettingsUI2);
            this._ultraGroupBox.Controls.Add(this._channelSettingsUI1);
            this._ultraGroupBox.Controls.Add(this._ultraLabelChannel);
            this._ultraGroupBox.Controls.Add(this._ultraLabelChromatogram);
            resources.ApplyResources(this._ultraGroupBox, "_ultraGroupBox");
            this._ultraGroupBox.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._ultraGroupBox.Name = "_ultraGroupBox";
            //↑
            
            //WavelengthSettingsUI
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._ultraGroupBox);
            this.Name = "WavelengthSettingsUI";
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBox)).EndInit();
            this._ultraGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            //↑
            }
        }
}
