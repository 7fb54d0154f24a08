/*
 * Edits one channel's wavelength acquisition settings: chromatogram type, single wavelength,
 * wavelength range and bandwidth, plus reference correction for 2D channels or output range for
 * analog channels. Setting ChannelType chooses which extra panel is shown and creates a fresh
 * working settings object in _data. UpdateUI then copies incoming data into that object and pushes
 * its values into the editors. Leaving a numeric editor, or changing the chromatogram type, writes
 * back into _data and reruns validation. GetData copies the editor values into a caller's object,
 * and ChannelType must be TwoDimension or Analog before UpdateUI or the Leave handlers run,
 * because both use _data.
 */
using System;
using System.Windows.Forms;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;

namespace Calvetix.BELRARO.CBM20A.PDA
{
	/// <summary>
	/// データ取得設定のポップアップUI。
	/// </summary>
	public partial class DataAcquitisionSettingPopupUI : MethodUIChildControlBaseUI
	{
		// 各チャンネルの設定
		private MethodWavelengthSettingBase _data;

		/// <summary>
		/// チャンネルのタイプ。
		/// </summary>
		private ChannelSettingsUI.EnumChannelType _channelType;

		/// <summary>タイプ</summary>
		public ChannelSettingsUI.EnumChannelType ChannelType
		{
			get
			{
				return this._channelType;
			}
			set
			{
				this._channelType = value;
				// Each assignment also replaces _data with a new, empty settings object of the
				// matching kind, dropping whatever it held, so UpdateUI should be called
				// afterwards to reload values.
				this.UpdateConfiguration();
			}
		}//----------

		/// <summary>
		/// コンストラクタ。
		/// </summary>
		public DataAcquitisionSettingPopupUI()
		{
			//
			// コンストラクタのメソッド コールがデザイナや必要です。
			//
			this.InitializeComponent();

			// Both combos are filled and set to their first item before any data arrives; while
			// _data is still null, the chromatogram combo's change handler only adjusts panel
			// visibility.
			this.CreateChromatogramTypeCombo();
			this.CreateOutputRangeCombo();
		}//----------

		#region 更新

		/// <summary>
		/// UIを更新します。
		/// </summary>
		/// <param name="data">設定データ</param>
		public void UpdateUI(MethodWavelengthSettingBase data)
		{
			// ChannelNumber is assigned on its own, then CopyData copies the rest into the working
			// object created by the ChannelType setter.
			this._data.ChannelNumber = data.ChannelNumber;
			this._data.CopyData(data);

			// 各UIパーツ
			this.SetWavelengthSetting(data);

			// Validation checks the copied _data, not the editors, so the error icons describe the
			// settings just loaded.
			this.ValidateData();
		}//----------

		/// <summary>
		/// 波長・吸光度時系列設定を設定します。
		/// </summary>
		/// <param name="data">設定データ</param>
		private void SetWavelengthSetting(MethodWavelengthSettingBase data)
		{
			// Assigning the combo raises ValueChanged, which shows or hides the wavelength, range
			// and bandwidth panels and records the type in _data before the numeric values are
			// set.
			this._ultraComboChromatogramType.Value = data.ChromatogramType;	// 必ず呼んでください

			this._ultraNumericWavelength.Value = data.Wavelength;
			this._ultraNumericWavelengthMin.Value = data.FromWavelength;
			this._ultraNumericWavelengthMax.Value = data.ToWavelength;
			this._ultraNumericBandWidth.Value = data.Bandwidth;

			// The as-casts give null when data's runtime type does not match the channel type, and
			// the setters below then fall back to their defaults.
			switch (this._channelType)
			{
				case ChannelSettingsUI.EnumChannelType.TwoDimension:
					this.SetUseReference(data as MethodWavelengthSetting2D);
					break;
				case ChannelSettingsUI.EnumChannelType.Analog:
					this.SetOutputRange(data as MethodWavelengthSettingAnalog);
					break;
			}
		}//----------

		/// <summary>
		/// 波長・吸光度時系列設定を設定します。
		/// </summary>
		/// <param name="data">設定データ</param>
		private void SetUseReference(MethodWavelengthSetting2D data)
		{
			// Reference correction defaults to on when data is not a 2D setting.
			bool useReference = true;
			if (data != null) useReference = data.UseReference;
			this._ultraCheckReferenceCorrection.Checked = useReference;
		}//----------

		/// <summary>
		/// 波長・吸光度時系列設定を設定します。
		/// </summary>
		/// <param name="data">設定データ</param>
		private void SetOutputRange(MethodWavelengthSettingAnalog data)
		{
			// Range1p0, the second item in the output range combo, is used when data is not an
			// analog setting.
			MethodWavelengthSettingAnalog.EnumAnalogOutputRange outputRange = MethodWavelengthSettingAnalog.EnumAnalogOutputRange.Range1p0;
			if (data != null) outputRange = data.OutputRangeType;
			this._ultraComboOutputRange.Value = outputRange;
		}//----------

