using System;
using System.Collections.Generic;
using Calvetix.UniversalControl.GenericInterfaces;

namespace Calvetix.LCDriver.LC2030.Pump.ParamUI
{
    public partial class MobilePhaseIsoSettingControl : System.Windows.Forms.UserControl, IUCGenericItemObjectClosedEvent, LCDriver.CommonData.ITilePanelActionBase
    {
        #region 変数
        private LCDriver.CommonData.EnumSolenoidValveModel _valveType;

        private ConfigData.EnumMobilePhasePort _portPositionType;
        private MethodData.EnumValvePosition _solenoidPortType1;
        private MethodData.EnumValvePosition _solenoidPortType2;
        private MethodData.EnumValvePosition _solenoidPortType3;
        private MethodData.EnumValvePosition _solenoidPortType4;
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private Infragistics.Win.Misc.UltraButton ultraButtonOK;
        private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelIsoMobilePhase;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet _ultraOptionSetIso;

        #region protected Dispose(bool disposing) メソッド
        /// 使用されているリソースをすべてクリーンアップします。
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region public event CloseEventHandler Close
        /// <summary>
        /// Close Eventハンドラ
        /// </summary>
        /// <remarks></remarks>
        public event CloseEventHandler Close;
        /// <summary>
        /// Close Event発行メソッド
        /// </summary>
        /// <remarks></remarks>
        private void FireCloseEvent()
        {
            if (this.Close != null)
            {
                this.Close();
            }
        }
        #endregion
        #region DoSetParamHandle
        /// <summary>
        /// DoSetParamHandle
        /// </summary>
        public CBM20A.IntegratedBaseUI.ParamUI.DoSetParamDelegate DoSetParamHandle { get; set; }
        #endregion

        #region public MobilePhaseIsoSettingControl() コンストラクタ
        List<ConfigData.EnumMobilePhasePort> _valvePositionList = new List<ConfigData.EnumMobilePhasePort>();
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MobilePhaseIsoSettingControl()
        {
            InitializeComponent();
        }
        #endregion
        #region 機能メソッド

        /// <summary>
        /// コンフィグレーション情報設定
        /// </summary>
        /// <param name="hasValvePortA">Port A有無</param>
        /// <param name="hasValvePortB">Port B有無</param>
        /// <param name="hasValvePortC">Port C有無</param>
        /// <param name="hasValvePortD">Port D有無</param>
        /// <param name="valveType">Valve Type</param>
        /// <param name="port1">Port</param>
        /// <param name="port2">Port</param>
        /// <param name="port3">Port</param>
        public void SetConfiguration(bool hasValvePortA, bool hasValvePortB, bool hasValvePortC, bool hasValvePortD,
                                     LCDriver.CommonData.EnumSolenoidValveModel valveType,
                                     ConfigData.EnumMobilePhasePort port1,
                                     ConfigData.EnumMobilePhasePort port2,
                                     ConfigData.EnumMobilePhasePort port3)
        {
            this.CreateIsoMobilePhaseOptionSet(hasValvePortA, hasValvePortB, hasValvePortC, hasValvePortD);

            bool hasValvePort = hasValvePortA | hasValvePortB | hasValvePortC | hasValvePortD;

            this._valveType = valveType;
            this._valvePositionList.Clear();

            if (!hasValvePort)
            {
                return;
            }

            this._valvePositionList.Add(port1);

            if (valveType == LCDriver.CommonData.EnumSolenoidValveModel.FCV11AL)
            {
                this._valvePositionList.Add(port2);
                this._valvePositionList.Add(port3);
            }
        }

        /// <summary>
        /// イソクラチックポジション一覧作成
        /// </summary>
        /// <param name="hasValvePortA">Port A有無</param>
        /// <param name="hasValvePortB">Port B有無</param>
        /// <param name="hasValvePortC">Port C有無</param>
        /// <param name="hasValvePortD">Port D有無</param>
        private void CreateIsoMobilePhaseOptionSet(bool hasValvePortA, bool hasValvePortB, bool hasValvePortC, bool hasValvePortD)
        {
            this._ultraOptionSetIso.Items.Clear();

            this.CreateIsoMobilePhase(hasValvePortA, ConfigData.EnumMobilePhasePort.A);
            this.CreateIsoMobilePhase(hasValvePortB, ConfigData.EnumMobilePhasePort.B);
            this.CreateIsoMobilePhase(hasValvePortC, ConfigData.EnumMobilePhasePort.C);
            this.CreateIsoMobilePhase(hasValvePortD, ConfigData.EnumMobilePhasePort.D);
        }

