/*
 * Holds a pressure value that is always stored in kPa. Its unit, range, decimal places and
 * displayed value depend on a related pressure-unit value, which is looked up by ID among the
 * candidate values and taken as kPa when missing. For every other unit, a PressureUnitConverter
 * translates min, max, default and value between kPa and that unit. For psi the maximum is fixed
 * at 140 instead of being converted. Displayed values are rounded to the converter's decimal
 * places, and values converted back are rounded to this data's own decimal places. Validation
 * works in the display unit and checks both the range and the number of decimal places.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.HS20Config
{
	/// <summary>
	/// PressureDataクラス
	/// </summary>
	public class PressureData : DoubleData, IMetaDataDependentUnitDouble, IMetaDataDependentMinMaxDouble
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="id">ID</param>
		/// <param name="displayName">デバイス上の表示名</param>
		/// <param name="defaultValue">デフォルト値</param>
		/// <param name="unit">単位</param>
		/// <param name="min">最小値</param>
		/// <param name="max">最大値</param>
		/// <param name="increment">刻み値</param>
		/// <param name="available">有効</param>
		/// <param name="isReadonly">Readonly</param>
		public PressureData(
			string id, 
			string displayName,
			double defaultValue, 
			string unit,
			double min,
			double max,
			double increment,
			bool available, 
			bool isReadonly)
			: base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly)
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="id">ID</param>
		/// <param name="displayName">デバイス上の表示名</param>
		/// <param name="defaultValue">デフォルト値</param>
		/// <param name="unit">単位</param>
		/// <param name="min">最小値</param>
		/// <param name="max">最大値</param>
		/// <param name="increment">刻み値</param>
		/// <param name="available">有効</param>
		/// <param name="isReadonly">Readonly</param>
		/// <param name="value">値</param>
		public PressureData(
			string id, 
			string displayName,
			double defaultValue, 
			string unit,
			double min,
			double max,
			double increment,
			bool available, 
			bool isReadonly, 
			double value)
			: base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly, value)
		{
		}

		/// <summary>
		/// 値の文字列プロパティを使用して、編集をサポートするオブジェクトの既存のインスタンスを、 
		/// 指定した値に置換された値を持つ同じオブジェクトの新しいインスタンスにコピーを作成します 
		/// </summary>
		/// <param name="newValue">入力値</param>
		/// <returns>コピーのインスタンス</returns>
		public override IIDData CreateChanged(IValueAbstruct newValue)
		{
			// Unlike the sibling types, an input that is not a double still gives a copy, which
			// keeps the current value.
			IValueDouble newDouble = newValue as IValueDouble;
			if (newDouble == null)
			{
				return new PressureData(
					GetID(),
					GetDisplayName(),
					GetDefaultDoubleValue(),
					GetUnitString(),
					GetMin(),
					GetMax(),
					GetIncrement(),
					IsAvailable(),
					IsReadonly(),
					GetDoubleValue());
			}

			// Otherwise the copy keeps every setting and takes the new value.
			var newDoubleValue = newDouble.GetValue();

			return new PressureData(
				GetID(),
				GetDisplayName(),
				GetDefaultDoubleValue(),
				GetUnitString(),
				GetMin(),
				GetMax(),
				GetIncrement(),
				IsAvailable(),
				IsReadonly(),
				newDoubleValue);
		}

		/// <summary>
		/// 圧力単位の取得
		/// </summary>
		/// <param name="candidateRelatedValues">圧力単位</param>
		/// <returns>圧力単位</returns>
		private EPressureUnit GetUnitValue(List<IValueAbstruct> candidateRelatedValues)
		{
			// 圧力単位
			var pressureUnitValue = candidateRelatedValues.FirstOrDefault(one =>
			{
				// Only the pressure-unit entry is looked for, and the first match wins.
				return one.GetID() == HS20ConfigData.PRESSURE_UNIT;
			}) as IValueString;

			if (pressureUnitValue == null)
			{
				// When no unit value is present, the value is treated as already being in kPa.
				return EPressureUnit.Kpa;
			}

			// The parse is case-sensitive, so the string must match an EPressureUnit member name
			// exactly, or the exception propagates to the caller.
			return (EPressureUnit)System.Enum.Parse(typeof(EPressureUnit), pressureUnitValue.GetValue());
		}

		/// <summary>
		/// 圧力単位を取得します
		/// </summary>
		/// <param name="candidateRelatedValues">設定値</param>
		/// <returns>単位を表す文字列</returns>
		public string GetUnit(List<IValueAbstruct> candidateRelatedValues)
		{
			// 圧力単位
			EPressureUnit pressureUnit = GetUnitValue(candidateRelatedValues);

			// The label comes from the unit's resource entry, not from the enum name.
			UnitStrings unitStrings = new UnitStrings();

			if (pressureUnit == EPressureUnit.Kpa)
			{
				return unitStrings.Get(UnitStrings.Eid.Unit_KPa);
			}
			else if (pressureUnit == EPressureUnit.Psi)
			{
				return unitStrings.Get(UnitStrings.Eid.Unit_Psi);
			}

			// Any unit other than kPa (the internal unit) and psi, that is bar, gets the bar
			// label.
			return unitStrings.Get(UnitStrings.Eid.Unit_Bar);
		}

		/// <summary>
		/// 入力値の範囲チェックでエラーとなった場合に表示する文字列を生成する
		/// </summary>
		/// <param name="convertedMin">表示単位に変換された最小値</param>
		/// <param name="convertedMax">表示単位に変換された最大値</param>
		/// <param name="increment">インクリメント</param>
		/// <returns>文字列</returns>
		private string CreaterangeInformationString(double convertedMin, double convertedMax, double increment)
		{
			DecimalPlacesService decimalPlacesService = new DecimalPlacesService();
			int placesInIncrement = decimalPlacesService.GetDecimalPlaces(increment);
			// The bounds are formatted with as many decimals as the increment has. With one place,
			// 0 becomes "0.0", while the increment itself is passed unformatted.
			string minValString = convertedMin.ToString("f" + placesInIncrement.ToString());
			string maxValString = convertedMax.ToString("f" + placesInIncrement.ToString());

			GenericDataResourceProvider resourceProvider = new GenericDataResourceProvider();
			// The localized template gets the min text, the max text and the raw increment as
			// arguments 0, 1 and 2.
			return string.Format(resourceProvider.GetString(GenericDataResourceProvider.Eid.Range_MinMaxIncrement, false), minValString, maxValString, increment);
		}
		
		/// <summary>
		/// 範囲チェックでの入力可能な値を表した文字列を取得します
		/// </summary>
		/// <param name="candidateRelatedValues">関連する値群</param>
		/// <returns>入力可能な値を表した文字列</returns>
		public string GetRangeInformation(List<IValueAbstruct> candidateRelatedValues)
		{
			// 圧力単位
			EPressureUnit pressureUnit = GetUnitValue(candidateRelatedValues);

			// Converts from kPa into the selected unit. The max goes through GetConvertedMax, so
			// psi shows 140.
			PressureUnitConverter converter = new PressureUnitConverter(EPressureUnit.Kpa, pressureUnit);
			double convertedMax = GetConvertedMax(pressureUnit, converter);
			double convertedMin = converter.Convert(GetMin());
			int decimalPlaces = converter.GetDecimalPlaces();
			double increment = converter.GetIncrement();

			// Produces the same text that a failed ValidateByConvertedValue returns.
			return CreaterangeInformationString(convertedMin, convertedMax, increment);
		}

		/// <summary>
		/// 表示値を取得する。丸め処理を行っていない値が取得される
		/// </summary>
		/// <param name="candidateRelatedValues">圧力単位</param>
		/// <param name="internalValue">インストのUnitを基にした値</param>
		/// <returns>表示値(丸め処理を行っていない値)</returns>
		public IValueDouble GetDisplayValueNoRounded(List<IValueAbstruct> candidateRelatedValues, IValueDouble internalValue)
		{
			// 圧力単位
			EPressureUnit pressureUnit = GetUnitValue(candidateRelatedValues);
			IValueDouble displayValue = internalValue;

			// The converter always goes from kPa to the display unit.
			PressureUnitConverter converter = new PressureUnitConverter(EPressureUnit.Kpa, pressureUnit);
			// In kPa, or for a null input, the input object is returned untouched.
			if ((pressureUnit == EPressureUnit.Kpa) || (internalValue == null))
			{
				return internalValue;
			}

			var max = converter.Convert(GetMax());
			var min = converter.Convert(GetMin());
			// Builds a temporary PressureData in the display unit, with converted range, default
			// and value, so that its base class produces the value object.
			var pressureval = new PressureData(GetID(), GetDisplayName(), converter.Convert(GetDefaultDoubleValue()),
						  converter.GetUnitDisplayString(), min, max, converter.GetIncrement(), IsAvailable(), IsReadonly(), converter.Convert(internalValue.GetValue()));
			IValueDouble value = pressureval.GetValue() as IValueDouble;
			// If the temporary yields no double value, the unconverted internal value is returned
			// instead.
			return value ?? internalValue;
		}

		/// <summary>
		/// 表示値を取得する
		/// </summary>
		/// <param name="candidateRelatedValues">圧力単位</param>
		/// <param name="internalValue">インストのUnitを基にした値</param>
		/// <returns>表示値</returns>
		public IValueDouble GetDisplayValue(List<IValueAbstruct> candidateRelatedValues, IValueDouble internalValue)
		{
			// 圧力単位
			EPressureUnit pressureUnit = GetUnitValue(candidateRelatedValues);

			PressureUnitConverter converter = new PressureUnitConverter(EPressureUnit.Kpa, pressureUnit);

			// A null internalValue is passed back as null.
			IValueDouble value = GetDisplayValueNoRounded(candidateRelatedValues, internalValue);
			if (value == null)
			{
				return value;
			}

			// Rounds to the converter's places with midpoint away from zero. With two places,
			// 0.125 becomes 0.13.
			var displayDoubleValue = System.Math.Round(value.GetValue(), converter.GetDecimalPlaces(), System.MidpointRounding.AwayFromZero); // 0.5は切り上げ
			// The rounded number is wrapped in a copy of the unrounded value object.
			return value.CreateChanged(displayDoubleValue);
		}

		/// <summary>
		/// インストのUnitを基にした値を取得する
		/// </summary>
		/// <param name="candidateRelatedValues">圧力単位</param>
		/// <param name="displayValue">圧力単位を基にした値</param>
		/// <returns>インストのUnitを基にした値</returns>
		public IValueDouble GetInternalValue(List<IValueAbstruct> candidateRelatedValues, IValueDouble displayValue)
		{
			// 圧力単位
			EPressureUnit pressureUnit = GetUnitValue(candidateRelatedValues);
			IValueDouble value = displayValue;
			// The current value is used later to build the result, so the returned object is based
			// on this data's value rather than the input's.
			IValueDouble currentValue = GetValue() as IValueDouble;

			// The direction is the reverse of the display methods: from the selected unit back to
			// kPa.
			PressureUnitConverter converter = new PressureUnitConverter(pressureUnit, EPressureUnit.Kpa);

			if ((pressureUnit == EPressureUnit.Kpa) || (value == null) || (currentValue == null))
			{
				// In kPa there is nothing to convert. The display value is only rounded to this
				// data's own decimal places.
				var retValue = System.Math.Round(displayValue.GetValue(), GetDecimalPlaces(), System.MidpointRounding.AwayFromZero);
				return displayValue.CreateChanged(retValue);
			}

			var internalValue = converter.Convert(value.GetValue());
			// The kPa result is rounded to this data's decimal places, not the display unit's.
			var internalDoubleValue = System.Math.Round(internalValue, GetDecimalPlaces(), System.MidpointRounding.AwayFromZero);

			return currentValue.CreateChanged(internalDoubleValue);
		}

		/// <summary>
		/// 依存しているメタデータのリストを取得します
		/// </summary>
		/// <returns>依存しているメタデータのIDリスト</returns>
		public virtual List<string> GetRelatedIDs()
		{
			// The pressure-unit ID is the only dependency, so changes to that value are what call
			// for a new display or validation.
			return new List<string>() {HS20ConfigData.PRESSURE_UNIT};
		}

		/// <summary>
		/// レンジチェックを行います。
		/// </summary>
		/// <remarks>
		/// 圧力の場合は単位によって、レンジが異なるため
		/// 表示単位から内部単位に変換した後にレンジチェックを行います
		/// </remarks>
		/// <param name="candidateRelatedValues">範囲チェックをする際の情報原となるIValue群</param>
		/// <param name="convertedValue">出力時にキャストが可能なIValue</param>
		/// <returns>範囲チェックの結果</returns>
		public IValidationResult ValidateByConvertedValue(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct convertedValue)
		{
			// 圧力単位
			var pressureUnit = GetUnitValue(candidateRelatedValues);
			// A candidate that is not a double becomes null here.
			IValueDouble candidate = convertedValue as IValueDouble;

			// 内部単位か候補値が Null だったときは普通のレンジチェックだけ行う
			if ((pressureUnit == EPressureUnit.Kpa) || (candidate == null))
			{
				// Both cases fall back to the base range check against the kPa bounds.
				return Validate(convertedValue);
			}

			PressureUnitConverter converter = new PressureUnitConverter(EPressureUnit.Kpa, pressureUnit);
			// For psi this is the fixed 140, not a converted kPa max.
			double convertedMax = GetConvertedMax(pressureUnit, converter);
			var min = converter.Convert(GetMin());
			int decimalPlaces = converter.GetDecimalPlaces();
			double increment = converter.GetIncrement();

			var dValue = candidate.GetValue();
			// 表示値から小数点の桁数を求めて、表示値の小数点の桁数の丸め誤差を回避する
			var decimalPlacesService = new DecimalPlacesService();
			// Counts the decimal places the user actually entered.
			int decimalPlacesCandidate = decimalPlacesService.GetDecimalPlaces(dValue);
			// Epsilon widens the bounds, so values equal to min or max pass. A value is also
			// rejected when it has more decimal places than the unit allows: if one place is
			// allowed, 12.34 fails.
			bool isValid =
				(min - DecimalPlacesService.RANGE_CHECK_EPSILON) < dValue &&
				dValue < (convertedMax + DecimalPlacesService.RANGE_CHECK_EPSILON) &&
				!(decimalPlacesCandidate > decimalPlaces);
			if (isValid == false)
			{
				// The failure message shows the bounds in the display unit.
				return new ValidationResult(false, CreaterangeInformationString(min, convertedMax, increment));
			}
			return new ValidationResult(true);
		}

		/// <summary>
		/// 指定された圧力単位に対応したレンジの最大値を干渉して取得します
		/// </summary>
		/// <remarks>
		/// キャリアガスの設定は内部値としてはPSIで設定します
		/// その場合の設定値の最大値は140となるため、事前に決められた定数を返します
		///</remarks>
		private double GetConvertedMax(EPressureUnit pressureUnit, PressureUnitConverter converter)
		{
			if (pressureUnit == EPressureUnit.Psi)
			{
				// Psi always caps at 140, whatever GetMax holds in kPa.
				return 140.0;
			}
			else
			{
				// Every other unit converts the kPa max.
				return converter.Convert(GetMax());
			}
		}
		/// <summary>
		/// 少数点桁数取得
		/// </summary>
		/// <param name="candidateRelatedValues">圧力単位</param>
		/// <returns>少数桁数</returns>
		public int GetDecimalPlaces(List<IValueAbstruct> candidateRelatedValues)
		{
			EPressureUnit pressureUnit = GetUnitValue(candidateRelatedValues);
			PressureUnitConverter converter = new PressureUnitConverter(EPressureUnit.Kpa, pressureUnit);
			// Comes only from the converter, so it depends on the unit and not on this data's own
			// increment.
			return converter.GetDecimalPlaces();
		}

		/// <summary>
		/// 最大値取得
		/// </summary>
		/// <param name="candidateRelatedValues">圧力単位</param>
		/// <returns>圧力単位に対応した最大値</returns>
		public double GetMax(List<IValueAbstruct> candidateRelatedValues)
		{
			EPressureUnit pressureUnit = GetUnitValue(candidateRelatedValues);
			PressureUnitConverter converter = new PressureUnitConverter(EPressureUnit.Kpa, pressureUnit);
			// Uses the same psi rule as validation, so the reported max matches what passes the
			// check.
			return GetConvertedMax(pressureUnit, converter);
		}

		/// <summary>
		/// 最小値取得
		/// </summary>
		/// <param name="candidateRelatedValues">圧力単位</param>
		/// <returns>圧力単位に対応した最小値</returns>
		public double GetMin(List<IValueAbstruct> candidateRelatedValues)
		{
			EPressureUnit pressureUnit = GetUnitValue(candidateRelatedValues);
			PressureUnitConverter converter = new PressureUnitConverter(EPressureUnit.Kpa, pressureUnit);
			// The min is always converted from kPa; it has no fixed override.
			return converter.Convert(GetMin());
		}
	}
}
