/*
 * Provides the settings screen for a pump module as a WinForms control. The constructor fills the
 * valve and outlet-port combo boxes and binds one ConfigUIData instance to both the base class and
 * _bindingSource, so edits on screen go straight into that object. OnSetConfigSettings loads the
 * XML settings, applies the read-only state and shows the flow-path group only for MT models.
 * Picking a valve model shows or hides the port panels and shifts the layout to match. The system
 * check reads a parameter object from _data and writes the delivered-volume total back into it.
 */
using System;
using System.Windows.Forms;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.LC2030.IntegratedBaseData.Resources;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;

namespace Calvetix.LCDriver.LC2030.Pump
{
	/// <summary>
	/// ポンプモジュール構成設定画面の説明です。
	/// </summary>
	public class ConfigUI : ConfigModuleBaseUI, INotifyChangedCombineConfig
	{
		#region コンストラクタ

		/// <summary>
		/// ポンプモジュール構成設定画面コンストラクタです。
		/// </summary>
		public ConfigUI() : base()
		{
			// この呼び出しは、Windows フォーム デザイナで必要です。
			InitializeComponent();

			// UIクラスの初期化
			base.BindingSource = _data; // システムチェック共用

			// このフィールドを設定することで、データソースと画面の値の相互関連付けを自動で行う
			_bindingSource.DataSource = _data;

			//表示フォーマットの初期化
			this._ultraComboEditorSolenoidValve.Items.Clear();
            // The valve handler decides what to show by comparing the combo Text with
            // GetSolenoidValveText, so these display texts must stay identical to what that method
            // returns.
            this._ultraComboEditorSolenoidValve.Items.Add(EnumSolenoidValveModel.None, ValveType.GetSolenoidValveText(EnumSolenoidValveModel.None));
            this._ultraComboEditorSolenoidValve.Items.Add(EnumSolenoidValveModel.FCV11AL, ValveType.GetSolenoidValveText(EnumSolenoidValveModel.FCV11AL));
            this._ultraComboEditorSolenoidValve.Items.Add(EnumSolenoidValveModel.FCV11ALS, ValveType.GetSolenoidValveText(EnumSolenoidValveModel.FCV11ALS));

			// Each outlet combo gets ports A to D, and its Text is bound to Out1Port, Out2Port or
			// Out3Port, so the names shown here are the values that are stored.
			this._ultraComboEditorOut1Port.Items.Clear();
			this._ultraComboEditorOut1Port.Items.Add(ConfigData.EnumMobilePhasePort.A, NamedStrings.PortNameA);
			this._ultraComboEditorOut1Port.Items.Add(ConfigData.EnumMobilePhasePort.B, NamedStrings.PortNameB);
			this._ultraComboEditorOut1Port.Items.Add(ConfigData.EnumMobilePhasePort.C, NamedStrings.PortNameC);
			this._ultraComboEditorOut1Port.Items.Add(ConfigData.EnumMobilePhasePort.D, NamedStrings.PortNameD);

			this._ultraComboEditorOut2Port.Items.Clear();
			this._ultraComboEditorOut2Port.Items.Add(ConfigData.EnumMobilePhasePort.A, NamedStrings.PortNameA);
			this._ultraComboEditorOut2Port.Items.Add(ConfigData.EnumMobilePhasePort.B, NamedStrings.PortNameB);
			this._ultraComboEditorOut2Port.Items.Add(ConfigData.EnumMobilePhasePort.C, NamedStrings.PortNameC);
			this._ultraComboEditorOut2Port.Items.Add(ConfigData.EnumMobilePhasePort.D, NamedStrings.PortNameD);

			this._ultraComboEditorOut3Port.Items.Clear();
			this._ultraComboEditorOut3Port.Items.Add(ConfigData.EnumMobilePhasePort.A, NamedStrings.PortNameA);
			this._ultraComboEditorOut3Port.Items.Add(ConfigData.EnumMobilePhasePort.B, NamedStrings.PortNameB);
			this._ultraComboEditorOut3Port.Items.Add(ConfigData.EnumMobilePhasePort.C, NamedStrings.PortNameC);
			this._ultraComboEditorOut3Port.Items.Add(ConfigData.EnumMobilePhasePort.D, NamedStrings.PortNameD);
		}
		#endregion