        /// <summary>
        /// Valveポジション作成
        /// </summary>
        /// <param name="hasValvePort">Valveポジションがあるか</param>
        /// <param name="port">Port Type</param>
        private void CreateIsoMobilePhase(bool hasValvePort, ConfigData.EnumMobilePhasePort port)
        {
            string name = port.ToString();
            int val = 2 * (int)port;

            if (hasValvePort)
            {
                this._ultraOptionSetIso.Items.Add(val, string.Format("{0}-1", name));
                this._ultraOptionSetIso.Items.Add(val + 1, string.Format("{0}-2", name));
            }
            else
            {
                this._ultraOptionSetIso.Items.Add(val, string.Format("{0}", name));
            }
        }

        private void Convert2IsoValvePosition()
        {
            switch ((int)this._ultraOptionSetIso.Value)
            {
                default: return;

                case 0:
                    this._portPositionType = ConfigData.EnumMobilePhasePort.A;
                    this._solenoidPortType1 = MethodData.EnumValvePosition.Side_1;
                    break;

                case 1:
                    this._portPositionType = ConfigData.EnumMobilePhasePort.A;
                    this._solenoidPortType1 = MethodData.EnumValvePosition.Side_2;
                    break;

                case 2:
                    this._portPositionType = ConfigData.EnumMobilePhasePort.B;
                    this._solenoidPortType2 = MethodData.EnumValvePosition.Side_1;
                    break;

                case 3:
                    this._portPositionType = ConfigData.EnumMobilePhasePort.B;
                    this._solenoidPortType2 = MethodData.EnumValvePosition.Side_2;
                    break;

                case 4:
                    this._portPositionType = ConfigData.EnumMobilePhasePort.C;
                    this._solenoidPortType3 = MethodData.EnumValvePosition.Side_1;
                    break;

                case 5:
                    this._portPositionType = ConfigData.EnumMobilePhasePort.C;
                    this._solenoidPortType3 = MethodData.EnumValvePosition.Side_2;
                    break;

                case 6:
                    this._portPositionType = ConfigData.EnumMobilePhasePort.D;
                    this._solenoidPortType4 = MethodData.EnumValvePosition.Side_1;
                    break;

                case 7:
                    this._portPositionType = ConfigData.EnumMobilePhasePort.D;
                    this._solenoidPortType4 = MethodData.EnumValvePosition.Side_2;
                    break;
            }
        }

        public void SetValvePosition(int portPosition, int valvePosition)
        {
            this._portPositionType = (ConfigData.EnumMobilePhasePort)(portPosition - 1);
            string val = valvePosition.ToString();

            for (int i = 0; i < this._valvePositionList.Count; i++)
            {
                var port = this._valvePositionList[i];
                var numIndex = val.IndexOf((i + 1).ToString());
                var valvePort = numIndex == -1 ? MethodData.EnumValvePosition.Side_1 : MethodData.EnumValvePosition.Side_2;

                switch (port)
                {
                    case ConfigData.EnumMobilePhasePort.A:
                        this._solenoidPortType1 = valvePort;
                        break;
                    case ConfigData.EnumMobilePhasePort.B:
                        this._solenoidPortType2 = valvePort;
                        break;
                    case ConfigData.EnumMobilePhasePort.C:
                        this._solenoidPortType3 = valvePort;
                        break;
                    case ConfigData.EnumMobilePhasePort.D:
                        this._solenoidPortType4 = valvePort;
                        break;
                    default:
                        break;
                }
            }

            int optValue = 0;

            switch (this._portPositionType)
            {
                case ConfigData.EnumMobilePhasePort.A:
                    optValue = this._solenoidPortType1 == MethodData.EnumValvePosition.Side_1 ? 0 : 1;
                    break;

                case ConfigData.EnumMobilePhasePort.B:
                    optValue = this._solenoidPortType2 == MethodData.EnumValvePosition.Side_1 ? 2 : 3;
                    break;

                case ConfigData.EnumMobilePhasePort.C:
                    optValue = this._solenoidPortType3 == MethodData.EnumValvePosition.Side_1 ? 4 : 5;
                    break;

                case ConfigData.EnumMobilePhasePort.D:
                    optValue = this._solenoidPortType4 == MethodData.EnumValvePosition.Side_1 ? 6 : 7;
                    break;
            }
            this._ultraOptionSetIso.Value = optValue;
        }

        public void GetValvePosition(out string portPosition, out string solenoidPort1, out string solenoidPort2, out string solenoidPort3, out string solenoidPort4)
        {
            this.Convert2IsoValvePosition();
            portPosition = this._portPositionType.ToString();
            solenoidPort1 = this._solenoidPortType1.ToString();
            solenoidPort2 = this._solenoidPortType2.ToString();
            solenoidPort3 = this._solenoidPortType3.ToString();
            solenoidPort4 = this._solenoidPortType4.ToString();
        }
        #endregion


