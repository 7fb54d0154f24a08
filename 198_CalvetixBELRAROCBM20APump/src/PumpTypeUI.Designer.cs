namespace Calvetix.BELRARO.CBM20A.Pump
{
	partial class PumpTypeUI
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region コンポーネント デザイナで生成されたコード

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PumpTypeUI));
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this._ultraTabPagePumpA = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this._configPumpA = new PumpConfigUI();
            this._ultraTabPagePumpB = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this._configPumpB = new PumpConfigUI();
            this._ultraTabPagePumpC = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this._configPumpC = new PumpConfigUI();
            this._ultraTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this._ultraTabSharedControlsPage = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this._ultraPanelIsoPump = new Infragistics.Win.Misc.UltraPanel();
            this._ultraTabPagePumpA.SuspendLayout();
            this._ultraTabPagePumpB.SuspendLayout();
            this._ultraTabPagePumpC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTab)).BeginInit();
            this._ultraTab.SuspendLayout();
            this._ultraPanelIsoPump.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraTabPagePumpA
            // 
            this._ultraTabPagePumpA.Controls.Add(this._configPumpA);
            resources.ApplyResources(this._ultraTabPagePumpA, "_ultraTabPagePumpA");
            this._ultraTabPagePumpA.Name = "_ultraTabPagePumpA";
            //
            // _configPumpA
            // 
            resources.ApplyResources(this._configPumpA, "_configPumpA");
            this._configPumpA.MinimumSize = new System.Drawing.Size(528, 233);
            this._configPumpA.Name = "_configPumpA";
            this._configPumpA.ChangedValveType += new System.EventHandler<PumpConfigUI.ChangedSolenoidValveTypeEventArgs>(_configPump_ChangedValveType);
            // 
            // _ultraTabPagePumpB
            // 
            this._ultraTabPagePumpB.Controls.Add(this._configPumpB);
            resources.ApplyResources(this._ultraTabPagePumpB, "_ultraTabPagePumpB");
            this._ultraTabPagePumpB.Name = "_ultraTabPagePumpB";
            //
            // _configPumpB
            // 
            resources.ApplyResources(this._configPumpB, "_configPumpB");
            this._configPumpB.MinimumSize = new System.Drawing.Size(528, 233);
            this._configPumpB.Name = "_configPumpB";
            // 
            // _ultraTabPagePumpC
            // 
            this._ultraTabPagePumpC.Controls.Add(this._configPumpC);
            resources.ApplyResources(this._ultraTabPagePumpC, "_ultraTabPagePumpC");
            this._ultraTabPagePumpC.Name = "_ultraTabPagePumpC";
            //
            // _configPumpC
            // 
            resources.ApplyResources(this._configPumpC, "_configPumpC");
            this._configPumpC.MinimumSize = new System.Drawing.Size(528, 233);
            this._configPumpC.Name = "_configPumpC";
            // 
            // _ultraTab
            // 
            this._ultraTab.CloseButtonLocation = Infragistics.Win.UltraWinTabs.TabCloseButtonLocation.HeaderArea;
            this._ultraTab.Controls.Add(this._ultraTabSharedControlsPage);
            this._ultraTab.Controls.Add(this._ultraTabPagePumpA);
            this._ultraTab.Controls.Add(this._ultraTabPagePumpB);
            this._ultraTab.Controls.Add(this._ultraTabPagePumpC);
            resources.ApplyResources(this._ultraTab, "_ultraTab");
            this._ultraTab.Name = "_ultraTab";
            appearance19.BackColor = System.Drawing.SystemColors.Control;
            this._ultraTab.SelectedTabAppearance = appearance19;
            this._ultraTab.SharedControlsPage = this._ultraTabSharedControlsPage;

            ultraTab1.TabPage = this._ultraTabPagePumpA;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab1.ForceApplyResources = "";
            ultraTab2.TabPage = this._ultraTabPagePumpB;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            ultraTab2.ForceApplyResources = "";
            ultraTab3.TabPage = this._ultraTabPagePumpC;
            resources.ApplyResources(ultraTab3, "ultraTab3");
            ultraTab3.ForceApplyResources = "";
            this._ultraTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            this._ultraTab.TabSize = new System.Drawing.Size(0, 20);
            // 
            // _ultraTabSharedControlsPage
            // 
            resources.ApplyResources(this._ultraTabSharedControlsPage, "_ultraTabSharedControlsPage");
            this._ultraTabSharedControlsPage.Name = "_ultraTabSharedControlsPage";
            // 
            // _ultraPanelIsoPump
            // 
            appearance9.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this._ultraPanelIsoPump.Appearance = appearance9;
            this._ultraPanelIsoPump.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            resources.ApplyResources(this._ultraPanelIsoPump, "_ultraPanelIsoPump");
            this._ultraPanelIsoPump.Name = "_ultraPanelIsoPump";
            // 
            // PumpTypeUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraTab);
            this.Controls.Add(this._ultraPanelIsoPump);
            this.Name = "PumpTypeUI";
            this._ultraTabPagePumpA.ResumeLayout(false);
            this._ultraTabPagePumpB.ResumeLayout(false);
            this._ultraTabPagePumpC.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraTab)).EndInit();
            this._ultraTab.ResumeLayout(false);
            this._ultraPanelIsoPump.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region 内部コントロール定義
		private Infragistics.Win.UltraWinTabControl.UltraTabControl _ultraTab;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage _ultraTabSharedControlsPage;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl _ultraTabPagePumpA;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl _ultraTabPagePumpB;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl _ultraTabPagePumpC;

		private PumpConfigUI _configPumpA;
		private PumpConfigUI _configPumpB;
		private PumpConfigUI _configPumpC;
		private Infragistics.Win.Misc.UltraPanel _ultraPanelIsoPump;
		#endregion

	}
}
