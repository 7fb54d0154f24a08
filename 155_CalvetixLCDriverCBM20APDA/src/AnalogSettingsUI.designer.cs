namespace Calvetix.LCDriver.CBM20A.PDA
{
	partial class AnalogSettingsUI
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// アナログ設定Ch4
		/// </summary>
		private ChannelSettingsUI _channel4;

		/// <summary>
		/// アナログ設定Ch3
		/// </summary>
		private ChannelSettingsUI _channel3;

		/// <summary>
		/// アナログ設定Ch2
		/// </summary>
		private ChannelSettingsUI _channel2;

		/// <summary>
		/// アナログ設定Ch1
		/// </summary>
		private ChannelSettingsUI _channel1;

		/// <summary>
		/// データ獲得項目設定ラベル
		/// </summary>
		private Infragistics.Win.Misc.UltraLabel _ultraLabelDataAcquisitionSetting;

		/// <summary>
		/// 3Dマージボタン
		/// </summary>
		private Infragistics.Win.Misc.UltraButton _ultraButtonImport;

		/// <summary>
		/// 使用リファレンス値チェックボックス
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckUseReference;

		/// <summary>
		/// Ch名ラベル
		/// </summary>
		private Infragistics.Win.Misc.UltraLabel _ultraLabelCh1;

		/// <summary>
		/// Ch名ラベル2
		/// </summary>
		private Infragistics.Win.Misc.UltraLabel _ultraLabelCh2;

		/// <summary>
		/// Ch名ラベル4
		/// </summary>
		private Infragistics.Win.Misc.UltraLabel _ultraLabelCh4;

		/// <summary>
		/// Ch名ラベル3
		/// </summary>
		private Infragistics.Win.Misc.UltraLabel _ultraLabelCh3;

		/// <summary>
		/// TableLayoutPanel
		/// </summary>
		private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;

		/// <summary>
		/// 3Dマージボタン用のパネル
		/// </summary>
		private Infragistics.Win.Misc.UltraPanel _ultraPanelImport;

		/// <summary>
		/// アナログ設定用のパネル
		/// </summary>
		private Infragistics.Win.Misc.UltraPanel _ultraPanelAnalog;

		/// <summary>
		/// 使用するリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalogSettingsUI));
			this._ultraLabelDataAcquisitionSetting = new Infragistics.Win.Misc.UltraLabel();
			this._ultraButtonImport = new Infragistics.Win.Misc.UltraButton();
			this._ultraCheckUseReference = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this._ultraLabelCh1 = new Infragistics.Win.Misc.UltraLabel();
			this._ultraLabelCh2 = new Infragistics.Win.Misc.UltraLabel();
			this._ultraLabelCh4 = new Infragistics.Win.Misc.UltraLabel();
			this._ultraLabelCh3 = new Infragistics.Win.Misc.UltraLabel();
			this._channel4 = new Calvetix.LCDriver.CBM20A.PDA.ChannelSettingsUI();
			this._channel3 = new Calvetix.LCDriver.CBM20A.PDA.ChannelSettingsUI();
			this._channel2 = new Calvetix.LCDriver.CBM20A.PDA.ChannelSettingsUI();
			this._channel1 = new Calvetix.LCDriver.CBM20A.PDA.ChannelSettingsUI();
			this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this._ultraPanelImport = new Infragistics.Win.Misc.UltraPanel();
			this._ultraPanelAnalog = new Infragistics.Win.Misc.UltraPanel();
			((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraCheckUseReference)).BeginInit();
			this._tableLayoutPanel.SuspendLayout();
			this._ultraPanelImport.ClientArea.SuspendLayout();
			this._ultraPanelImport.SuspendLayout();
			this._ultraPanelAnalog.ClientArea.SuspendLayout();
			this._ultraPanelAnalog.SuspendLayout();
			this.SuspendLayout();
			// 
			// _ultraLabelDataAcquisitionSetting
			// 
			resources.ApplyResources(this._ultraLabelDataAcquisitionSetting, "_ultraLabelDataAcquisitionSetting");
			this._ultraLabelDataAcquisitionSetting.Name = "_ultraLabelDataAcquisitionSetting";
			// 
			// _ultraButtonImport
			// 
			resources.ApplyResources(this._ultraButtonImport, "_ultraButtonImport");
			this._ultraButtonImport.Name = "_ultraButtonImport";
			this._ultraButtonImport.Click += new System.EventHandler(this._ultraButtonImport_Click);
			// 
			// _ultraCheckUseReference
			// 
			resources.ApplyResources(this._ultraCheckUseReference, "_ultraCheckUseReference");
			this._ultraCheckUseReference.Name = "_ultraCheckUseReference";
			this._ultraCheckUseReference.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckUseReference_ValidateCheckState);
			// 
			// _ultraLabelCh1
			// 
			resources.ApplyResources(this._ultraLabelCh1, "_ultraLabelCh1");
			this._ultraLabelCh1.Name = "_ultraLabelCh1";
			// 
			// _ultraLabelCh2
			// 
			resources.ApplyResources(this._ultraLabelCh2, "_ultraLabelCh2");
			this._ultraLabelCh2.Name = "_ultraLabelCh2";
			// 
			// _ultraLabelCh4
			// 
			resources.ApplyResources(this._ultraLabelCh4, "_ultraLabelCh4");
			this._ultraLabelCh4.Name = "_ultraLabelCh4";
			// 
			// _ultraLabelCh3
			// 
			resources.ApplyResources(this._ultraLabelCh3, "_ultraLabelCh3");
			this._ultraLabelCh3.Name = "_ultraLabelCh3";
			// 
			// _channel4
			// 
			this._channel4.ChannelNumber = "4";
			this._channel4.ChannelType = Calvetix.LCDriver.CBM20A.PDA.ChannelSettingsUI.EnumChannelType.Analog;
			resources.ApplyResources(this._channel4, "_channel4");
			this._channel4.Name = "_channel4";
			this._channel4.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.channel_DirtyEvent);
			this._channel4.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.channel_AddErrorEvent);
			// 
			// _channel3
			// 
			this._channel3.ChannelNumber = "3";
			this._channel3.ChannelType = Calvetix.LCDriver.CBM20A.PDA.ChannelSettingsUI.EnumChannelType.Analog;
			resources.ApplyResources(this._channel3, "_channel3");
			this._channel3.Name = "_channel3";
			this._channel3.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.channel_DirtyEvent);
			this._channel3.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.channel_AddErrorEvent);
			// 
			// _channel2
			// 
			this._channel2.ChannelNumber = "2";
			this._channel2.ChannelType = Calvetix.LCDriver.CBM20A.PDA.ChannelSettingsUI.EnumChannelType.Analog;
			resources.ApplyResources(this._channel2, "_channel2");
			this._channel2.Name = "_channel2";
			this._channel2.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.channel_DirtyEvent);
			this._channel2.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.channel_AddErrorEvent);
			// 
			// _channel1
			// 
			this._channel1.ChannelNumber = "1";
			this._channel1.ChannelType = Calvetix.LCDriver.CBM20A.PDA.ChannelSettingsUI.EnumChannelType.Analog;
			resources.ApplyResources(this._channel1, "_channel1");
			this._channel1.Name = "_channel1";
			this._channel1.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.channel_DirtyEvent);
			this._channel1.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.channel_AddErrorEvent);
			// 
			// _tableLayoutPanel
			// 
			resources.ApplyResources(this._tableLayoutPanel, "_tableLayoutPanel");
			this._tableLayoutPanel.Controls.Add(this._ultraPanelImport, 0, 0);
			this._tableLayoutPanel.Controls.Add(this._ultraPanelAnalog, 0, 1);
			this._tableLayoutPanel.Name = "_tableLayoutPanel";
			// 
			// _ultraPanelImport
			// 
			this._ultraPanelImport.ClientArea.Controls.Add(this._ultraButtonImport);
			resources.ApplyResources(this._ultraPanelImport, "_ultraPanelImport");
			this._ultraPanelImport.Name = "_ultraPanelImport";
			// 
			// _ultraPanelAnalog
			// 
			this._ultraPanelAnalog.ClientArea.Controls.Add(this._ultraLabelDataAcquisitionSetting);
			this._ultraPanelAnalog.ClientArea.Controls.Add(this._ultraLabelCh4);
			this._ultraPanelAnalog.ClientArea.Controls.Add(this._channel4);
			this._ultraPanelAnalog.ClientArea.Controls.Add(this._ultraLabelCh3);
			this._ultraPanelAnalog.ClientArea.Controls.Add(this._channel3);
			this._ultraPanelAnalog.ClientArea.Controls.Add(this._ultraLabelCh2);
			this._ultraPanelAnalog.ClientArea.Controls.Add(this._channel2);
			this._ultraPanelAnalog.ClientArea.Controls.Add(this._ultraLabelCh1);
			this._ultraPanelAnalog.ClientArea.Controls.Add(this._channel1);
			this._ultraPanelAnalog.ClientArea.Controls.Add(this._ultraCheckUseReference);
			resources.ApplyResources(this._ultraPanelAnalog, "_ultraPanelAnalog");
			this._ultraPanelAnalog.Name = "_ultraPanelAnalog";
			// 
			// AnalogSettingsUI
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._tableLayoutPanel);
			this.Name = "AnalogSettingsUI";
			((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraCheckUseReference)).EndInit();
			this._tableLayoutPanel.ResumeLayout(false);
			this._ultraPanelImport.ClientArea.ResumeLayout(false);
			this._ultraPanelImport.ResumeLayout(false);
			this._ultraPanelAnalog.ClientArea.ResumeLayout(false);
			this._ultraPanelAnalog.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
