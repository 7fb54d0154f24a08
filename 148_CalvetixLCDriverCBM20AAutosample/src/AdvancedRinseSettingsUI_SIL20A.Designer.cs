using System;

using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CBM20A.CommonUI;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
	/// <summary>
	/// Class name: AdvancedRinseSettingsUI_SIL20A
	/// Description: 拡張洗浄設定画面
	/// </summary>	
	public class AdvancedRinseSettingsUI_SIL20A : ExpandableControlUIBase
	{
		#region メンバ

		/// <summary>オートサンプラーのモデル</summary>
		public EnumSamplerType Model
		{
			get { return this._model; }
			set { this._model = value; }
		}
		/// <summary>オートサンプラーのモデル</summary>
		private EnumSamplerType _model = EnumSamplerType.SIL20A;
		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public AdvancedRinseSettingsUI_SIL20A()
			: base(AdvancedRinseSettingsUI.FORM_ERROR_BASE_INDEX)
		{
			InitializeComponent();
		}

		#endregion

		#region UPDATE_GUI

		/// <summary>
		/// データをフォームに反映する
		/// </summary>
		public void UpdateUI(AdvancedRinseSettingsData data)
		{
			_ultraNumericRinsingSpeed.Value = (int)data.RinsingSpeed;
			_ultraNumericRinseVolume.Value = (int)data.RinsingPortPurgeVolume;
			this.IsDirty = false;
		}

		#endregion

		#region GET_DATA

		/// <summary>
		/// データを設定する
		/// </summary>
		/// <param name="data">実験設定データ</param>
		public void GetData(out AdvancedRinseSettingsData data)
		{
			data = new AdvancedRinseSettingsData();
			try
			{
				data.RinsingSpeed = (int)this._ultraNumericRinsingSpeed.Value;
			}
			catch (System.InvalidCastException)
			{
				data.RinsingSpeed = MethodData.MIN_RINSING_SPEED;
			}
			try
			{
				data.RinsingPortPurgeVolume = (int)this._ultraNumericRinseVolume.Value;
			}
			catch (System.InvalidCastException)
			{
				data.RinsingPortPurgeVolume = MethodData.MIN_RINSE_VOLUME;
			}
			return;
		}
		#endregion

		#region VALIDATE
		/// <summary>
		/// 入力データバリデーションチェック
		/// </summary>
		/// <returns></returns>
		public bool ValidateData()
		{
			if (this._model != EnumSamplerType.SIL20A && this._model != EnumSamplerType.SIL20AC &&
				this._model != EnumSamplerType.SIL20ACXR && this._model != EnumSamplerType.SIL20AXR)
			{
				this.SetErrorProvider(this._ultraNumericRinsingSpeed, "");
				this.SetErrorProvider(this._ultraNumericRinseVolume, "");
				return true;
			}

			bool result = true;
			if (!this.ValidateNumeric(this._ultraNumericRinsingSpeed,
				MethodData.MIN_RINSING_SPEED, MethodData.MAX_RINSING_SPEED))
			{
				result = false;
			}
			if (!this.ValidateNumeric(this._ultraNumericRinseVolume,
				MethodData.MIN_RINSE_VOLUME, MethodData.MAX_RINSE_VOLUME))
			{
				result = false;
			}
			return result;
		}
		#endregion

		#region READ ONLY

		public override void SetReadOnlyMode(bool readOnly)
		{
			base.SetReadOnlyMode(readOnly);

			_ultraNumericRinsingSpeed.ReadOnly = readOnly;
			_ultraNumericRinseVolume.ReadOnly = readOnly;
		}

		#endregion
		#region Event Handler
		private void _ultraNumeric_Leave(object sender, EventArgs e)
		{
			if (sender == this._ultraNumericRinsingSpeed)
			{
				this.ValidateNumeric(_ultraNumericRinsingSpeed,
					MethodData.MIN_RINSING_SPEED, MethodData.MAX_RINSING_SPEED);
			}
			if (sender == this._ultraNumericRinseVolume)
			{
				this.ValidateNumeric(_ultraNumericRinseVolume,
					MethodData.MIN_RINSE_VOLUME, MethodData.MAX_RINSE_VOLUME);
			}
		}
		private void _ultraNumeric_ValueChanged(object sender, EventArgs e)
		{
			this.FireDirtyEvent();
		}
		#endregion
		#region Event Handler
		private void AdvancedRinseSettingsUI_SIL20A_EnabledChanged(object sender, EventArgs e)
		{
			this.ValidateData();
		}
		#endregion

		#region デザイナ

		/// <summary>必要なデザイナ変数</summary>
		private System.ComponentModel.IContainer components = null;
		private Infragistics.Win.Misc.UltraLabel _ultraLabelRinseVolumeUnit;
		private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericRinseVolume;
		private Infragistics.Win.Misc.UltraLabel _ultraLabelRinseVolume;
		private Infragistics.Win.Misc.UltraLabel _ultraLabelRinsingSpeedUnit;
		private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericRinsingSpeed;
		private Infragistics.Win.Misc.UltraLabel _ultraLabelRinsingSpeed;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedRinseSettingsUI_SIL20A));
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			this._ultraLabelRinseVolumeUnit = new Infragistics.Win.Misc.UltraLabel();
			this._ultraNumericRinseVolume = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
			this._ultraLabelRinseVolume = new Infragistics.Win.Misc.UltraLabel();
			this._ultraLabelRinsingSpeedUnit = new Infragistics.Win.Misc.UltraLabel();
			this._ultraNumericRinsingSpeed = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
			this._ultraLabelRinsingSpeed = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraNumericRinseVolume)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraNumericRinsingSpeed)).BeginInit();
			this.SuspendLayout();
			// 
			// _errorProvider
			// 
			resources.ApplyResources(this._errorProvider, "_errorProvider");
			// 
			// _ultraLabelRinseVolumeUnit
			// 
			resources.ApplyResources(this._ultraLabelRinseVolumeUnit, "_ultraLabelRinseVolumeUnit");
			appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance7, "appearance7");
			this._ultraLabelRinseVolumeUnit.Appearance = appearance7;
			this._errorProvider.SetError(this._ultraLabelRinseVolumeUnit, resources.GetString("_ultraLabelRinseVolumeUnit.Error"));
			this._errorProvider.SetIconAlignment(this._ultraLabelRinseVolumeUnit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_ultraLabelRinseVolumeUnit.IconAlignment"))));
			this._errorProvider.SetIconPadding(this._ultraLabelRinseVolumeUnit, ((int)(resources.GetObject("_ultraLabelRinseVolumeUnit.IconPadding"))));
			this._ultraLabelRinseVolumeUnit.Name = "_ultraLabelRinseVolumeUnit";
			// 
			// _ultraNumericRinseVolume
			// 
			resources.ApplyResources(this._ultraNumericRinseVolume, "_ultraNumericRinseVolume");
			resources.ApplyResources(appearance2, "appearance2");
			this._ultraNumericRinseVolume.Appearance = appearance2;
			this._errorProvider.SetError(this._ultraNumericRinseVolume, resources.GetString("_ultraNumericRinseVolume.Error"));
			this._errorProvider.SetIconAlignment(this._ultraNumericRinseVolume, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_ultraNumericRinseVolume.IconAlignment"))));
			this._errorProvider.SetIconPadding(this._ultraNumericRinseVolume, ((int)(resources.GetObject("_ultraNumericRinseVolume.IconPadding"))));
			this._ultraNumericRinseVolume.IsRoundDigit = false;
			this._ultraNumericRinseVolume.MaskInput = "nnnn";
			this._ultraNumericRinseVolume.MaxLength = 15;
			this._ultraNumericRinseVolume.MaxValue = null;
			this._ultraNumericRinseVolume.MinValue = null;
			this._ultraNumericRinseVolume.Name = "_ultraNumericRinseVolume";
			this._ultraNumericRinseVolume.PromptChar = ' ';
			this._ultraNumericRinseVolume.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this._ultraNumericRinseVolume.ValueChanged += new System.EventHandler(this._ultraNumeric_ValueChanged);
			this._ultraNumericRinseVolume.Leave += new System.EventHandler(this._ultraNumeric_Leave);
			// 
			// _ultraLabelRinseVolume
			// 
			resources.ApplyResources(this._ultraLabelRinseVolume, "_ultraLabelRinseVolume");
			appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance8, "appearance8");
			this._ultraLabelRinseVolume.Appearance = appearance8;
			this._errorProvider.SetError(this._ultraLabelRinseVolume, resources.GetString("_ultraLabelRinseVolume.Error"));
			this._errorProvider.SetIconAlignment(this._ultraLabelRinseVolume, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_ultraLabelRinseVolume.IconAlignment"))));
			this._errorProvider.SetIconPadding(this._ultraLabelRinseVolume, ((int)(resources.GetObject("_ultraLabelRinseVolume.IconPadding"))));
			this._ultraLabelRinseVolume.Name = "_ultraLabelRinseVolume";
			// 
			// _ultraLabelRinsingSpeedUnit
			// 
			resources.ApplyResources(this._ultraLabelRinsingSpeedUnit, "_ultraLabelRinsingSpeedUnit");
			appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance9, "appearance9");
			this._ultraLabelRinsingSpeedUnit.Appearance = appearance9;
			this._errorProvider.SetError(this._ultraLabelRinsingSpeedUnit, resources.GetString("_ultraLabelRinsingSpeedUnit.Error"));
			this._errorProvider.SetIconAlignment(this._ultraLabelRinsingSpeedUnit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_ultraLabelRinsingSpeedUnit.IconAlignment"))));
			this._errorProvider.SetIconPadding(this._ultraLabelRinsingSpeedUnit, ((int)(resources.GetObject("_ultraLabelRinsingSpeedUnit.IconPadding"))));
			this._ultraLabelRinsingSpeedUnit.Name = "_ultraLabelRinsingSpeedUnit";
			// 
			// _ultraNumericRinsingSpeed
			// 
			resources.ApplyResources(this._ultraNumericRinsingSpeed, "_ultraNumericRinsingSpeed");
			resources.ApplyResources(appearance5, "appearance5");
			this._ultraNumericRinsingSpeed.Appearance = appearance5;
			this._errorProvider.SetError(this._ultraNumericRinsingSpeed, resources.GetString("_ultraNumericRinsingSpeed.Error"));
			this._errorProvider.SetIconAlignment(this._ultraNumericRinsingSpeed, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_ultraNumericRinsingSpeed.IconAlignment"))));
			this._errorProvider.SetIconPadding(this._ultraNumericRinsingSpeed, ((int)(resources.GetObject("_ultraNumericRinsingSpeed.IconPadding"))));
			this._ultraNumericRinsingSpeed.IsRoundDigit = false;
			this._ultraNumericRinsingSpeed.MaskInput = "nn";
			this._ultraNumericRinsingSpeed.MaxLength = 15;
			this._ultraNumericRinsingSpeed.MaxValue = null;
			this._ultraNumericRinsingSpeed.MinValue = null;
			this._ultraNumericRinsingSpeed.Name = "_ultraNumericRinsingSpeed";
			this._ultraNumericRinsingSpeed.PromptChar = ' ';
			this._ultraNumericRinsingSpeed.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this._ultraNumericRinsingSpeed.ValueChanged += new System.EventHandler(this._ultraNumeric_ValueChanged);
			this._ultraNumericRinsingSpeed.Leave += new System.EventHandler(this._ultraNumeric_Leave);
			// 
			// _ultraLabelRinsingSpeed
			// 
			resources.ApplyResources(this._ultraLabelRinsingSpeed, "_ultraLabelRinsingSpeed");
			appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(appearance10, "appearance10");
			this._ultraLabelRinsingSpeed.Appearance = appearance10;
			this._errorProvider.SetError(this._ultraLabelRinsingSpeed, resources.GetString("_ultraLabelRinsingSpeed.Error"));
			this._errorProvider.SetIconAlignment(this._ultraLabelRinsingSpeed, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_ultraLabelRinsingSpeed.IconAlignment"))));
			this._errorProvider.SetIconPadding(this._ultraLabelRinsingSpeed, ((int)(resources.GetObject("_ultraLabelRinsingSpeed.IconPadding"))));
			this._ultraLabelRinsingSpeed.Name = "_ultraLabelRinsingSpeed";
			// 
			// AdvancedRinseSettingsUI_SIL20A
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._ultraLabelRinseVolumeUnit);
			this.Controls.Add(this._ultraNumericRinseVolume);
			this.Controls.Add(this._ultraLabelRinseVolume);
			this.Controls.Add(this._ultraLabelRinsingSpeedUnit);
			this.Controls.Add(this._ultraNumericRinsingSpeed);
			this.Controls.Add(this._ultraLabelRinsingSpeed);
			this._errorProvider.SetError(this, resources.GetString("$this.Error"));
			this._errorProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
			this._errorProvider.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
			this.Name = "AdvancedRinseSettingsUI_SIL20A";
			this.EnabledChanged += new System.EventHandler(this.AdvancedRinseSettingsUI_SIL20A_EnabledChanged);
			((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraNumericRinseVolume)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ultraNumericRinsingSpeed)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		#region クラス


		/// <summary>
		/// Class name: AdvancedRinseSettingsData
		/// Description: 拡張洗浄設定データ
		/// </summary>
		public class AdvancedRinseSettingsData
		{

			#region インタフェイス

			/// <summary>洗浄速度</summary>
			public double RinsingSpeed { get; set; }
			/// <summary>洗浄ポート洗浄量</summary>
			public double RinsingPortPurgeVolume { get; set; }
			#endregion

		}
		#endregion

	}
}
