namespace Calvetix.BELRARO.CBM20A.Pump
{
    partial class SolenoidvalveUI
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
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
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SolenoidvalveUI));
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._pumpA = new MixingSettingsUI();
            this._pumpC = new MixingSettingsUI();
            this._pumpB = new MixingSettingsUI();
            this._tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _tableLayoutPanel
            // 
            resources.ApplyResources(this._tableLayoutPanel, "_tableLayoutPanel");
            this._tableLayoutPanel.Controls.Add(this._pumpA, 0, 0);
            this._tableLayoutPanel.Controls.Add(this._pumpC, 0, 2);
            this._tableLayoutPanel.Controls.Add(this._pumpB, 0, 1);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";

            // 
            // _pumpA
            // 
            resources.ApplyResources(this._pumpA, "_pumpA");
            this._pumpA.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._pumpA.IsDirty = true;
            this._pumpA.IsMobilePhaseMixing = true;
            this._pumpA.IsReadOnly = false;
            this._pumpA.MixingBPercent = 0D;
            this._pumpA.MixingCPercent = 0D;
            this._pumpA.MixingDPercent = 0D;
            this._pumpA.Name = "_pumpA";
            this._pumpA.PumpName = "Pump A:";
            this._pumpA.PumpOperationMode = Calvetix.BELRARO.CBM20A.CommonData.PumpMode.BGE;
            this._pumpA.SolenoidValveMode = "A-A-A";
            this._pumpA.SolenoidValveType = Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.FCV10AL;
            this._pumpA.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.Pump_DirtyEvent);
            this._pumpA.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this._pumpA_AddErrorEvent);

            // 
            // _pumpC
            // 
            resources.ApplyResources(this._pumpC, "_pumpC");
            this._pumpC.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._pumpC.IsDirty = true;
            this._pumpC.IsMobilePhaseMixing = false;
            this._pumpC.IsReadOnly = false;
            this._pumpC.MixingBPercent = 0D;
            this._pumpC.MixingCPercent = 0D;
            this._pumpC.MixingDPercent = 0D;
            this._pumpC.Name = "_pumpC";
            this._pumpC.PumpName = "Pump C:";
            this._pumpC.PumpOperationMode = Calvetix.BELRARO.CBM20A.CommonData.PumpMode.BGE;
            this._pumpC.SolenoidValveMode = "A-A-A";
            this._pumpC.SolenoidValveType = Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.FCV10AL;
            this._pumpC.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.Pump_DirtyEvent);
            this._pumpC.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this._pumpC_AddErrorEvent);


            // 
            // _pumpB
            // 
            resources.ApplyResources(this._pumpB, "_pumpB");
            this._pumpB.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._pumpB.IsDirty = true;
            this._pumpB.IsMobilePhaseMixing = false;
            this._pumpB.IsReadOnly = false;
            this._pumpB.MixingBPercent = 0D;
            this._pumpB.MixingCPercent = 0D;
            this._pumpB.MixingDPercent = 0D;
            this._pumpB.Name = "_pumpB";
            this._pumpB.PumpName = "Pump B:";
            this._pumpB.PumpOperationMode = Calvetix.BELRARO.CBM20A.CommonData.PumpMode.BGE;
            this._pumpB.SolenoidValveMode = "A-A-A";
            this._pumpB.SolenoidValveType = Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.FCV10AL;
            this._pumpB.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.Pump_DirtyEvent);
            this._pumpB.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this._pumpB_AddErrorEvent);

            // 
            // SolenoidvalveUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tableLayoutPanel);
            this.Name = "SolenoidvalveUI";
            this._tableLayoutPanel.ResumeLayout(false);
            this._tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private MixingSettingsUI _pumpA;
        private MixingSettingsUI _pumpB;
        private MixingSettingsUI _pumpC;
    }
}
