/*
 * Holds one typed detail setting of type Type together with its range, its allowed values with
 * their display texts, and a unit, and fills in the behaviour that the DetailDataBase virtual
 * methods leave empty. The settings controls read it through GetValueText, GetPossibleValuesText,
 * GetValueIndexInPossibles and GetCheckState, and write back through SetValue or
 * SetPossibleValueIndex. Typed text first goes through ValidateData, which parses it by ValueType
 * and checks it against MinValue and MaxValue through the ValidateLimit overloads. The converted
 * value it returns is what SetValue then takes.
 */
namespace Calvetix.BELRARO.VirtualMode
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml.Serialization;

	/// <summary>
	/// 詳細設定の値格納用クラスの具象 ジェネリッククラス
	/// </summary>
	/// <typeparam name="Type">値型</typeparam>
	public class DetailDataType<Type> : DetailDataBase
		where Type : IComparable, IConvertible
	{
		/// <summary>
		/// 現在値
		/// </summary>
		public Type Value { get; set; }

		/// <summary>
		/// 最小値
		/// </summary>
		[XmlIgnore()]
		public Type MinValue { get; set; }

		/// <summary>
		/// 最大値
		/// </summary>
		[XmlIgnore()]
		public Type MaxValue { get; set; }

		/// <summary>
		/// 取りうるの値リスト
		/// </summary>
		[XmlIgnore()]
		public List<Type> PossibleValue { get; set; }

		/// <summary>
		/// 取りうるの値リストの文字列表示
		/// </summary>
		[XmlIgnore()]
		public List<string> PossibleValueText { get; set; }

		/// <summary>
		/// 単位
		/// </summary>

		[XmlIgnore()]
		public string Unit { get; set; }

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public DetailDataType()
		{
			// Value still holds the default of Type here, so ValueType follows the type argument:
			// DetailDataType<int> gets Integer because the default int 0 is an Int32.
			if (this.Value is Int32)
			{
				this.ValueType = DetailDataBase.EnumDeitalType.Integer;
			}
			else if (this.Value is Double)
			{
				this.ValueType = DetailDataBase.EnumDeitalType.Double;
			}
			else if (this.Value is Boolean)
			{
				this.ValueType = DetailDataBase.EnumDeitalType.Boolean;
			}
			else if (this.Value is String)
			{
				this.ValueType = DetailDataBase.EnumDeitalType.String;
			}
			else
			{
				this.ValueType = DetailDataBase.EnumDeitalType.Unknown;
			}
		}

		#region implement class DetailDataBase

		/// <summary>
		/// インスタンスをコピーする メソッド
		/// </summary>
		/// <param name="baseDetailData">コピーする元のインスタンス</param>
		/// <returns>新しいインスタンス</returns>
		public override DetailDataBase Copy(DetailDataBase baseDetailData)
		{
			DetailDataType<Type> data = baseDetailData as DetailDataType<Type>;
			if (data == null)
			{
				// A source of another generic type yields a plain DetailDataBase carrying only ID,
				// Name, ValueType and module types.
				return base.Copy(baseDetailData);
			}

			DetailDataType<Type> newData = new DetailDataType<Type>();

			newData.ID = data.ID;
			newData.Name = data.Name;
			newData.ValueType = data.ValueType;

			// Value, range, unit and both possible lists are assigned as they are, so the copy
			// shares the same list objects with the source; only the module type list is
			// duplicated below.
			newData.Value = data.Value;
			newData.MinValue = data.MinValue;
			newData.MaxValue = data.MaxValue;
			newData.PossibleValue = data.PossibleValue;
			newData.PossibleValueText = data.PossibleValueText;
			newData.Unit = data.Unit;

			if (data.PossibleModuleTypes != null)
			{
				newData.PossibleModuleTypes = new List<int>(data.PossibleModuleTypes);
			}
			else
			{
				newData.PossibleModuleTypes = null;
			}

			return newData;
		}

		/// <summary>
		/// 値をコピーする メソッド
		/// </summary>
		/// <param name="baseDetailData">コピーする元のインスタンス</param>
		/// <returns>結果</returns>
		public override bool SetValue(DetailDataBase baseDetailData)
		{
			bool result = base.SetValue(baseDetailData);

			if (!result)
			{
				return false;
			}

			// The base check has already matched ID, ValueType and module types; the source must
			// also be the same DetailDataType<Type>, or Value is left unchanged.
			DetailDataType<Type> data = baseDetailData as DetailDataType<Type>;
			if (data == null)
			{
				return false;
			}

			//＜Value＞
			this.Value = data.Value;

			return true;
		}

		/// <summary>
		/// 取りうる値を文字列表示で取得する メソッド
		/// </summary>
		/// <returns>取りうる値を文字列表示で取得する</returns>
		public override List<string> GetPossibleValuesText()
		{
			// With no possible values the result is null, which DetailSettingUI.Create reads as a
			// free text setting rather than a drop-down.
			if (this.PossibleValue == null || this.PossibleValue.Count == 0)
			{
				return base.GetPossibleValuesText();
			}

			List<string> list = null;
			if (this.PossibleValueText == null || this.PossibleValueText.Count == 0)
			{
				list = new List<string>();
				foreach (Type v in this.PossibleValue)
				{
					list.Add(v.ToString());
				}
			}
			else
			{
				// Texts are paired with values by position and the list is sized to PossibleValue:
				// values [1, 2, 3] with texts ["Low"] give ["Low", "2", "3"], and two values with
				// four texts keep only the first two texts.
				list = new List<string>(this.PossibleValueText);
				if (list.Count < this.PossibleValue.Count)
				{
					for (int idx = list.Count; idx < this.PossibleValue.Count; idx++)
					{
						list.Add(this.PossibleValue[idx].ToString());
					}
				}
				else if (this.PossibleValue.Count < list.Count)
				{
					list.RemoveRange(this.PossibleValue.Count, list.Count - this.PossibleValue.Count);
				}
			}

			return list;
		}

		/// <summary>
		/// 値のindexを取得する メソッド
		/// </summary>
		/// <returns>値のindex</returns>
		public override int GetValueIndexInPossibles()
		{
			if (this.PossibleValue == null || this.PossibleValue.Count == 0)
			{
				return base.GetValueIndexInPossibles();
			}

			// Matching uses Equals against each entry; with possibles [10, 20, 30] and Value 20
			// the index is 1.
			int selectedIndex = this.PossibleValue.FindIndex(z => z.Equals(this.Value));
			if (selectedIndex < 0)
			{
				// 一見、選択されないようにみえるが
				// DetailSettingBaseUIのIsValid()で検査して設定して問題ない値になるのでひとまず0にセット
				selectedIndex = 0;
			}

			return selectedIndex;
		}

		/// <summary>
		/// チェックボックスのチェック状態を取得する メソッド
		/// </summary>
		/// <returns>チェック状態</returns>
		public override bool GetCheckState()
		{
			if (this.ValueType != EnumDeitalType.Boolean)
			{
				return base.GetCheckState();
			}

			// Value is boxed and read as a nullable bool, which is null for any non-bool Type and
			// then yields false.
			Boolean? b = this.Value as Boolean?;
			return (b.HasValue && b.Value);
		}

		/// <summary>
		/// 値を設定する メソッド
		/// </summary>
		/// <param name="value">値</param>
		/// <returns>結果</returns>
		public override bool SetValue(object value)
		{
			// The base result only says whether the object matches ValueType; Value is assigned
			// whenever the cast to Type succeeds, and a boxed Int32 passed to a double setting
			// fails the cast and returns false.
			bool result = base.SetValue(value);

			try
			{
				this.Value = (Type)value;
			}
			catch (InvalidCastException )
			{
				// 型が異なる値
				result = false;
			}
			catch (Exception)
			{
				throw;
			}


			return result;
		}


		/// <summary>
		/// 取りうる値を指定indexで設定する メソッド
		/// </summary>
		/// <param name="index">index</param>
		/// <returns>結果</returns>
		public override bool SetPossibleValueIndex(int index)
		{
			if (this.PossibleValue == null || this.PossibleValue.Count == 0)
			{
				return base.SetPossibleValueIndex(index);
			}

			try
			{
				// An index outside the list, including -1 from a combo box with nothing selected,
				// throws ArgumentOutOfRangeException from the List indexer and returns false with
				// Value unchanged.
				this.Value = this.PossibleValue[index];
			}
			catch (ArgumentOutOfRangeException)
			{
				// indexが配列サイズを超えた値
				return false;
			}
			catch (Exception)
			{
				throw;
			}

			return true;
		}

		/// <summary>
		/// 値の検証を行う メソッド
		/// </summary>
		/// <param name="value">値</param>
		/// <param name="newValues">新しい値</param>
		/// <param name="errorMessage">エラーメッセージのoutパラメータ</param>
		/// <returns>結果</returns>
		public override bool ValidateData(object value, out object newValues, out string errorMessage)
		{
			bool result = false;
			newValues = null;
			errorMessage = "";
			// 戻り値に対して判定を行い、対象モジュールの検査を行うのは呼び元の責務とする
			string message = value.ToString();
			Decimal parsedNumber = 0;
			switch (this.ValueType)
			{
				case EnumDeitalType.Integer:
					// Decimal.TryParse accepts text with a fraction, and Decimal.Truncate lets the
					// range test use only the integer part, so "2147483647.9" still passes and
					// becomes Int32.MaxValue.
					if (Decimal.TryParse(value.ToString(), out parsedNumber)
						&& Decimal.Truncate(parsedNumber) >= Int32.MinValue && Decimal.Truncate(parsedNumber) <= Int32.MaxValue)
					{
						// The cast drops the fraction: "12.7" becomes 12. Text beyond the Int32
						// range goes to the branch below.
						newValues = (Int32)parsedNumber;
						result = this.ValidateLimit((Int32)newValues, out errorMessage);
					}
					else
					{
						// Text that does not parse or lies beyond the Int32 range fails; it is checked as
						// Int32.MinValue so that the message names the range when one is set.
						this.ValidateLimit(Int32.MinValue, out errorMessage);
					}
					break;
				case EnumDeitalType.Double:
					// Parsing goes through Decimal, so text beyond the Decimal range fails here;
					// on failure Double.MinValue is checked only to fill the range message.
					if (Decimal.TryParse(value.ToString(), out parsedNumber))
					{
						newValues = (Double)parsedNumber;
						result = this.ValidateLimit((Double)newValues, out errorMessage);
					}
					else
					{
						this.ValidateLimit(Double.MinValue, out errorMessage);
					}
					break;
				case EnumDeitalType.Boolean:
					Boolean parsedBool = false;
					// Boolean.TryParse accepts only the words True or False in any letter case,
					// with no numeric forms; a failure returns false with an empty message.
					if (Boolean.TryParse(value.ToString(), out parsedBool))
					{
						newValues = parsedBool;
						result = true;
					}
					break;
				// Any text is valid for a string setting and is returned unchanged.
				case EnumDeitalType.String:
					newValues = value.ToString();
					result = true;
					break;
				case EnumDeitalType.Unknown:
				default:
					// 不明な型なので有効とする
					result = true;
					break;
			}
			return result;
		}

		/// <summary>
		/// 値域検査を行う メソッド
		/// </summary>
		/// <param name="newValues">新しい値</param>
		/// <param name="errorMessage">エラーメッセージのoutパラメータ</param>
		/// <returns>結果</returns>
		private bool ValidateLimit(Int32 newValues, out string errorMessage)
		{
			Int32 minInt = 0;
			Int32 maxInt = 0;

			errorMessage = "";

			// The limits are read back through their text form, so a range is set only when the
			// text of both MinValue and MaxValue parses as Int32.
			if (!Int32.TryParse(this.MinValue.ToString(), out minInt))
			{
				// MinValueが不正なために範囲設定できないので
				// 検査を正常扱いにする
				return true;
			}

			if (!Int32.TryParse(this.MaxValue.ToString(), out maxInt))
			{
				// MaxValueが不正なために範囲設定できないので
				// 検査を正常扱いにする
				return true;
			}

			// 最大、最小値が同一または最大値が最小値未満なら有効とする
			if (minInt == maxInt || maxInt <= minInt)
			{
				// Unset limits, both the default 0, take this path, so such a setting accepts any
				// Int32.
				return true;
			}
			else
			{
				// The range is inclusive at both ends: with MinValue 1 and MaxValue 10, both 1 and
				// 10 pass and 11 fails, and the message formats the InvalidRange resource with 1
				// and 10.
				bool valid = minInt <= newValues && newValues <= maxInt;
				if (!valid)
				{
					errorMessage = string.Format(Properties.Resources.InvalidRange, minInt, maxInt);
				}
				return valid;
			}
		}

		private bool ValidateLimit(Double newValues, out string errorMessage)
		{
			Double minDouble = 0.0;
			Double maxDouble = 0.0;

			errorMessage = "";

			if (!Double.TryParse(this.MinValue.ToString(), out minDouble))
			{
				// MinValueが不正なために範囲設定できないので
				// 検査を正常扱いにする
				return true;
			}

			if (!Double.TryParse(this.MaxValue.ToString(), out maxDouble))
			{
				// MaxValueが不正なために範囲設定できないので
				// 検査を正常扱いにする
				return true;
			}

			// 最大、最小値が同一または最大値が最小値未満なら有効とする
			if (minDouble == maxDouble || maxDouble <= minDouble)
			{
				return true;
			}
			else
			{
				// 0.001未満の誤差は範囲内とみなす
				bool ret = (0.001) > (minDouble - newValues) && (0.001) > (newValues - maxDouble);
				// With MinValue 1.0 and MaxValue 5.0, 0.9995 passes because 1.0 - 0.9995 is below
				// 0.001, while 5.002 fails because it exceeds the maximum by 0.002.
				if (!ret)
				{
					errorMessage = string.Format(Properties.Resources.InvalidRange, minDouble, maxDouble);
				}
				return ret;
			}
		}
		#endregion
		/// <summary>
		/// 値を文字列表示で取得する メソッド
		/// </summary>
		/// <returns>値を文字列表示で取得する メソッド</returns>
		public override string GetValueText()
		{
			// Value is formatted with its own ToString, and this text fills the text box of
			// DetailSettingTextUI.
			return this.Value.ToString();
		}

		/// <summary>
		/// 単位を文字列表示で取得する メソッド
		/// </summary>
		/// <returns>単位を文字列表示で取得する メソッド</returns>
		public override string GetunitText()
		{
			// Unit is returned as stored; Create gives it an empty string when no unit is passed.
			return this.Unit;
		}
	}
}