		/// <summary>
		/// 構成の更新。
		/// </summary>
		private void UpdateConfiguration()
		{
			// Any other channel type leaves the panel visibility and _data as they were.
			switch (this._channelType)
			{
				case ChannelSettingsUI.EnumChannelType.TwoDimension:
					this._ultraPanelOuputRange.Visible = false;
					this._ultraPanelReferenceCorrection.Visible = true;
					this._data = new MethodWavelengthSetting2D();
					break;
				case ChannelSettingsUI.EnumChannelType.Analog:
					this._ultraPanelOuputRange.Visible = true;
					this._ultraPanelReferenceCorrection.Visible = false;
					this._data = new MethodWavelengthSettingAnalog();
					break;
			}
		}//----------

		#endregion

		#region ComboBoxのアイテム作成

		/// <summary>
		/// クロマトグラムタイプコンボボックスのアイテム作成
		/// </summary>
		private void CreateChromatogramTypeCombo()
		{
			// Items are keyed by the enum value itself, which is why the ValueChanged handler and
			// GetData can cast Value straight back to the enum.
			this._ultraComboChromatogramType.Items.Clear();

			Array values = Enum.GetValues(typeof(MethodData.EnumChromatogramType));
			foreach (var value in values)
			{
				this._ultraComboChromatogramType.Items.Add(value, MethodUIProcedure.GetChromatogramTypeText((MethodData.EnumChromatogramType)value));
			}
			// Enum.GetValues orders members by value, so index 0 is the lowest-valued chromatogram
			// type.
			this._ultraComboChromatogramType.SelectedIndex = 0;
		}//----------

		/// <summary>
		/// 出力レンジコンボボックスの作成
		/// </summary>
		private void CreateOutputRangeCombo()
		{
			this._ultraComboOutputRange.Items.Clear();

			MethodWavelengthSettingAnalog.EnumAnalogOutputRange[] list = new MethodWavelengthSettingAnalog.EnumAnalogOutputRange[]
			{
				MethodWavelengthSettingAnalog.EnumAnalogOutputRange.Range0p5,
				MethodWavelengthSettingAnalog.EnumAnalogOutputRange.Range1p0,
				MethodWavelengthSettingAnalog.EnumAnalogOutputRange.Range1p25,
				MethodWavelengthSettingAnalog.EnumAnalogOutputRange.Range2p0,
				MethodWavelengthSettingAnalog.EnumAnalogOutputRange.Range2p5,
				MethodWavelengthSettingAnalog.EnumAnalogOutputRange.Range4p0,
			};

			foreach (MethodWavelengthSettingAnalog.EnumAnalogOutputRange value in list)
			{
				this._ultraComboOutputRange.Items.Add(value, MethodWavelengthSettingAnalog.GetOutputRangeText(value));
			}
			this._ultraComboOutputRange.SelectedIndex = 0;
		}//----------

		#endregion

		#region 表示モード

		/// <summary>
		/// Read Onlyモードにするかどうかを設定
		/// </summary>
		/// <param name="isReadOnly"></param>
		public override void SetReadOnlyMode(bool isReadOnly)
		{
			// The reference checkbox gets no ReadOnly flag here; its ValidateCheckState handler
			// reads _isReadOnly and rejects changes instead.
			base.SetReadOnlyMode(isReadOnly);
			this._ultraComboChromatogramType.ReadOnly = isReadOnly;
			this._ultraNumericWavelength.ReadOnly = isReadOnly;
			this._ultraNumericWavelengthMin.ReadOnly = isReadOnly;
			this._ultraNumericWavelengthMax.ReadOnly = isReadOnly;
			this._ultraNumericBandWidth.ReadOnly = isReadOnly;
			this._ultraComboOutputRange.ReadOnly = isReadOnly;
		}//----------

		#endregion

		#region 設定値の取得

		/// <summary>
		/// 設定データの取得
		/// </summary>
		/// <param name="data"></param>
		public void GetData(ref MethodWavelengthSettingBase data)
		{
			// Values come from the editors, not from _data. Each numeric read sits in its own try,
			// so a Value that is not a decimal leaves only that field of data unchanged and the
			// remaining fields are still copied.
			data.ChromatogramType = (MethodData.EnumChromatogramType)this._ultraComboChromatogramType.Value;
			try { data.FromWavelength = (double)(decimal)this._ultraNumericWavelengthMin.Value; }
			catch (Exception) { }
			try { data.ToWavelength = (double)(decimal)this._ultraNumericWavelengthMax.Value; }
			catch (Exception) { }
			try { data.Wavelength = (double)(decimal)this._ultraNumericWavelength.Value; }
			catch (Exception) { }
			try { data.Bandwidth = (double)(decimal)this._ultraNumericBandWidth.Value; }
			catch (Exception) { }

			// The channel-specific field is written only when data's runtime type matches the
			// channel type; a mismatched object keeps its old value.
			switch (this._channelType)
			{
				case ChannelSettingsUI.EnumChannelType.TwoDimension:
					this.GetUseReference(data as MethodWavelengthSetting2D);
					break;
				case ChannelSettingsUI.EnumChannelType.Analog:
					this.GetOutputRange(data as MethodWavelengthSettingAnalog);
					break;
			}
		}//----------