        /// <summary>
        /// ポンプコンフィグ変更データを返します。
        /// </summary>
        /// <returns>ポンプコンフィグ変更データ</returns>
        public IChangedCombinedConfig GetModuleConfigUIData()
        {
            // Returns the same _data field that the constructor gave to both binding sources.
            return this._data;
        }

        #region プロパティ

        /// <summary>ポンプモジュール構成データクラス</summary>
		private ConfigUIData _data = new ConfigUIData();

		#endregion

		#region システムチェック

		/// <summary>
		/// システムチェックパラメータ取得処理
		/// </summary>
		/// <returns>システムチェックパラメータ</returns>
		protected override ConfigUISystemCheckData GetSystemCheckSettingsParameter()
		{
			// Copies the current read-only flag into the check data on every call, so the system
			// check sees the screen's present mode.
			_data.ConfigUISystemCheckData.IsReadOnly = _data.ReadOnly;
			return _data.ConfigUISystemCheckData;
		}

		/// <summary>
		/// システムチェックパラメータ反映処理
		/// </summary>
		/// <param name="updateData">更新対象のタイプの配列([0]:送液積算量)</param>
		protected override void UpdateSystemCheckSettingsParameter(System.Collections.Generic.List<IConfigUISystemCheckParameter> updateData)
		{
			// A null or empty list leaves TotalDeliveredVolumeLR unchanged.
			if (updateData == null)
			{
				return;
			}

			if (updateData.Count == 0)
			{
				return;
			}

			// システムチェックパラメータ:送液積算量
			SystemCheckParameterInt updateTotalDeliveredVolumeLR = updateData[0] as SystemCheckParameterInt;
			// Only the first entry is read, and it must be a SystemCheckParameterInt; any further
			// entries are ignored.
			_data.TotalDeliveredVolumeLR = updateTotalDeliveredVolumeLR.Parameter;

		}
		#endregion

		#region メソッド
		#region ユーザーズロジック
		/// <summary>
		/// 電磁弁変更時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _ultraComboEditorSolenoidValve_ValueChanged(object sender, EventArgs e)
		{
			// なし以外を選択した場合は、ポート選択を表示する
            if (_ultraComboEditorSolenoidValve.Text != ValveType.GetSolenoidValveText(EnumSolenoidValveModel.None))
            {
                // ポートが表示されていない場合は
				if (_ultraPanelPort.Visible == false && _ultraPanelPort2.Visible == false)
				{
					// 要素位置変更
					_ultraGroupSolenoidValve.Height += _ultraPanelPort.Height;
					// Grows the valve group by one port-panel height and moves the flow-path group
					// down by the same amount; for example, with a 40-pixel panel, a group 60 high
					// becomes 100 and a flow-path top of 120 becomes 160.
					_ultraGroupBoxFlowPath.Top += _ultraPanelPort.Height;
				}
				// Every model other than None shows at least the first outlet selector.
				_ultraPanelPort.Visible = true;
			}
			// なしを選択した場合は、ポート選択を非表示にする
			else
			{
				// ポート選択が表示されていた場合は
				if (_ultraPanelPort.Visible || _ultraPanelPort2.Visible)
				{
					// The shift is undone only if a port panel was visible, so picking None twice
					// does not shrink the group twice. _ultraPanelPort2 sits inside
					// _ultraPanelPort, so one panel height covers both.
					_ultraGroupSolenoidValve.Height -= _ultraPanelPort.Height;
					_ultraGroupBoxFlowPath.Top -= _ultraPanelPort.Height;
				}
				_ultraPanelPort.Visible = false;
				// Returns early, so the Port2 branch below is skipped; Port2 is hidden along with
				// its parent panel.
				return;
			}

			//4Vから4Vポートが追加された場合、Port2を表示。
			if (_ultraComboEditorSolenoidValve.Text == ValveType.GetSolenoidValveText(EnumSolenoidValveModel.FCV11AL))
			{
				// FCV11AL also shows outlets 2 and 3, then calls _data.PostValueCheck.
				_ultraPanelPort2.Visible = true;
				_data.PostValueCheck();
			}
			else
			{
				// Other models, such as FCV11ALS, show only outlet 1.
				_ultraPanelPort2.Visible = false;
			}
		}

