/*
 * Shows and edits the autosampler configuration by binding a single ConfigUIData instance, _data,
 * to the editors through _bindingSource. OnSetConfigSettings loads settings XML into the base
 * class's binding data, then refreshes which editors are locked and the layout for the device
 * model. Each change to the bound item raises the dirty event. System-check limits go out to the
 * base class and come back as a list of seven values written into _data. GetModuleConfigUIData
 * hands out that same _data object.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Calvetix.LCDriver.LC2030.Autosampler.Resources;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;

namespace Calvetix.LCDriver.LC2030.Autosampler
{
	/// <summary>
	/// Configuration画面のメインコントロール
	/// </summary>
	public partial class ConfigUI : ConfigModuleBaseUI, INotifyChangedCombineConfig
	{
		/// <summary>
		/// Commandに渡すDataを取り出す
		/// </summary>
		public IChangedCombinedConfig GetModuleConfigUIData()
		{
			// Returns the instance the editors are bound to, so the caller sees the user's edits
			// without a copy step.
			return _data;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ConfigUI()
		{
			InitializeComponent();

			this.BindingSource = _data;
			// InitializeComponent only gave the binding source the ConfigUIData type, so this must
			// run after it to bind the editors to the live _data instance.
			this._bindingSource.DataSource = _data;

			// RackOrderの項目を追加
			this._ultraComboRackOrder.Items.Clear();
			// Each combo item maps a BindingCommonData.EnumRackOder value to localized display
			// text, so the bound RackOrder value picks the item with the matching enum.
			this._ultraComboRackOrder.Items.Add(BindingCommonData.EnumRackOder.ColumnMajor, NamedValues.RackOrder_ColumnMajor);
			this._ultraComboRackOrder.Items.Add(BindingCommonData.EnumRackOder.RowMajor, NamedValues.RackOrder_RowMajor);
		}

		/// <summary>
		/// システムチェック設定値のデータをUIパーツに貼り付け
		/// </summary>
		protected override ConfigUISystemCheckData GetSystemCheckSettingsParameter()
		{
			// Copies the current read-only state into the shared system-check data before handing
			// it out, so that view opens locked when this control is locked.
			_data.ConfigUISystemCheckData.IsReadOnly = _data.IsReadOnly;
			return _data.ConfigUISystemCheckData;
		}

		/// <summary>
		/// システムチェック設定値のデータをUIパーツから入力
		/// </summary>
		protected override void UpdateSystemCheckSettingsParameter(List<IConfigUISystemCheckParameter> updateData)
		{
			if (updateData == null) { return; }
			// Input that is null or does not hold exactly seven entries is ignored, leaving _data
			// unchanged.
			if (updateData.Count != 7) { return; }

			// Position decides meaning, and each entry is expected to be a
			// SystemCheckParameterInt: index 0 is needle seal, 1 needle, 2 sample loop, 3 and 4
			// high-pressure valve rotor and stator, 5 and 6 low-pressure valve rotor and stator.
			SystemCheckParameterInt intData = null;
			intData = updateData[0] as SystemCheckParameterInt;
			_data.MaxNumberOfNeedleSeal = intData.Parameter;

			intData = updateData[1] as SystemCheckParameterInt;
			_data.MaxNumberOfUsingNeedle = intData.Parameter;

			intData = updateData[2] as SystemCheckParameterInt;
			_data.MaxNumberOfSampleLoop = intData.Parameter;

			intData = updateData[3] as SystemCheckParameterInt;
			_data.MaxNumberOfHighPressureValveRotationsRotor = intData.Parameter;

			intData = updateData[4] as SystemCheckParameterInt;
			_data.MaxNumberOfHighPressureValveRotationsStator = intData.Parameter;

			intData = updateData[5] as SystemCheckParameterInt;
			_data.MaxNumberOfLowPressureValveRotationsRotor = intData.Parameter;

			intData = updateData[6] as SystemCheckParameterInt;
			_data.MaxNumberOfLowPressureValveRotationsStator = intData.Parameter;
		}

		/// <summary>
		/// 設定値をBindingするTemplateMethod
		/// </summary>
		protected override void OnSetConfigSettings(string xmlConfigSettings)
		{
			((IBindingUIData)this._bindingData).Set(xmlConfigSettings);

			// Read-only state runs after the settings are set because it depends on
			// HasDeviceconfig from the loaded data.
			UpdateReadonly();
			this.UpdateLayout();
		}

		/// <summary>
		/// ConfigUIのLayoutを変更する
		/// </summary>
		private void UpdateLayout()
		{
			// MT models get no delay-correction row.
			if (CommonData.DeviceType.IsMTModel(this._data.GetModel()))
			{
				// The shift is the vertical gap between the rack-order and delay-correction
				// labels. For example, labels at Y=40 and Y=70 give 30, and every control below
				// moves up 30 pixels into the freed row.
				var yPos = this._ultraLabelDelayCorrectionVolume.Location.Y - this._ultraLabelRackorder.Location.Y;

				//Delay Correction以下を一段上に移動する
				this._ultraLabelDelayCorrectionVolume.Visible = false;
				this._calvetixNumericEditorDelayCorrectionVolume.Visible = false;
				this._ultraLabelDelayCorrectionUnit.Visible = false;

				this._ultraLabelInjectionVolume.Top -= yPos; 
				this._calvetixNumericEditorInjectionVolume.Top -= yPos;
				this._ultraLabelMaxInjectionUnit.Top -= yPos;
				
				this._ultraCheckSmallVialMode.Top -= yPos;
				
				this._ultraLabelNeedleStroke.Top -= yPos;
				this._calvetixNumericEditorNeedleStroke.Top -= yPos;
				this._ultraLabelNeedleStrokeUnit.Top -= yPos;
				
				this._ultraCheckSilentMode.Top -= yPos;
				this._ultraCheckFastInjectionMode.Top -= yPos;
			}
		}

		/// <summary>
		/// Set ReadonlyMode
		/// </summary>
		/// <param name="readOnly"></param>
		protected override void OnSetReadOnlyMode(bool readOnly)
		{
			// UIに対するReadonly変更
			base.OnSetReadOnlyMode(readOnly);
			this.UpdateReadonly();
		}

		private void UpdateReadonly()
		{
			// Rack order, delay correction and injection volume are locked when the control is
			// read-only or device config data is present. The remaining editors follow ReadOnly
			// alone.
			bool isReadOnly = _data.ReadOnly || _data.HasDeviceconfig;

			this._ultraOptionSetInjectionTrigger.Enabled = !_data.ReadOnly;

			this._ultraComboRackOrder.ReadOnly = isReadOnly;
			this._calvetixNumericEditorDelayCorrectionVolume.ReadOnly = isReadOnly;
			this._calvetixNumericEditorInjectionVolume.ReadOnly = (isReadOnly);
			this._calvetixNumericEditorNeedleStroke.ReadOnly = _data.ReadOnly;
			this._ultraCheckSmallVialMode.Enabled = !_data.ReadOnly;
			this._ultraCheckSilentMode.Enabled = !_data.ReadOnly;
			this._ultraCheckFastInjectionMode.Enabled = !_data.ReadOnly;
		}

		/// <summary>
		/// SmallVialModeのチェックImputのオーバーライド
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _ultraCheckSmallVialMode_ValidateCheckState(object sender, ValidateCheckStateEventArgs e)
		{
			// While read-only, the new check state is reset to the current one, so a click leaves
			// the value as it was.
			if (sender is UltraCheckEditor && _data.ReadOnly)
			{
				e.NewCheckState = ((UltraCheckEditor)sender).CheckState;
			}
		}

		/// <summary>
		/// SilentModeのチェックImputのオーバーライド
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _ultraCheckSilentMode_ValidateCheckState(object sender, ValidateCheckStateEventArgs e)
		{
			if (sender is UltraCheckEditor && _data.ReadOnly)
			{
				e.NewCheckState = ((UltraCheckEditor)sender).CheckState;
			}
		}

		/// <summary>
		/// FastInjectionModeのチェックImputのオーバーライド
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ultraCheckFastInjectionMode_ValidateCheckState(object sender, ValidateCheckStateEventArgs e)
		{
			if (sender is UltraCheckEditor && _data.ReadOnly)
			{
				e.NewCheckState = ((UltraCheckEditor)sender).CheckState;
			}
		}

		/// <summary>
		/// 完了処理に投げないのでValidate処理をここに書く
		/// </summary>
		/// <returns></returns>
		public bool ValidateCheck()
		{
			// Validation rules live in ConfigUIData. This only returns its result.
			return _data.Validate();
		}


		/// <summary>
		/// DelayCorrectionVolumeを数値に合わせて表示する
		/// </summary>
		private void _calvetixNumericEditorDelayCorrectionVolume_Validated(object sender, EventArgs e)
		{
			// 値が変更されている可能性があるので、Data側で合わせる
			this._calvetixNumericEditorDelayCorrectionVolume.Text = this._data.DelayCorrectionVolume;
		}

		/// <summary>
		/// InjectionVolumeを数値に合わせて表示する。
		/// </summary>
		private void _calvetixNumericEditorInjectionVolume_Validated(object sender, EventArgs e)
		{
			// 値が変更されている可能性があるので、Data側で合わせる
			this._calvetixNumericEditorInjectionVolume.Text = this._data.MaxInjectionVolume;
		}

		/// <summary>
		/// NeedleStrokeを数値に合わせて表示する
		/// </summary>
		private void _calvetixNumericEditorNeedleStroke_Validated(object sender, EventArgs e)
		{
			// 値が変更されている可能性があるので、Data側で合わせる
			this._calvetixNumericEditorNeedleStroke.Text = this._data.DepressurizationNeedleStroke;
		}

		/// <summary>
		/// Bindingの変更を伝えるイベント
		/// </summary>
		private void _bindingSource_CurrentChanged(object sender, EventArgs e)
		{
			((IBindingUIData)_bindingData).IsDirty();
			// Raised on every CurrentItemChanged of the binding source, so each edit to a bound
			// property reports the control as changed.
			this.FireDirtyEvent();
		}
	}
}