		/// <summary>
		/// 設定データの取得
		/// </summary>
		/// <param name="data"></param>
		private void GetUseReference(MethodWavelengthSetting2D data)
		{
			if (data == null) return;
			data.UseReference = this._ultraCheckReferenceCorrection.Checked;
		}//----------

		/// <summary>
		/// 設定データの取得
		/// </summary>
		/// <param name="data"></param>
		private void GetOutputRange(MethodWavelengthSettingAnalog data)
		{
			if (data == null) return;
			data.OutputRangeType = (MethodWavelengthSettingAnalog.EnumAnalogOutputRange)this._ultraComboOutputRange.Value;
		}//----------

		#endregion

		#region 検証

		/// <summary>
		/// 検証
		/// </summary>
		/// <returns></returns>
		private bool ValidateData()
		{
			// With no working object yet, every editor's error is cleared and the data counts as
			// valid.
			if (this._data == null)
			{
				this.SetErrorProvider(this._ultraNumericWavelengthMin, "");
				this.SetErrorProvider(this._ultraNumericWavelengthMax, "");
				this.SetErrorProvider(this._ultraNumericWavelength, "");
				this.SetErrorProvider(this._ultraNumericBandWidth, "");

				return true;
			}

			string message = "";
			// The single message from the settings object goes on all four editors, so the icon
			// does not show which field caused it.
			bool result = this._data.ValidateData(out message);
			this.SetErrorProvider(this._ultraNumericWavelengthMin, message);
			this.SetErrorProvider(this._ultraNumericWavelengthMax, message);
			this.SetErrorProvider(this._ultraNumericWavelength, message);
			this.SetErrorProvider(this._ultraNumericBandWidth, message);

			return result;
		}//----------

		private void SetErrorProvider(Infragistics.Win.UltraWinEditors.UltraNumericEditor numericEditor, string message)
		{
			// In WinForms, Visible reads false when a parent panel is hidden, so editors in hidden
			// panels, such as the range editors for Absorbance, have their errors cleared.
			if (!numericEditor.Visible || !numericEditor.Enabled)
			{
				this._errorProvider.SetError(numericEditor, "");
				return;
			}

			this._errorProvider.SetError(numericEditor, message);
		}//----------

		#endregion

		#region イベント

		private void ultraComboChromatogramType_ValueChanged(object sender, EventArgs e)
		{
			MethodData.EnumChromatogramType value = (MethodData.EnumChromatogramType)this._ultraComboChromatogramType.Value; //選択項目の値
			// Absorbance shows bandwidth without the range, MaxPlot shows both, Average shows only
			// the range, and any other type shows both.
			switch (value)
			{
				case  MethodData.EnumChromatogramType.Absorbance:
					this._ultraPanelWavelengthRange.Visible = false;
					this._ultraPanelBandWidth.Visible = true;
					break;
				case  MethodData.EnumChromatogramType.MaxPlot:
					this._ultraPanelWavelengthRange.Visible = true;
					this._ultraPanelBandWidth.Visible = true;
					break;
				case  MethodData.EnumChromatogramType.Average:
					this._ultraPanelWavelengthRange.Visible = true;
					this._ultraPanelBandWidth.Visible = false;
					break;
				default:
					this._ultraPanelWavelengthRange.Visible = true;
					this._ultraPanelBandWidth.Visible = true;
					break;
			}
			// The single-wavelength panel is shown exactly when the range panel is hidden, so
			// Absorbance displays wavelength and bandwidth.
			this._ultraPanelWavelength.Visible =	 
				this._ultraPanelWavelengthRange.Visible == false;
			// During construction, before ChannelType is set, only panel visibility changes.
			if (this._data == null) return;
			this._data.ChromatogramType = value;
			this.ValidateData();
		}//----------

		private void ultraNumericWavelength_Leave(object sender, EventArgs e)
		{
			// Four editors share this handler; the sender decides which field of _data is updated,
			// so validation sees the edit before GetData runs.
			Infragistics.Win.UltraWinEditors.UltraNumericEditor numericEditor = sender as Infragistics.Win.UltraWinEditors.UltraNumericEditor;
			if (numericEditor == null) return;

			if (numericEditor == this._ultraNumericWavelengthMin)
			{
				this._data.FromWavelength = (double)(decimal)numericEditor.Value;
			}
			if (numericEditor == this._ultraNumericWavelengthMax)
			{
				this._data.ToWavelength = (double)(decimal)numericEditor.Value;
			}
			if (numericEditor == this._ultraNumericWavelength)
			{
				this._data.Wavelength = (double)(decimal)numericEditor.Value;
			}
			if (numericEditor == this._ultraNumericBandWidth)
			{
				this._data.Bandwidth = (double)(decimal)numericEditor.Value;
			}
			this.ValidateData();
		}//----------

		private void _ultraCheckReferenceCorrection_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
		{
			// In read-only mode the new state is reset to the current one, so a click has no
			// effect; otherwise the change is accepted unchanged.
			if (this._isReadOnly)
			{
				// Read Onlyの場合は値を変えないように
				e.NewCheckState = this._ultraCheckReferenceCorrection.CheckState;
				return;
			}
		}//----------

		#endregion
	}
}