		#region オーバーライド

		/// <summary>
		/// 構成設定反映処理です。
		/// </summary>
		/// <param name="xmlConfigSettings">構成設定</param>
		protected override void OnSetConfigSettings(string xmlConfigSettings)
		{
			// The settings are loaded first, so UpdateReadonly and GetModel both work on the
			// loaded values.
			_bindingData.Set(xmlConfigSettings);

			//編集不可設定
			this.UpdateReadonly();

            // This runs after UpdateReadonly, so the flow-path editors get their ReadOnly value
            // there only if the group was already visible at that moment.
            this._ultraGroupBoxFlowPath.Visible = DeviceType.IsMTModel(this._data.GetModel());
        }

        /// <summary>
        /// 編集不可
        /// </summary>
        /// <param name="readOnly"></param>
		protected override void OnSetReadOnlyMode(bool readOnly)
		{
			// 親の処理を実行
			base.OnSetReadOnlyMode(readOnly);

			//編集不可設定
			this.UpdateReadonly();
		}

		///<summary>
		///編集不可
		///</summary>
		private void UpdateReadonly()
		{
			//編集不可フラグ
			bool readOnly = _data.ReadOnly || _data.HasDeviceconfig;

			// 各コントロールの編集可否を設定
			_ultraComboEditorSolenoidValve.ReadOnly = readOnly;

			// readOnly is true in read-only mode or when HasDeviceconfig is set. It is applied
			// only to editors in visible panels; hidden editors keep their current state until the
			// panel is shown and this method runs again.
			if (_ultraPanelPort.Visible == true)
			{
			    _ultraComboEditorOut1Port.ReadOnly = readOnly;

				if (_ultraPanelPort2.Visible == true)
				{
				    _ultraComboEditorOut2Port.ReadOnly = readOnly;
				    _ultraComboEditorOut3Port.ReadOnly = readOnly;
				}
			}

            // The four volume editors follow the same rule, depending on whether the flow-path
            // group is visible.
            if (this._ultraGroupBoxFlowPath.Visible == true)
		    {
				_calvetixNumericEditorMixerVolume1.ReadOnly = readOnly;
				_calvetixNumericEditorMixerVolume2.ReadOnly = readOnly;
				_calvetixNumericEditorDelayVolume1.ReadOnly = readOnly;
				_calvetixNumericEditorDelayVolume2.ReadOnly = readOnly;
			}
		}

		#endregion
		#endregion


		#region パブリックメソッド
		/// <summary>
		/// 入力値チェック処理です。
		/// </summary>
		/// <remarks>構成設定ダイヤログを[OK]で閉じる時にチェックを行い、チェックORの場合は変更を保存せず構成設定画面を閉じます。</remarks>
		public bool ValidateCheck()
		{
			// 入力チェック
			return _data.Validate();
		}
		#endregion

		#region イベント処理
		/// <summary>
		/// Wired to _bindingSource.CurrentItemChanged in InitializeComponent; any change to the
		/// bound item is reported to the base class as a dirty screen.
		/// </summary>
		private void _bindingSource_CurrentChanged(object sender, EventArgs e)
		{
			// コンフィグ画面が変更されたことを送る
			base.FireDirtyEvent();
		}
		#endregion
		#endregion