        #region 初期化
        #region private void InitializeComponent() メソッド
        /// 
        /// コンポーネント デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// 
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MobilePhaseIsoSettingControl));
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.ultraButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this._ultraOptionSetIso = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._ultraLabelIsoMobilePhase = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetIso)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // ultraButtonOK
            // 
            resources.ApplyResources(this.ultraButtonOK, "ultraButtonOK");
            appearance81.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance81.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this.ultraButtonOK.Appearance = appearance81;
            this.ultraButtonOK.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            appearance82.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance82.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this.ultraButtonOK.HotTrackAppearance = appearance82;
            this.ultraButtonOK.Name = "ultraButtonOK";
            appearance83.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance83.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this.ultraButtonOK.PressedAppearance = appearance83;
            this.ultraButtonOK.ShowFocusRect = false;
            this.ultraButtonOK.ShowOutline = false;
            this.ultraButtonOK.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.ultraButtonOK.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraButtonOK.Click += new System.EventHandler(this.ultraButtonOK_Click);
            // 
            // ultraButtonCancel
            // 
            resources.ApplyResources(this.ultraButtonCancel, "ultraButtonCancel");
            appearance84.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance84.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this.ultraButtonCancel.Appearance = appearance84;
            this.ultraButtonCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            appearance85.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance85.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this.ultraButtonCancel.HotTrackAppearance = appearance85;
            this.ultraButtonCancel.Name = "ultraButtonCancel";
            appearance86.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance86.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this.ultraButtonCancel.PressedAppearance = appearance86;
            this.ultraButtonCancel.ShowFocusRect = false;
            this.ultraButtonCancel.ShowOutline = false;
            this.ultraButtonCancel.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.ultraButtonCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraButtonCancel.Click += new System.EventHandler(this.ultraButtonCancel_Click);
            // 
            // _ultraOptionSetIso
            // 
            this._ultraOptionSetIso.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem9.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            valueListItem9.DataValue = 0;
            resources.ApplyResources(valueListItem9, "valueListItem9");
            valueListItem9.ForceApplyResources = "";
            valueListItem10.DataValue = 1;
            resources.ApplyResources(valueListItem10, "valueListItem10");
            valueListItem10.ForceApplyResources = "";
            valueListItem7.DataValue = 2;
            resources.ApplyResources(valueListItem7, "valueListItem7");
            valueListItem7.ForceApplyResources = "";
            valueListItem8.DataValue = 3;
            resources.ApplyResources(valueListItem8, "valueListItem8");
            valueListItem8.ForceApplyResources = "";
            valueListItem11.DataValue = 4;
            resources.ApplyResources(valueListItem11, "valueListItem11");
            valueListItem11.ForceApplyResources = "";
            valueListItem12.DataValue = 5;
            resources.ApplyResources(valueListItem12, "valueListItem12");
            valueListItem12.ForceApplyResources = "";
            valueListItem13.DataValue = 6;
            resources.ApplyResources(valueListItem13, "valueListItem13");
            valueListItem13.ForceApplyResources = "";
            valueListItem14.DataValue = 7;
            resources.ApplyResources(valueListItem14, "valueListItem14");
            valueListItem14.ForceApplyResources = "";
            this._ultraOptionSetIso.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem9,
            valueListItem10,
            valueListItem7,
            valueListItem8,
            valueListItem11,
            valueListItem12,
            valueListItem13,
            valueListItem14});
            this._ultraOptionSetIso.ItemSpacingHorizontal = 40;
            this._ultraOptionSetIso.ItemSpacingVertical = 5;
            resources.ApplyResources(this._ultraOptionSetIso, "_ultraOptionSetIso");
            this._ultraOptionSetIso.Name = "_ultraOptionSetIso";
            this._ultraOptionSetIso.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _ultraLabelIsoMobilePhase
            // 
            resources.ApplyResources(this._ultraLabelIsoMobilePhase, "_ultraLabelIsoMobilePhase");
            this._ultraLabelIsoMobilePhase.Name = "_ultraLabelIsoMobilePhase";
            // 
            // MobilePhaseIsoSettingControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this._ultraOptionSetIso);
            this.Controls.Add(this.ultraButtonOK);
            this.Controls.Add(this._ultraLabelIsoMobilePhase);
            this.Controls.Add(this.ultraButtonCancel);
            resources.ApplyResources(this, "$this");
            this.Name = "MobilePhaseIsoSettingControl";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetIso)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

    }
}
