/*
 * Builds Chromeleon's inject handler for an autosampler from a UC process interface configured
 * with the device's CBM configuration. CreateDDKInjectHandler creates that interface, turns its
 * valid vial positions into a named integer type and its injection volumes into a ranged double
 * type with a unit, and passes both types to the device. The Try helpers probe the process
 * interface for optional capability interfaces and fall back to defaults or an empty result when a
 * capability is missing. The position converters returned are always the pass-through
 * DefaultVialPositionConverter.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;

using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;

using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DeviceControl;


namespace Calvetix.ChromeleonLCDriver.CMDriver
{
	/// <summary>
	/// CMドライバのInjectHandlingInfoをコンフィグから取得するためのファクトリーのデフォルト実装
	/// </summary>
	public class DefaultInjectHandlingInfoFactory : IInjectHandlingInfoFactory
	{

		/// <summary>
		/// コンフィグからIInjectHandlerインスタンスを生成し、返却します。
		/// </summary>
		/// <param name="ddk">CM-DDK</param>
		/// <param name="device">制御対象機器を表すIDeviceインスタンス</param>
		/// <param name="injectorInfo">インジェクタ情報</param>
		/// <param name="packageKey">パッケージキー</param>
		/// <param name="deviceSettings">デバイスコンフィグ</param>		
		/// <returns>生成したIInjectHandlerインスタンス</returns>
		public IInjectHandler CreateDDKInjectHandler(IDDK ddk, IDevice device, IUCInjectorInfo injectorInfo, string packageKey, IDeviceSettings deviceSettings)
		{
			// With an empty configuration this is null; every capability cast in the helpers then
			// fails, and the method returns null at the vial check below.
			IUCProcessIFBase processIf = GetProcessIfWithDefaultConfig(packageKey, deviceSettings);
			string injectorID = Calvetix.ChromeleonLCDriver.DeviceControl.InjectorInfoService.GetInjectorTypeID(injectorInfo);
			KeyValuePair<bool, List<string>> result = this.TryGetVialRange(injectorID, processIf);
			// Without a vial list no inject handler is created, and null goes back to the caller.
			if (!result.Key)
			{
				return null;
			}

			List<string> vialRange = result.Value;
			// Vial names are numbered from 1 in list order; for example, positions "A1", "A2" and
			// "A3" become 1, 2 and 3, and the range is 1 to 3.
			ITypeInt vial = ddk.CreateInt(1, vialRange.Count);

			for (int i = 0; i < vialRange.Count(); i++)
			{
				vial.AddNamedValue(vialRange[i], i + 1);
			}

			KeyValuePair<bool, string> volumeUnit = TryGetVolumeUnit(injectorID, processIf);
			// The unit falls back to an empty string when the process interface has no autosampler
			// interface.
			string unitString = volumeUnit.Key ? volumeUnit.Value : string.Empty;

			double volumeMin;
			double volumeMax;
			int decimalPlaces;
			// On failure the volume range is 0 to float.MaxValue with one decimal place, the same
			// values TryGetVolumeRange already writes on its failure paths.
			if (!TryGetVolumeRange(injectorID, processIf, out volumeMin, out volumeMax, out decimalPlaces))
			{
				volumeMin = 0;
				volumeMax = float.MaxValue;
				decimalPlaces = 1;
			}

			ITypeDouble volume = ddk.CreateDouble(volumeMin, volumeMax, decimalPlaces);
			volume.Unit = unitString;

			var info = device.CreateInjectHandler(volume, vial);
			return info;
		}

		/// <summary>
		/// IVialPositionConverterのインスタンスを生成し、返却します。
		/// </summary>
		/// <param name="deviceSettings">デバイスコンフィグ</param>
		/// <param name="packageKey">パッケージキー</param>
		/// <returns>生成したIVialPositionConverterのインスタンス</returns>
		public IVialPositionConverter CreatePositionNameConverter(IDeviceSettings deviceSettings, string packageKey)
		{
			return new DefaultVialPositionConverter();
		}

		public IVialPositionConverter CreatePositionNameConverter(IConfiguration configuration, string ucInjectorID)
		{
			return new DefaultVialPositionConverter();
		}

		/// <summary>
		/// Returns null when the device has no CBM configuration; otherwise the result is a method
		/// process interface that already holds the configuration and the default method settings.
		/// </summary>
		public IUCProcessIFMethod GetProcessIfWithDefaultConfig(string packageKey, IDeviceSettings deviceSettings)
		{
			string configSetting = deviceSettings.CBMConfiguration;
			if (string.IsNullOrEmpty(configSetting))
			{
				return null;
			}

			var ucCreator = new UCCreator(packageKey);

			// GetIF実行後、ConfigSettingsをセットするのではなく、ConfigSettingsをセットしてからファクトリIFを取得する
			var processIf = ucCreator.CreateProcessIF(deviceSettings.ModuleID) as IUCProcessIFMethod;
			processIf.SetConfigSettings(configSetting);

			// メソッドはデフォルトで必要なため、デフォルト値でGet、Setしておく
			string methodSettings;
			processIf.GetDefaultMethodSettings(out methodSettings);
			processIf.SetMethodSettings(methodSettings);
			return processIf;
		}

		/// <summary>
		/// Min and max come from the valid injection volumes sorted ascending. Precision comes from
		/// the gap between the two smallest entries, or from the only value when there is one. For
		/// example, volumes 1.5, 0.5 and 1.0 give min 0.5, max 1.5, and precision derived from 1.0
		/// − 0.5 = 0.5.
		/// </summary>
		public bool TryGetVolumeRange(string injectorID, IUCProcessIFBase processIF, out double minValue, out double maxValue, out int decimalPlaces)
		{
			var validInjectionVolumeIF = processIF as IUCProcessIFAutosamplerInjectionVolumes;
			if (validInjectionVolumeIF != null)
			{
				IUCInjectionVolumeEntry[] entries;
				validInjectionVolumeIF.GetValidInjectionVolumes(injectorID, out entries);

				// An empty entry list counts as failure and yields the same defaults as a missing
				// capability.
				if (entries.Count() == 0)
				{
					maxValue = float.MaxValue;
					minValue = 0;
					decimalPlaces = 1;

					return false;
				}

				var entriesList = entries.OrderBy(one => one.InjectionVolume).ToList();

				minValue = entriesList.First().InjectionVolume;
				maxValue = entriesList.Last().InjectionVolume;

				var decimalPlacesService = new DecimalPlacesGetService();
				decimalPlaces = entriesList.Count() > 1
					? decimalPlacesService.GetDecimalPlaces(entriesList[1].InjectionVolume - entriesList[0].InjectionVolume)
					: decimalPlacesService.GetDecimalPlaces(entriesList[0].InjectionVolume);

				return true;
			}
			else
			{
				maxValue = float.MaxValue;
				minValue = 0;
				decimalPlaces = 1;

				return false;
			}
		}

		/// <summary>
		/// An explicit list of valid positions is used when available, and its order is kept.
		/// Otherwise the positions are found by walking the vial sequence with IncrementVial. When
		/// neither interface is present, the result is false with an empty list.
		/// </summary>
		public KeyValuePair<bool, List<string>> TryGetVialRange(string injectorID, IUCProcessIFBase processIF)
		{
			// 使用可能なスロットの情報はUCの機能を使って取得する
			var validInjectionVialIF = processIF as IUCProcessIFAutosamplerVialPositions;
			if (validInjectionVialIF != null)
			{
				IUCVialPositionEntry[] validVialEntries;
				validInjectionVialIF.GetValidVialPositions(injectorID, out validVialEntries);

				var vialRange = new List<string>();
				foreach (var entry in validVialEntries)
				{
					vialRange.Add(entry.VialPosition);
				}
				return new KeyValuePair<bool, List<string>>(true, vialRange);
			}

			var autoSamplerIF = processIF as IUCProcessIFAutosampler;
			if (autoSamplerIF != null)
			{
				// int.MaxValue only bounds the loops; both walks end when IncrementVial returns
				// the position it was given.
				const int loopLimit = int.MaxValue;
				var vialRange = new List<string>();

				// スロットの最大最小値を取得するために０まで巻き戻し	
				string oneVial;
				autoSamplerIF.GetDefaultVial(injectorID, out oneVial);

				// Steps back one position at a time until the position stops changing. For
				// example, with default vial 3 and valid vials 1 to 5, the walk goes 3→2→1, then
				// 1→1 stops at 1.
				for (int i = loopLimit; 0 < i; i--)
				{
					string prevVial = string.Empty;
					autoSamplerIF.IncrementVial(injectorID, oneVial, -1, out prevVial);

					if (oneVial == prevVial)
					{
						break;
					}
					oneVial = prevVial;
				}

				// １から最大まで再生
				for (int i = loopLimit; 0 < i; i--)
				{
					string nextVial = string.Empty;
					autoSamplerIF.IncrementVial(injectorID, oneVial, 1, out nextVial);

					vialRange.Add(oneVial);

					if(oneVial == nextVial)
					{
						break;
					}

					oneVial = nextVial;
				}


				return new KeyValuePair<bool, List<string>>(true, vialRange);
			}
			else
			{
				return new KeyValuePair<bool, List<string>>(false, new List<string>());

			}
		}

		/// <summary>
		/// Only the unit of the injector's default volume is used; the default value itself is
		/// discarded.
		/// </summary>
		public KeyValuePair<bool, string> TryGetVolumeUnit(string injectorID, IUCProcessIFBase processIF)
		{
			var autoSamplerIF = processIF as IUCProcessIFAutosampler;
			if (autoSamplerIF == null)
			{
				return new KeyValuePair<bool, string> (false, string.Empty);
			}

			double value;
			string unitString;
			autoSamplerIF.GetDefaultVolume(injectorID, out value, out unitString);

			return new KeyValuePair<bool, string>(true, unitString);
		}
	}
}
