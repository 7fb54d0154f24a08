namespace Calvetix.GCDriver.GC2030UI.Status.DirectControl.Relay
{
    partial class RelayUI
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true、破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RelayUI));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this._relayCtrlPanel = new Infragistics.Win.Misc.UltraPanel();
            this._btnPanel = new Infragistics.Win.Misc.UltraPanel();
            this._btClose = new Infragistics.Win.Misc.UltraButton();
            this._relayPanel16 = new Infragistics.Win.Misc.UltraPanel();
            this._relay16UI = new Calvetix.GCDriver.GC2030UI.Status.DirectControl.Relay.IndicateControlRelayUI();
            this._relayPanel15 = new Infragistics.Win.Misc.UltraPanel();
            this._relay15UI = new Calvetix.GCDriver.GC2030UI.Status.DirectControl.Relay.IndicateControlRelayUI();
            this._relayPanel14 = new Infragistics.Win.Misc.UltraPanel();
            this._relay14UI = new Calvetix.GCDriver.GC2030UI.Status.DirectControl.Relay.IndicateControlRelayUI();
            this._relayPanel13 = new Infragistics.Win.Misc.UltraPanel();
            this._relay13UI = new Calvetix.GCDriver.GC2030UI.Status.DirectControl.Relay.IndicateControlRelayUI();
            this._relayPanel12 = new Infragistics.Win.Misc.UltraPanel();
            this._relay12UI = new Calvetix.GCDriver.GC2030UI.Status.DirectControl.Relay.IndicateControlRelayUI();
            this._relayPanel11 = new Infragistics.Win.Misc.UltraPanel();
            this._relay11UI = new Calvetix.GCDriver.GC2030UI.Status.DirectControl.Relay.IndicateControlRelayUI();
            this._relayPanel10 = new Infragistics.Win.Misc.UltraPanel();
            this._relay10UI = new Calvetix.GCDriver.GC2030UI.Status.DirectControl.Relay.IndicateControlRelayUI();
            this._relayPanel9 = new Infragistics.Win.Misc.UltraPanel();
            this._relay9UI = new Calvetix.GCDriver.GC2030UI.Status.DirectControl.Relay.IndicateControlRelayUI();
            this._relayPanel8 = new Infragistics.Win.Misc.UltraPanel();
            this._relay8UI = new Calvetix.GCDriver.GC2030UI.Status.DirectControl.Relay.IndicateControlRelayUI();
            this._relayPanel7 = new Infragistics.Win.Misc.UltraPanel();
            this._relay7UI = new Calvetix.GCDriver.GC2030UI.Status.DirectControl.Relay.IndicateControlRelayUI();
            this._relayPanel6 = new Infragistics.Win.Misc.UltraPanel();
            this._relay6UI = new Calvetix.GCDriver.GC2030UI.Status.DirectControl.Relay.IndicateControlRelayUI();
            this._relayPanel5 = new Infragistics.Win.Misc.UltraPanel();
            this._relay5UI = new Calvetix.GCDriver.GC2030UI.Status.DirectControl.Relay.IndicateControlRelayUI();
            this._relayPanel4 = new Infragistics.Win.Misc.UltraPanel();
            this._relay4UI = new Calvetix.GCDriver.GC2030UI.Status.DirectControl.Relay.IndicateControlRelayUI();
            this._relayPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this._relay3UI = new Calvetix.GCDriver.GC2030UI.Status.DirectControl.Relay.IndicateControlRelayUI();
            this._relayPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this._relay2UI = new Calvetix.GCDriver.GC2030UI.Status.DirectControl.Relay.IndicateControlRelayUI();
            this._relayPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this._relay1UI = new Calvetix.GCDriver.GC2030UI.Status.DirectControl.Relay.IndicateControlRelayUI();
            this._relayPanel94 = new Infragistics.Win.Misc.UltraPanel();
            this._relay94UI = new Calvetix.GCDriver.GC2030UI.Status.DirectControl.Relay.IndicateControlRelayUI();
            this._relayPanel93 = new Infragistics.Win.Misc.UltraPanel();
            this._relay93UI = new Calvetix.GCDriver.GC2030UI.Status.DirectControl.Relay.IndicateControlRelayUI();
            this._relayPanel92 = new Infragistics.Win.Misc.UltraPanel();
            this._relay92UI = new Calvetix.GCDriver.GC2030UI.Status.DirectControl.Relay.IndicateControlRelayUI();
            this._relayPanel91 = new Infragistics.Win.Misc.UltraPanel();
            this._relay91UI = new Calvetix.GCDriver.GC2030UI.Status.DirectControl.Relay.IndicateControlRelayUI();
            _relayCtrlPanel.ClientArea.SuspendLayout();
            _relayCtrlPanel.SuspendLayout();
            _btnPanel.ClientArea.SuspendLayout();
            _btnPanel.SuspendLayout();
            _relayPanel16.ClientArea.SuspendLayout();
            _relayPanel16.SuspendLayout();
            _relayPanel15.ClientArea.SuspendLayout();
            _relayPanel15.SuspendLayout();
            _relayPanel14.ClientArea.SuspendLayout();
            _relayPanel14.SuspendLayout();
            _relayPanel13.ClientArea.SuspendLayout();
            _relayPanel13.SuspendLayout();
            _relayPanel12.ClientArea.SuspendLayout();
            _relayPanel12.SuspendLayout();
            _relayPanel11.ClientArea.SuspendLayout();
            _relayPanel11.SuspendLayout();
            _relayPanel10.ClientArea.SuspendLayout();
            _relayPanel10.SuspendLayout();
            _relayPanel9.ClientArea.SuspendLayout();
            _relayPanel9.SuspendLayout();
            _relayPanel8.ClientArea.SuspendLayout();
            _relayPanel8.SuspendLayout();
            _relayPanel7.ClientArea.SuspendLayout();
            _relayPanel7.SuspendLayout();
            _relayPanel6.ClientArea.SuspendLayout();
            _relayPanel6.SuspendLayout();
            _relayPanel5.ClientArea.SuspendLayout();
            _relayPanel5.SuspendLayout();
            _relayPanel4.ClientArea.SuspendLayout();
            _relayPanel4.SuspendLayout();
            _relayPanel3.ClientArea.SuspendLayout();
            _relayPanel3.SuspendLayout();
            _relayPanel2.ClientArea.SuspendLayout();
            _relayPanel2.SuspendLayout();
            _relayPanel1.ClientArea.SuspendLayout();
            _relayPanel1.SuspendLayout();
            _relayPanel94.ClientArea.SuspendLayout();
            _relayPanel94.SuspendLayout();
            _relayPanel93.ClientArea.SuspendLayout();
            _relayPanel93.SuspendLayout();
            _relayPanel92.ClientArea.SuspendLayout();
            _relayPanel92.SuspendLayout();
            _relayPanel91.ClientArea.SuspendLayout();
            _relayPanel91.SuspendLayout();
            this.SuspendLayout();
            // 
            // _relayCtrlPanel
            // 
            resources.ApplyResources(this._relayCtrlPanel, "_relayCtrlPanel");
            // 
            // _relayCtrlPanel.ClientArea
            // 
            resources.ApplyResources(this._relayCtrlPanel.ClientArea, "_relayCtrlPanel.ClientArea");
            this._relayCtrlPanel.ClientArea.Controls.Add(this._btnPanel);
            this._relayCtrlPanel.ClientArea.Controls.Add(this._relayPanel16);
            this._relayCtrlPanel.ClientArea.Controls.Add(this._relayPanel15);
            this._relayCtrlPanel.ClientArea.Controls.Add(this._relayPanel14);
            this._relayCtrlPanel.ClientArea.Controls.Add(this._relayPanel13);
            this._relayCtrlPanel.ClientArea.Controls.Add(this._relayPanel12);
            this._relayCtrlPanel.ClientArea.Controls.Add(this._relayPanel11);
            this._relayCtrlPanel.ClientArea.Controls.Add(this._relayPanel10);
            this._relayCtrlPanel.ClientArea.Controls.Add(this._relayPanel9);
            this._relayCtrlPanel.ClientArea.Controls.Add(this._relayPanel8);
            this._relayCtrlPanel.ClientArea.Controls.Add(this._relayPanel7);
            this._relayCtrlPanel.ClientArea.Controls.Add(this._relayPanel6);
            this._relayCtrlPanel.ClientArea.Controls.Add(this._relayPanel5);
            this._relayCtrlPanel.ClientArea.Controls.Add(this._relayPanel4);
            this._relayCtrlPanel.ClientArea.Controls.Add(this._relayPanel3);
            this._relayCtrlPanel.ClientArea.Controls.Add(this._relayPanel2);
            this._relayCtrlPanel.ClientArea.Controls.Add(this._relayPanel1);
            this._relayCtrlPanel.ClientArea.Controls.Add(this._relayPanel94);
            this._relayCtrlPanel.ClientArea.Controls.Add(this._relayPanel93);
            this._relayCtrlPanel.ClientArea.Controls.Add(this._relayPanel92);
            this._relayCtrlPanel.ClientArea.Controls.Add(this._relayPanel91);
            this._relayCtrlPanel.Name = "_relayCtrlPanel";
            // 
            // _btnPanel
            // 
            resources.ApplyResources(this._btnPanel, "_btnPanel");
            // 
            // _btnPanel.ClientArea
            // 
            resources.ApplyResources(this._btnPanel.ClientArea, "_btnPanel.ClientArea");
            this._btnPanel.ClientArea.Controls.Add(this._btClose);
            this._btnPanel.Name = "_btnPanel";
            // 
            // _btClose
            // 
            resources.ApplyResources(this._btClose, "_btClose");
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            resources.ApplyResources(appearance1, "appearance1");
            this._btClose.Appearance = appearance1;
            this._btClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            resources.ApplyResources(appearance2, "appearance2");
            this._btClose.HotTrackAppearance = appearance2;
            this._btClose.Name = "_btClose";
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            resources.ApplyResources(appearance3, "appearance3");
            this._btClose.PressedAppearance = appearance3;
            this._btClose.ShowOutline = false;
            this._btClose.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._btClose.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._btClose.Click += new System.EventHandler(this._btClose_Click);
            // 
            // _relayPanel16
            // 
            resources.ApplyResources(this._relayPanel16, "_relayPanel16");
            // 
            // _relayPanel16.ClientArea
            // 
            resources.ApplyResources(this._relayPanel16.ClientArea, "_relayPanel16.ClientArea");
            this._relayPanel16.ClientArea.Controls.Add(this._relay16UI);
            this._relayPanel16.Name = "_relayPanel16";
            // 
            // _relay16UI
            // 
            resources.ApplyResources(this._relay16UI, "_relay16UI");
            this._relay16UI.CustomButtonCaption = null;
            this._relay16UI.ID_Command = "Relay_Event16";
            this._relay16UI.ID_Status = "GCSystemStatus_Relay16";
            this._relay16UI.InternalValue = null;
            this._relay16UI.InternalValue_False = "Off";
            this._relay16UI.InternalValue_True = "On";
            this._relay16UI.Name = "_relay16UI";
            // 
            // _relayPanel15
            // 
            resources.ApplyResources(this._relayPanel15, "_relayPanel15");
            // 
            // _relayPanel15.ClientArea
            // 
            resources.ApplyResources(this._relayPanel15.ClientArea, "_relayPanel15.ClientArea");
            this._relayPanel15.ClientArea.Controls.Add(this._relay15UI);
            this._relayPanel15.Name = "_relayPanel15";
            // 
            // _relay15UI
            // 
            resources.ApplyResources(this._relay15UI, "_relay15UI");
            this._relay15UI.CustomButtonCaption = null;
            this._relay15UI.ID_Command = "Relay_Event15";
            this._relay15UI.ID_Status = "GCSystemStatus_Relay15";
            this._relay15UI.InternalValue = null;
            this._relay15UI.InternalValue_False = "Off";
            this._relay15UI.InternalValue_True = "On";
            this._relay15UI.Name = "_relay15UI";
            // 
            // _relayPanel14
            // 
            resources.ApplyResources(this._relayPanel14, "_relayPanel14");
            // 
            // _relayPanel14.ClientArea
            // 
            resources.ApplyResources(this._relayPanel14.ClientArea, "_relayPanel14.ClientArea");
            this._relayPanel14.ClientArea.Controls.Add(this._relay14UI);
            this._relayPanel14.Name = "_relayPanel14";
            // 
            // _relay14UI
            // 
            resources.ApplyResources(this._relay14UI, "_relay14UI");
            this._relay14UI.CustomButtonCaption = null;
            this._relay14UI.ID_Command = "Relay_Event14";
            this._relay14UI.ID_Status = "GCSystemStatus_Relay14";
            this._relay14UI.InternalValue = null;
            this._relay14UI.InternalValue_False = "Off";
            this._relay14UI.InternalValue_True = "On";
            this._relay14UI.Name = "_relay14UI";
            // 
            // _relayPanel13
            // 
            resources.ApplyResources(this._relayPanel13, "_relayPanel13");
            // 
            // _relayPanel13.ClientArea
            // 
            resources.ApplyResources(this._relayPanel13.ClientArea, "_relayPanel13.ClientArea");
            this._relayPanel13.ClientArea.Controls.Add(this._relay13UI);
            this._relayPanel13.Name = "_relayPanel13";
            // 
            // _relay13UI
            // 
            resources.ApplyResources(this._relay13UI, "_relay13UI");
            this._relay13UI.CustomButtonCaption = null;
            this._relay13UI.ID_Command = "Relay_Event13";
            this._relay13UI.ID_Status = "GCSystemStatus_Relay13";
            this._relay13UI.InternalValue = null;
            this._relay13UI.InternalValue_False = "Off";
            this._relay13UI.InternalValue_True = "On";
            this._relay13UI.Name = "_relay13UI";
            // 
            // _relayPanel12
            // 
            resources.ApplyResources(this._relayPanel12, "_relayPanel12");
            // 
            // _relayPanel12.ClientArea
            // 
            resources.ApplyResources(this._relayPanel12.ClientArea, "_relayPanel12.ClientArea");
            this._relayPanel12.ClientArea.Controls.Add(this._relay12UI);
            this._relayPanel12.Name = "_relayPanel12";
            // 
            // _relay12UI
            // 
            resources.ApplyResources(this._relay12UI, "_relay12UI");
            this._relay12UI.CustomButtonCaption = null;
            this._relay12UI.ID_Command = "Relay_Event12";
            this._relay12UI.ID_Status = "GCSystemStatus_Relay12";
            this._relay12UI.InternalValue = null;
            this._relay12UI.InternalValue_False = "Off";
            this._relay12UI.InternalValue_True = "On";
            this._relay12UI.Name = "_relay12UI";
            // 
            // _relayPanel11
            // 
            resources.ApplyResources(this._relayPanel11, "_relayPanel11");
            // 
            // _relayPanel11.ClientArea
            // 
            resources.ApplyResources(this._relayPanel11.ClientArea, "_relayPanel11.ClientArea");
            this._relayPanel11.ClientArea.Controls.Add(this._relay11UI);
            this._relayPanel11.Name = "_relayPanel11";
            // 
            // _relay11UI
            // 
            resources.ApplyResources(this._relay11UI, "_relay11UI");
            this._relay11UI.CustomButtonCaption = null;
            this._relay11UI.ID_Command = "Relay_Event11";
            this._relay11UI.ID_Status = "GCSystemStatus_Relay11";
            this._relay11UI.InternalValue = null;
            this._relay11UI.InternalValue_False = "Off";
            this._relay11UI.InternalValue_True = "On";
            this._relay11UI.Name = "_relay11UI";
            // 
            // _relayPanel10
            // 
            resources.ApplyResources(this._relayPanel10, "_relayPanel10");
            // 
            // _relayPanel10.ClientArea
            // 
            resources.ApplyResources(this._relayPanel10.ClientArea, "_relayPanel10.ClientArea");
            this._relayPanel10.ClientArea.Controls.Add(this._relay10UI);
            this._relayPanel10.Name = "_relayPanel10";
            // 
            // _relay10UI
            // 
            resources.ApplyResources(this._relay10UI, "_relay10UI");
            this._relay10UI.CustomButtonCaption = null;
            this._relay10UI.ID_Command = "Relay_Event10";
            this._relay10UI.ID_Status = "GCSystemStatus_Relay10";
            this._relay10UI.InternalValue = null;
            this._relay10UI.InternalValue_False = "Off";
            this._relay10UI.InternalValue_True = "On";
            this._relay10UI.Name = "_relay10UI";
            // 
            // _relayPanel9
            // 
            resources.ApplyResources(this._relayPanel9, "_relayPanel9");
            // 
            // _relayPanel9.ClientArea
            // 
            resources.ApplyResources(this._relayPanel9.ClientArea, "_relayPanel9.ClientArea");
            this._relayPanel9.ClientArea.Controls.Add(this._relay9UI);
            this._relayPanel9.Name = "_relayPanel9";
            // 
            // _relay9UI
            // 
            resources.ApplyResources(this._relay9UI, "_relay9UI");
            this._relay9UI.CustomButtonCaption = null;
            this._relay9UI.ID_Command = "Relay_Event9";
            this._relay9UI.ID_Status = "GCSystemStatus_Relay9";
            this._relay9UI.InternalValue = null;
            this._relay9UI.InternalValue_False = "Off";
            this._relay9UI.InternalValue_True = "On";
            this._relay9UI.Name = "_relay9UI";
            // 
            // _relayPanel8
            // 
            resources.ApplyResources(this._relayPanel8, "_relayPanel8");
            // 
            // _relayPanel8.ClientArea
            // 
            resources.ApplyResources(this._relayPanel8.ClientArea, "_relayPanel8.ClientArea");
            this._relayPanel8.ClientArea.Controls.Add(this._relay8UI);
            this._relayPanel8.Name = "_relayPanel8";
            // 
            // _relay8UI
            // 
            resources.ApplyResources(this._relay8UI, "_relay8UI");
            this._relay8UI.CustomButtonCaption = null;
            this._relay8UI.ID_Command = "Relay_Event8";
            this._relay8UI.ID_Status = "GCSystemStatus_Relay8";
            this._relay8UI.InternalValue = null;
            this._relay8UI.InternalValue_False = "Off";
            this._relay8UI.InternalValue_True = "On";
            this._relay8UI.Name = "_relay8UI";
            // 
            // _relayPanel7
            // 
            resources.ApplyResources(this._relayPanel7, "_relayPanel7");
            // 
            // _relayPanel7.ClientArea
            // 
            resources.ApplyResources(this._relayPanel7.ClientArea, "_relayPanel7.ClientArea");
            this._relayPanel7.ClientArea.Controls.Add(this._relay7UI);
            this._relayPanel7.Name = "_relayPanel7";
            // 
            // _relay7UI
            // 
            resources.ApplyResources(this._relay7UI, "_relay7UI");
            this._relay7UI.CustomButtonCaption = null;
            this._relay7UI.ID_Command = "Relay_Event7";
            this._relay7UI.ID_Status = "GCSystemStatus_Relay7";
            this._relay7UI.InternalValue = null;
            this._relay7UI.InternalValue_False = "Off";
            this._relay7UI.InternalValue_True = "On";
            this._relay7UI.Name = "_relay7UI";
            // 
            // _relayPanel6
            // 
            resources.ApplyResources(this._relayPanel6, "_relayPanel6");
            // 
            // _relayPanel6.ClientArea
            // 
            resources.ApplyResources(this._relayPanel6.ClientArea, "_relayPanel6.ClientArea");
            this._relayPanel6.ClientArea.Controls.Add(this._relay6UI);
            this._relayPanel6.Name = "_relayPanel6";
            // 
            // _relay6UI
            // 
            resources.ApplyResources(this._relay6UI, "_relay6UI");
            this._relay6UI.CustomButtonCaption = null;
            this._relay6UI.ID_Command = "Relay_Event6";
            this._relay6UI.ID_Status = "GCSystemStatus_Relay6";
            this._relay6UI.InternalValue = null;
            this._relay6UI.InternalValue_False = "Off";
            this._relay6UI.InternalValue_True = "On";
            this._relay6UI.Name = "_relay6UI";
            // 
            // _relayPanel5
            // 
            resources.ApplyResources(this._relayPanel5, "_relayPanel5");
            // 
            // _relayPanel5.ClientArea
            // 
            resources.ApplyResources(this._relayPanel5.ClientArea, "_relayPanel5.ClientArea");
            this._relayPanel5.ClientArea.Controls.Add(this._relay5UI);
            this._relayPanel5.Name = "_relayPanel5";
            // 
            // _relay5UI
            // 
            resources.ApplyResources(this._relay5UI, "_relay5UI");
            this._relay5UI.CustomButtonCaption = null;
            this._relay5UI.ID_Command = "Relay_Event5";
            this._relay5UI.ID_Status = "GCSystemStatus_Relay5";
            this._relay5UI.InternalValue = null;
            this._relay5UI.InternalValue_False = "Off";
            this._relay5UI.InternalValue_True = "On";
            this._relay5UI.Name = "_relay5UI";
            // 
            // _relayPanel4
            // 
            resources.ApplyResources(this._relayPanel4, "_relayPanel4");
            // 
            // _relayPanel4.ClientArea
            // 
            resources.ApplyResources(this._relayPanel4.ClientArea, "_relayPanel4.ClientArea");
            this._relayPanel4.ClientArea.Controls.Add(this._relay4UI);
            this._relayPanel4.Name = "_relayPanel4";
            // 
            // _relay4UI
            // 
            resources.ApplyResources(this._relay4UI, "_relay4UI");
            this._relay4UI.CustomButtonCaption = null;
            this._relay4UI.ID_Command = "Relay_Event4";
            this._relay4UI.ID_Status = "GCSystemStatus_Relay4";
            this._relay4UI.InternalValue = null;
            this._relay4UI.InternalValue_False = "Off";
            this._relay4UI.InternalValue_True = "On";
            this._relay4UI.Name = "_relay4UI";
            // 
            // _relayPanel3
            // 
            resources.ApplyResources(this._relayPanel3, "_relayPanel3");
            // 
            // _relayPanel3.ClientArea
            // 
            resources.ApplyResources(this._relayPanel3.ClientArea, "_relayPanel3.ClientArea");
            this._relayPanel3.ClientArea.Controls.Add(this._relay3UI);
            this._relayPanel3.Name = "_relayPanel3";
            // 
            // _relay3UI
            // 
            resources.ApplyResources(this._relay3UI, "_relay3UI");
            this._relay3UI.CustomButtonCaption = null;
            this._relay3UI.ID_Command = "Relay_Event3";
            this._relay3UI.ID_Status = "GCSystemStatus_Relay3";
            this._relay3UI.InternalValue = null;
            this._relay3UI.InternalValue_False = "Off";
            this._relay3UI.InternalValue_True = "On";
            this._relay3UI.Name = "_relay3UI";
            // 
            // _relayPanel2
            // 
            resources.ApplyResources(this._relayPanel2, "_relayPanel2");
            // 
            // _relayPanel2.ClientArea
            // 
            resources.ApplyResources(this._relayPanel2.ClientArea, "_relayPanel2.ClientArea");
            this._relayPanel2.ClientArea.Controls.Add(this._relay2UI);
            this._relayPanel2.Name = "_relayPanel2";
            // 
            // _relay2UI
            // 
            resources.ApplyResources(this._relay2UI, "_relay2UI");
            this._relay2UI.CustomButtonCaption = null;
            this._relay2UI.ID_Command = "Relay_Event2";
            this._relay2UI.ID_Status = "GCSystemStatus_Relay2";
            this._relay2UI.InternalValue = null;
            this._relay2UI.InternalValue_False = "Off";
            this._relay2UI.InternalValue_True = "On";
            this._relay2UI.Name = "_relay2UI";
            // 
            // _relayPanel1
            // 
            resources.ApplyResources(this._relayPanel1, "_relayPanel1");
            // 
            // _relayPanel1.ClientArea
            // 
            resources.ApplyResources(this._relayPanel1.ClientArea, "_relayPanel1.ClientArea");
            this._relayPanel1.ClientArea.Controls.Add(this._relay1UI);
            this._relayPanel1.Name = "_relayPanel1";
            // 
            // _relay1UI
            // 
            resources.ApplyResources(this._relay1UI, "_relay1UI");
            this._relay1UI.CustomButtonCaption = null;
            this._relay1UI.ID_Command = "Relay_Event1";
            this._relay1UI.ID_Status = "GCSystemStatus_Relay1";
            this._relay1UI.InternalValue = null;
            this._relay1UI.InternalValue_False = "Off";
            this._relay1UI.InternalValue_True = "On";
            this._relay1UI.Name = "_relay1UI";
            // 
            // _relayPanel94
            // 
            resources.ApplyResources(this._relayPanel94, "_relayPanel94");
            // 
            // _relayPanel94.ClientArea
            // 
            resources.ApplyResources(this._relayPanel94.ClientArea, "_relayPanel94.ClientArea");
            this._relayPanel94.ClientArea.Controls.Add(this._relay94UI);
            this._relayPanel94.Name = "_relayPanel94";
            // 
            // _relay94UI
            // 
            resources.ApplyResources(this._relay94UI, "_relay94UI");
            this._relay94UI.CustomButtonCaption = null;
            this._relay94UI.ID_Command = "Relay_Event94";
            this._relay94UI.ID_Status = "GCSystemStatus_Relay94";
            this._relay94UI.InternalValue = null;
            this._relay94UI.InternalValue_False = "NC";
            this._relay94UI.InternalValue_True = "NO";
            this._relay94UI.Name = "_relay94UI";
            // 
            // _relayPanel93
            // 
            resources.ApplyResources(this._relayPanel93, "_relayPanel93");
            // 
            // _relayPanel93.ClientArea
            // 
            resources.ApplyResources(this._relayPanel93.ClientArea, "_relayPanel93.ClientArea");
            this._relayPanel93.ClientArea.Controls.Add(this._relay93UI);
            this._relayPanel93.Name = "_relayPanel93";
            // 
            // _relay93UI
            // 
            resources.ApplyResources(this._relay93UI, "_relay93UI");
            this._relay93UI.CustomButtonCaption = null;
            this._relay93UI.ID_Command = "Relay_Event93";
            this._relay93UI.ID_Status = "GCSystemStatus_Relay93";
            this._relay93UI.InternalValue = null;
            this._relay93UI.InternalValue_False = "NC";
            this._relay93UI.InternalValue_True = "NO";
            this._relay93UI.Name = "_relay93UI";
            // 
            // _relayPanel92
            // 
            resources.ApplyResources(this._relayPanel92, "_relayPanel92");
            // 
            // _relayPanel92.ClientArea
            // 
            resources.ApplyResources(this._relayPanel92.ClientArea, "_relayPanel92.ClientArea");
            this._relayPanel92.ClientArea.Controls.Add(this._relay92UI);
            this._relayPanel92.Name = "_relayPanel92";
            // 
            // _relay92UI
            // 
            resources.ApplyResources(this._relay92UI, "_relay92UI");
            this._relay92UI.CustomButtonCaption = null;
            this._relay92UI.ID_Command = "Relay_Event92";
            this._relay92UI.ID_Status = "GCSystemStatus_Relay92";
            this._relay92UI.InternalValue = null;
            this._relay92UI.InternalValue_False = "NC";
            this._relay92UI.InternalValue_True = "NO";
            this._relay92UI.Name = "_relay92UI";
            // 
            // _relayPanel91
            // 
            resources.ApplyResources(this._relayPanel91, "_relayPanel91");
            // 
            // _relayPanel91.ClientArea
            // 
            resources.ApplyResources(this._relayPanel91.ClientArea, "_relayPanel91.ClientArea");
            this._relayPanel91.ClientArea.Controls.Add(this._relay91UI);
            this._relayPanel91.Name = "_relayPanel91";
            // 
            // _relay91UI
            // 
            resources.ApplyResources(this._relay91UI, "_relay91UI");
            this._relay91UI.CustomButtonCaption = null;
            this._relay91UI.ID_Command = "Relay_Event91";
            this._relay91UI.ID_Status = "GCSystemStatus_Relay91";
            this._relay91UI.InternalValue = null;
            this._relay91UI.InternalValue_False = "NC";
            this._relay91UI.InternalValue_True = "NO";
            this._relay91UI.Name = "_relay91UI";
            // 
            // RelayUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._relayCtrlPanel);
            this.Name = "RelayUI";
            _relayCtrlPanel.ClientArea.ResumeLayout(false);
            _relayCtrlPanel.ResumeLayout(false);
            _btnPanel.ClientArea.ResumeLayout(false);
            _btnPanel.ResumeLayout(false);
            _relayPanel16.ClientArea.ResumeLayout(false);
            _relayPanel16.ResumeLayout(false);
            _relayPanel15.ClientArea.ResumeLayout(false);
            _relayPanel15.ResumeLayout(false);
            _relayPanel14.ClientArea.ResumeLayout(false);
            _relayPanel14.ResumeLayout(false);
            _relayPanel13.ClientArea.ResumeLayout(false);
            _relayPanel13.ResumeLayout(false);
            _relayPanel12.ClientArea.ResumeLayout(false);
            _relayPanel12.ResumeLayout(false);
            _relayPanel11.ClientArea.ResumeLayout(false);
            _relayPanel11.ResumeLayout(false);
            _relayPanel10.ClientArea.ResumeLayout(false);
            _relayPanel10.ResumeLayout(false);
            _relayPanel9.ClientArea.ResumeLayout(false);
            _relayPanel9.ResumeLayout(false);
            _relayPanel8.ClientArea.ResumeLayout(false);
            _relayPanel8.ResumeLayout(false);
            _relayPanel7.ClientArea.ResumeLayout(false);
            _relayPanel7.ResumeLayout(false);
            _relayPanel6.ClientArea.ResumeLayout(false);
            _relayPanel6.ResumeLayout(false);
            _relayPanel5.ClientArea.ResumeLayout(false);
            _relayPanel5.ResumeLayout(false);
            _relayPanel4.ClientArea.ResumeLayout(false);
            _relayPanel4.ResumeLayout(false);
            _relayPanel3.ClientArea.ResumeLayout(false);
            _relayPanel3.ResumeLayout(false);
            _relayPanel2.ClientArea.ResumeLayout(false);
            _relayPanel2.ResumeLayout(false);
            _relayPanel1.ClientArea.ResumeLayout(false);
            _relayPanel1.ResumeLayout(false);
            _relayPanel94.ClientArea.ResumeLayout(false);
            _relayPanel94.ResumeLayout(false);
            _relayPanel93.ClientArea.ResumeLayout(false);
            _relayPanel93.ResumeLayout(false);
            _relayPanel92.ClientArea.ResumeLayout(false);
            _relayPanel92.ResumeLayout(false);
            _relayPanel91.ClientArea.ResumeLayout(false);
            _relayPanel91.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private Infragistics.Win.Misc.UltraButton _btClose;
        private Infragistics.Win.Misc.UltraPanel _relayCtrlPanel;
        private IndicateControlRelayUI _relay16UI;
        private IndicateControlRelayUI _relay15UI;
        private IndicateControlRelayUI _relay14UI;
        private IndicateControlRelayUI _relay13UI;
        private IndicateControlRelayUI _relay12UI;
        private IndicateControlRelayUI _relay11UI;
        private IndicateControlRelayUI _relay10UI;
        private IndicateControlRelayUI _relay9UI;
        private IndicateControlRelayUI _relay8UI;
        private IndicateControlRelayUI _relay7UI;
        private IndicateControlRelayUI _relay6UI;
        private IndicateControlRelayUI _relay5UI;
        private IndicateControlRelayUI _relay4UI;
        private IndicateControlRelayUI _relay3UI;
        private IndicateControlRelayUI _relay2UI;
        private IndicateControlRelayUI _relay1UI;
        private IndicateControlRelayUI _relay94UI;
        private IndicateControlRelayUI _relay93UI;
        private IndicateControlRelayUI _relay92UI;
        private IndicateControlRelayUI _relay91UI;
        private Infragistics.Win.Misc.UltraPanel _btnPanel;
        private Infragistics.Win.Misc.UltraPanel _relayPanel16;
        private Infragistics.Win.Misc.UltraPanel _relayPanel15;
        private Infragistics.Win.Misc.UltraPanel _relayPanel14;
        private Infragistics.Win.Misc.UltraPanel _relayPanel13;
        private Infragistics.Win.Misc.UltraPanel _relayPanel12;
        private Infragistics.Win.Misc.UltraPanel _relayPanel11;
        private Infragistics.Win.Misc.UltraPanel _relayPanel10;
        private Infragistics.Win.Misc.UltraPanel _relayPanel9;
        private Infragistics.Win.Misc.UltraPanel _relayPanel8;
        private Infragistics.Win.Misc.UltraPanel _relayPanel7;
        private Infragistics.Win.Misc.UltraPanel _relayPanel6;
        private Infragistics.Win.Misc.UltraPanel _relayPanel5;
        private Infragistics.Win.Misc.UltraPanel _relayPanel4;
        private Infragistics.Win.Misc.UltraPanel _relayPanel3;
        private Infragistics.Win.Misc.UltraPanel _relayPanel2;
        private Infragistics.Win.Misc.UltraPanel _relayPanel1;
        private Infragistics.Win.Misc.UltraPanel _relayPanel94;
        private Infragistics.Win.Misc.UltraPanel _relayPanel93;
        private Infragistics.Win.Misc.UltraPanel _relayPanel92;
        private Infragistics.Win.Misc.UltraPanel _relayPanel91;

    }
}