		#region Windows フォーム デザイナで生成されたコード 

		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
        private System.ComponentModel.IContainer components;
		/// <summary>
		/// Holds the valve label, the valve combo and _ultraPanelPort; the valve handler changes
		/// its Height.
		/// </summary>
		private Infragistics.Win.Misc.UltraGroupBox _ultraGroupSolenoidValve;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboEditorSolenoidValve;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboEditorOut1Port;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboEditorOut2Port;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor _ultraComboEditorOut3Port;
		private ErrorProvider _errorProvider;
		private BindingSource _bindingSource;
		/// <summary>
		/// Contains outlet 1 and the nested _ultraPanelPort2, which holds outlets 2 and 3.
		/// </summary>
		private global::Infragistics.Win.Misc.UltraPanel _ultraPanelPort;
		private global::Infragistics.Win.Misc.UltraPanel _ultraPanelPort2;
		/// <summary>
		/// Its Top moves with the valve group's height, and it is visible only for MT models.
		/// </summary>
		private global::Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxFlowPath;
		private global::Infragistics.Win.Misc.UltraLabel _ultraLabelMixerVolumeUnit1;
		private global::Infragistics.Win.Misc.UltraLabel _ultraLabelDelayVolume;
		private global::Infragistics.Win.Misc.UltraLabel _ultraLabelMixerVolume;
		private global::Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextEditorName2;
		private global::Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextEditorName1;
		private global::Infragistics.Win.Misc.UltraLabel _ultraLabelName1;
		private global::Infragistics.Win.Misc.UltraLabel _ultraLabelFlowPath2;
		private global::Infragistics.Win.Misc.UltraLabel _ultraLabelFlowPath1;
		private global::Infragistics.Win.Misc.UltraLabel _ultraLabelDelayVolumeUnit2;
		private global::Infragistics.Win.Misc.UltraLabel _ultraLabelDelayVolumeUnit1;
		private global::Infragistics.Win.Misc.UltraLabel _ultraLabelMixerVolumeUnit2;
		/// <summary>
		/// The four volume editors use the mask "nnn", MaxLength 15 and no min or max limit, and
		/// are bound to the string properties DelayVolume1Text, DelayVolume2Text, MixerVolume1Text
		/// and MixerVolume2Text.
		/// </summary>
		private global::Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _calvetixNumericEditorDelayVolume2;
		private global::Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _calvetixNumericEditorMixerVolume1;
		private global::Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _calvetixNumericEditorDelayVolume1;
		private global::Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _calvetixNumericEditorMixerVolume2;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only on an explicit Dispose, not from a finalizer,
			// and the base class is always called after.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナサポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelOut2;
            Infragistics.Win.Misc.UltraLabel _ultraLabelOut3;
            Infragistics.Win.Misc.UltraLabel _ultraLabelOut1;
            Infragistics.Win.Misc.UltraLabel _ultraLabelPort;
            Infragistics.Win.Misc.UltraLabel ultraLabelValveType;
            this._ultraPanelPort = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanelPort2 = new Infragistics.Win.Misc.UltraPanel();
            this._ultraComboEditorOut2Port = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboEditorOut3Port = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraComboEditorOut1Port = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraGroupSolenoidValve = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraComboEditorSolenoidValve = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraGroupBoxFlowPath = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraLabelMixerVolumeUnit2 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelDelayVolumeUnit2 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelDelayVolumeUnit1 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelMixerVolumeUnit1 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelDelayVolume = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelMixerVolume = new Infragistics.Win.Misc.UltraLabel();
            this._ultraTextEditorName2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextEditorName1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraLabelName1 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelFlowPath2 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelFlowPath1 = new Infragistics.Win.Misc.UltraLabel();
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._calvetixNumericEditorDelayVolume2 = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._calvetixNumericEditorMixerVolume1 = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._calvetixNumericEditorDelayVolume1 = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._calvetixNumericEditorMixerVolume2 = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            _ultraLabelOut2 = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelOut3 = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelOut1 = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelPort = new Infragistics.Win.Misc.UltraLabel();
            ultraLabelValveType = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelPort.ClientArea.SuspendLayout();
            this._ultraPanelPort.SuspendLayout();
            this._ultraPanelPort2.ClientArea.SuspendLayout();
            this._ultraPanelPort2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboEditorOut2Port)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboEditorOut3Port)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboEditorOut1Port)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupSolenoidValve)).BeginInit();
            this._ultraGroupSolenoidValve.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboEditorSolenoidValve)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxFlowPath)).BeginInit();
            this._ultraGroupBoxFlowPath.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._calvetixNumericEditorDelayVolume2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._calvetixNumericEditorMixerVolume1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._calvetixNumericEditorDelayVolume1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._calvetixNumericEditorMixerVolume2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextEditorName2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextEditorName1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraButtonSystemCheck
            // 
            resources.ApplyResources(this._ultraButtonSystemCheck, "_ultraButtonSystemCheck");
            // 
            // _ultraLabelOut2
            // 
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelOut2.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelOut2, "_ultraLabelOut2");
            _ultraLabelOut2.Name = "_ultraLabelOut2";
            // 
            // _ultraLabelOut3
            // 
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelOut3.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelOut3, "_ultraLabelOut3");
            _ultraLabelOut3.Name = "_ultraLabelOut3";
            // 
            // _ultraLabelOut1
            // 
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            resources.ApplyResources(appearance3, "appearance3");
            _ultraLabelOut1.Appearance = appearance3;
            resources.ApplyResources(_ultraLabelOut1, "_ultraLabelOut1");
            _ultraLabelOut1.Name = "_ultraLabelOut1";
            // 
            // _ultraLabelPort
            // 
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            resources.ApplyResources(appearance4, "appearance4");
            _ultraLabelPort.Appearance = appearance4;
            resources.ApplyResources(_ultraLabelPort, "_ultraLabelPort");
            _ultraLabelPort.Name = "_ultraLabelPort";
            // 
            // ultraLabelValveType
            // 
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            ultraLabelValveType.Appearance = appearance5;
            resources.ApplyResources(ultraLabelValveType, "ultraLabelValveType");
            ultraLabelValveType.Name = "ultraLabelValveType";
            // 
            // _ultraPanelPort
            // 
            // 
            // _ultraPanelPort.ClientArea
            // 
            this._ultraPanelPort.ClientArea.Controls.Add(this._ultraPanelPort2);
            this._ultraPanelPort.ClientArea.Controls.Add(this._ultraComboEditorOut1Port);
            this._ultraPanelPort.ClientArea.Controls.Add(_ultraLabelOut1);
            this._ultraPanelPort.ClientArea.Controls.Add(_ultraLabelPort);
            resources.ApplyResources(this._ultraPanelPort, "_ultraPanelPort");
            this._ultraPanelPort.Name = "_ultraPanelPort";
            // 
            // _ultraPanelPort2
            // 
            // 
            // _ultraPanelPort2.ClientArea
            // 
            this._ultraPanelPort2.ClientArea.Controls.Add(_ultraLabelOut2);
            this._ultraPanelPort2.ClientArea.Controls.Add(this._ultraComboEditorOut2Port);
            this._ultraPanelPort2.ClientArea.Controls.Add(_ultraLabelOut3);
            this._ultraPanelPort2.ClientArea.Controls.Add(this._ultraComboEditorOut3Port);
            resources.ApplyResources(this._ultraPanelPort2, "_ultraPanelPort2");
            this._ultraPanelPort2.Name = "_ultraPanelPort2";
            // 
            // _ultraComboEditorOut2Port
            // 
            this._ultraComboEditorOut2Port.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "Out2Port", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraComboEditorOut2Port.DataBindings.Add(new System.Windows.Forms.Binding("ReadOnly", this._bindingSource, "HasDeviceconfig", true));
            this._ultraComboEditorOut2Port.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboEditorOut2Port, "_ultraComboEditorOut2Port");
            this._ultraComboEditorOut2Port.Name = "_ultraComboEditorOut2Port";
            // 
            // _ultraComboEditorOut3Port
            // 
            this._ultraComboEditorOut3Port.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "Out3Port", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraComboEditorOut3Port.DataBindings.Add(new System.Windows.Forms.Binding("ReadOnly", this._bindingSource, "HasDeviceconfig", true));
            this._ultraComboEditorOut3Port.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboEditorOut3Port, "_ultraComboEditorOut3Port");
            this._ultraComboEditorOut3Port.Name = "_ultraComboEditorOut3Port";
            // 
            // _ultraComboEditorOut1Port
            // 
            this._ultraComboEditorOut1Port.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "Out1Port", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraComboEditorOut1Port.DataBindings.Add(new System.Windows.Forms.Binding("ReadOnly", this._bindingSource, "HasDeviceconfig", true));
            this._ultraComboEditorOut1Port.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboEditorOut1Port, "_ultraComboEditorOut1Port");
            this._ultraComboEditorOut1Port.Name = "_ultraComboEditorOut1Port";
            // 
            // _ultraGroupSolenoidValve
            // 
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            resources.ApplyResources(appearance6, "appearance6");
            this._ultraGroupSolenoidValve.Appearance = appearance6;
            this._ultraGroupSolenoidValve.Controls.Add(ultraLabelValveType);
            this._ultraGroupSolenoidValve.Controls.Add(this._ultraComboEditorSolenoidValve);
            this._ultraGroupSolenoidValve.Controls.Add(this._ultraPanelPort);
            this._ultraGroupSolenoidValve.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.DialogText;
            resources.ApplyResources(this._ultraGroupSolenoidValve, "_ultraGroupSolenoidValve");
            this._ultraGroupSolenoidValve.Name = "_ultraGroupSolenoidValve";
            // 
            // _ultraComboEditorSolenoidValve
            // 
            this._ultraComboEditorSolenoidValve.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "SolenoidValve", true));
            this._ultraComboEditorSolenoidValve.DataBindings.Add(new System.Windows.Forms.Binding("ReadOnly", this._bindingSource, "HasDeviceconfig", true));
            this._ultraComboEditorSolenoidValve.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboEditorSolenoidValve, "_ultraComboEditorSolenoidValve");
            this._ultraComboEditorSolenoidValve.Name = "_ultraComboEditorSolenoidValve";
            this._ultraComboEditorSolenoidValve.ReadOnly = true;
            this._ultraComboEditorSolenoidValve.ValueChanged += new System.EventHandler(this._ultraComboEditorSolenoidValve_ValueChanged);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            this._errorProvider.DataSource = this._bindingSource;
            // 
            // _ultraGroupBoxFlowPath
            // 
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            resources.ApplyResources(appearance7, "appearance7");
            this._ultraGroupBoxFlowPath.Appearance = appearance7;
            this._ultraGroupBoxFlowPath.Controls.Add(this._calvetixNumericEditorDelayVolume2);
            this._ultraGroupBoxFlowPath.Controls.Add(this._calvetixNumericEditorMixerVolume1);
            this._ultraGroupBoxFlowPath.Controls.Add(this._calvetixNumericEditorDelayVolume1);
            this._ultraGroupBoxFlowPath.Controls.Add(this._calvetixNumericEditorMixerVolume2);
            this._ultraGroupBoxFlowPath.Controls.Add(this._ultraLabelMixerVolumeUnit2);
            this._ultraGroupBoxFlowPath.Controls.Add(this._ultraLabelDelayVolumeUnit2);
            this._ultraGroupBoxFlowPath.Controls.Add(this._ultraLabelDelayVolumeUnit1);
            this._ultraGroupBoxFlowPath.Controls.Add(this._ultraLabelMixerVolumeUnit1);
            this._ultraGroupBoxFlowPath.Controls.Add(this._ultraLabelDelayVolume);
            this._ultraGroupBoxFlowPath.Controls.Add(this._ultraLabelMixerVolume);
            this._ultraGroupBoxFlowPath.Controls.Add(this._ultraTextEditorName2);
            this._ultraGroupBoxFlowPath.Controls.Add(this._ultraTextEditorName1);
            this._ultraGroupBoxFlowPath.Controls.Add(this._ultraLabelName1);
            this._ultraGroupBoxFlowPath.Controls.Add(this._ultraLabelFlowPath2);
            this._ultraGroupBoxFlowPath.Controls.Add(this._ultraLabelFlowPath1);
            this._ultraGroupBoxFlowPath.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.DialogText;
            resources.ApplyResources(this._ultraGroupBoxFlowPath, "_ultraGroupBoxFlowPath");
            this._ultraGroupBoxFlowPath.Name = "_ultraGroupBoxFlowPath";
            // 
            // _ultraLabelMixerVolumeUnit2
            // 
            resources.ApplyResources(this._ultraLabelMixerVolumeUnit2, "_ultraLabelMixerVolumeUnit2");
            this._ultraLabelMixerVolumeUnit2.Name = "_ultraLabelMixerVolumeUnit2";
            // 
            // _ultraLabelDelayVolumeUnit2
            // 
            resources.ApplyResources(this._ultraLabelDelayVolumeUnit2, "_ultraLabelDelayVolumeUnit2");
            this._ultraLabelDelayVolumeUnit2.Name = "_ultraLabelDelayVolumeUnit2";
            // 
            // _ultraLabelDelayVolumeUnit1
            // 
            resources.ApplyResources(this._ultraLabelDelayVolumeUnit1, "_ultraLabelDelayVolumeUnit1");
            this._ultraLabelDelayVolumeUnit1.Name = "_ultraLabelDelayVolumeUnit1";
            // 
            // _ultraLabelMixerVolumeUnit1
            // 
            resources.ApplyResources(this._ultraLabelMixerVolumeUnit1, "_ultraLabelMixerVolumeUnit1");
            this._ultraLabelMixerVolumeUnit1.Name = "_ultraLabelMixerVolumeUnit1";
            // 
            // _ultraLabelDelayVolume
            // 
            resources.ApplyResources(this._ultraLabelDelayVolume, "_ultraLabelDelayVolume");
            this._ultraLabelDelayVolume.Name = "_ultraLabelDelayVolume";
            // 
            // _ultraLabelMixerVolume
            // 
            resources.ApplyResources(this._ultraLabelMixerVolume, "_ultraLabelMixerVolume");
            this._ultraLabelMixerVolume.Name = "_ultraLabelMixerVolume";
            // 
            // _ultraTextEditorName2
            // 
            this._ultraTextEditorName2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "FlowPathName2", true));
            resources.ApplyResources(this._ultraTextEditorName2, "_ultraTextEditorName2");
            this._ultraTextEditorName2.MaxLength = 50;
            this._ultraTextEditorName2.Name = "_ultraTextEditorName2";
            // 
            // _ultraTextEditorName1
            // 
            this._ultraTextEditorName1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "FlowPathName1", true));
            resources.ApplyResources(this._ultraTextEditorName1, "_ultraTextEditorName1");
            this._ultraTextEditorName1.MaxLength = 50;
            this._ultraTextEditorName1.Name = "_ultraTextEditorName1";
            // 
            // _ultraLabelName1
            // 
            resources.ApplyResources(this._ultraLabelName1, "_ultraLabelName1");
            this._ultraLabelName1.Name = "_ultraLabelName1";
            // 
            // _ultraLabelFlowPath2
            // 
            resources.ApplyResources(this._ultraLabelFlowPath2, "_ultraLabelFlowPath2");
            this._ultraLabelFlowPath2.Name = "_ultraLabelFlowPath2";
            // 
            // _ultraLabelFlowPath1
            // 
            resources.ApplyResources(this._ultraLabelFlowPath1, "_ultraLabelFlowPath1");
            this._ultraLabelFlowPath1.Name = "_ultraLabelFlowPath1";
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(global::Calvetix.LCDriver.LC2030.Pump.ConfigUIData);
            this._bindingSource.CurrentItemChanged += new System.EventHandler(this._bindingSource_CurrentChanged);
            // 
            // _calvetixNumericEditorDelayVolume2
            // 
            this._calvetixNumericEditorDelayVolume2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "DelayVolume2Text", true));
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            resources.ApplyResources(appearance8, "appearance8");
            this._calvetixNumericEditorDelayVolume2.Appearance = appearance8;
            this._calvetixNumericEditorDelayVolume2.IsRoundDigit = false;
            resources.ApplyResources(this._calvetixNumericEditorDelayVolume2, "_calvetixNumericEditorDelayVolume2");
            this._calvetixNumericEditorDelayVolume2.MaskInput = "nnn";
            this._calvetixNumericEditorDelayVolume2.MaxLength = 15;
            this._calvetixNumericEditorDelayVolume2.MaxValue = null;
            this._calvetixNumericEditorDelayVolume2.MinValue = null;
            this._calvetixNumericEditorDelayVolume2.Name = "_calvetixNumericEditorDelayVolume2";
            this._calvetixNumericEditorDelayVolume2.PromptChar = ' ';
            this._calvetixNumericEditorDelayVolume2.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.Default;
            // 
            // _calvetixNumericEditorMixerVolume1
            // 
            this._calvetixNumericEditorMixerVolume1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "MixerVolume1Text", true));
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            resources.ApplyResources(appearance9, "appearance9");
            this._calvetixNumericEditorMixerVolume1.Appearance = appearance9;
            this._calvetixNumericEditorMixerVolume1.IsRoundDigit = false;
            resources.ApplyResources(this._calvetixNumericEditorMixerVolume1, "_calvetixNumericEditorMixerVolume1");
            this._calvetixNumericEditorMixerVolume1.MaskInput = "nnn";
            this._calvetixNumericEditorMixerVolume1.MaxLength = 15;
            this._calvetixNumericEditorMixerVolume1.MaxValue = null;
            this._calvetixNumericEditorMixerVolume1.MinValue = null;
            this._calvetixNumericEditorMixerVolume1.Name = "_calvetixNumericEditorMixerVolume1";
            this._calvetixNumericEditorMixerVolume1.PromptChar = ' ';
            this._calvetixNumericEditorMixerVolume1.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.Default;
            // 
            // _calvetixNumericEditorDelayVolume1
            // 
            this._calvetixNumericEditorDelayVolume1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "DelayVolume1Text", true));
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            resources.ApplyResources(appearance10, "appearance10");
            this._calvetixNumericEditorDelayVolume1.Appearance = appearance10;
            this._calvetixNumericEditorDelayVolume1.IsRoundDigit = false;
            resources.ApplyResources(this._calvetixNumericEditorDelayVolume1, "_calvetixNumericEditorDelayVolume1");
            this._calvetixNumericEditorDelayVolume1.MaskInput = "nnn";
            this._calvetixNumericEditorDelayVolume1.MaxLength = 15;
            this._calvetixNumericEditorDelayVolume1.MaxValue = null;
            this._calvetixNumericEditorDelayVolume1.MinValue = null;
            this._calvetixNumericEditorDelayVolume1.Name = "_calvetixNumericEditorDelayVolume1";
            this._calvetixNumericEditorDelayVolume1.PromptChar = ' ';
            this._calvetixNumericEditorDelayVolume1.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.Default;
            // 
            // _calvetixNumericEditorMixerVolume2
            // 
            this._calvetixNumericEditorMixerVolume2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "MixerVolume2Text", true));
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            resources.ApplyResources(appearance11, "appearance11");
            this._calvetixNumericEditorMixerVolume2.Appearance = appearance11;
            this._calvetixNumericEditorMixerVolume2.IsRoundDigit = false;
            resources.ApplyResources(this._calvetixNumericEditorMixerVolume2, "_calvetixNumericEditorMixerVolume2");
            this._calvetixNumericEditorMixerVolume2.MaskInput = "nnn";
            this._calvetixNumericEditorMixerVolume2.MaxLength = 15;
            this._calvetixNumericEditorMixerVolume2.MaxValue = null;
            this._calvetixNumericEditorMixerVolume2.MinValue = null;
            this._calvetixNumericEditorMixerVolume2.Name = "_calvetixNumericEditorMixerVolume2";
            this._calvetixNumericEditorMixerVolume2.PromptChar = ' ';
            this._calvetixNumericEditorMixerVolume2.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.Default;
            // 
            // ConfigUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ultraGroupBoxFlowPath);
            this.Controls.Add(this._ultraGroupSolenoidValve);
            this.Name = "ConfigUI";
            this.Controls.SetChildIndex(this._ultraGroupSolenoidValve, 0);
            this.Controls.SetChildIndex(this._ultraGroupBoxFlowPath, 0);
            this.Controls.SetChildIndex(this._ultraButtonSystemCheck, 0);
            this._ultraPanelPort.ClientArea.ResumeLayout(false);
            this._ultraPanelPort.ClientArea.PerformLayout();
            this._ultraPanelPort.ResumeLayout(false);
            this._ultraPanelPort2.ClientArea.ResumeLayout(false);
            this._ultraPanelPort2.ClientArea.PerformLayout();
            this._ultraPanelPort2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboEditorOut2Port)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboEditorOut3Port)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboEditorOut1Port)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupSolenoidValve)).EndInit();
            this._ultraGroupSolenoidValve.ResumeLayout(false);
            this._ultraGroupSolenoidValve.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboEditorSolenoidValve)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxFlowPath)).EndInit();
            this._ultraGroupBoxFlowPath.ResumeLayout(false);
            this._ultraGroupBoxFlowPath.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._calvetixNumericEditorDelayVolume2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._calvetixNumericEditorMixerVolume1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._calvetixNumericEditorDelayVolume1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._calvetixNumericEditorMixerVolume2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextEditorName2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextEditorName1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
