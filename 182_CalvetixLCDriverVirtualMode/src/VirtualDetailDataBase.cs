using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LCDriver.VirtualMode;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.VirtualMode
{
    /// <summary>
    /// 詳細設定パラメータ情報基本クラス
    /// </summary>
    public class DetailDataBase
    {
        /// <summary>
        /// 詳細設定の型
        /// </summary>
		public enum EnumDeitalType
		{
			/// <summary>
			/// 不明
			/// </summary>
			Unknown = 0,
			/// <summary>
			/// 整数
			/// </summary>
			Integer,
			/// <summary>
			/// 小数点
			/// </summary>
			Double,
			/// <summary>
			/// Boolean
			/// </summary>
			Boolean,
			/// <summary>
			/// 文字列
			/// </summary>
			String
		}
        /// <summary>
        /// パラメータID
        /// </summary>
        /// <remarks>
        /// デザイン時に設定したパラメータIDを取得する。
        /// また、設定したIDを外部から設定し、パラメータが取得できるようにする。
        /// </remarks>
		public string ID
		{
			get;
			set;
		}
        /// <summary>
        /// パラメータ名
        /// </summary>
		public string Name
		{
			get;
			set;
		}
        /// <summary>
        /// パラメータタイプ
        /// </summary>
		public EnumDeitalType ValueType
		{
			get;
			set;
		}
		/// <summary>
		/// 有効なモーダルID
		/// </summary>
		public List<int> PossibleModelIDs
		{
			get;
			set;
		}

		#region Create

        /// <summary>
        /// 設定値指定パラメータを作成
        /// </summary>
        /// <typeparam name="Type">作成型</typeparam>
        /// <param name="id">パラメーターID</param>
        /// <param name="name">パラメーター名</param>
        /// <param name="value">値</param>
        /// <param name="min">設定可能な最小値。制限がない場合は   <c>null</c></param>
        /// <param name="max">設定可能な最大値　制限がない場合は　 <c>null</c></param>
        /// <param name="possibles">候補値。候補値を選択する場合のみ設定。</param>
        /// <param name="possiblesText">候補値テキスト。候補値を選択する場合のみ設定。</param>
        /// <param name="unit">単位</param>
        /// <param name="possibleModuleTypes">有効なモジュールテイプのみ指定する場合は、モジュールIDを指定する。<br />
        /// <c>Null</c>の場合は、有効無効にかかわらずすべて設定可能
        /// </param>
        /// <returns></returns>
		public static DetailDataBase Create<Type>(string id, string name, Type value, Type min, Type max, List<Type> possibles, List<string> possiblesText, string unit = "", List<int> possibleModuleTypes=null)
			where Type : System.IComparable, System.IConvertible
		{
            // Builds a typed parameter; ValueType is set by the DetailDataType constructor from
            // Type, not from the arguments.
            return new DetailDataType<Type>()
            {
                ID = id,
                Name = name,
                Value = value,
                MinValue = min,
                MaxValue = max,
                PossibleValue = possibles,
                PossibleValueText = possiblesText,
                PossibleModelIDs = possibleModuleTypes,
                Unit = unit
            };
		}
		#endregion

        /// <summary>
        /// 自分とパラメタータをコピーしたインスタンスを生成して返す。
        /// </summary>
        /// <param name="baseDetailData">コピー元</param>
        /// <returns>コピーしたインスタンス</returns>
		public virtual DetailDataBase Copy(DetailDataBase baseDetailData)
		{
			// The base copy keeps only ID, Name, ValueType and model IDs; no value, limits or unit
			// are carried over.
			DetailDataBase newDetailDataBase = new DetailDataBase();
			newDetailDataBase.ID = baseDetailData.ID;
            newDetailDataBase.Name = baseDetailData.Name;
            newDetailDataBase.ValueType = baseDetailData.ValueType;
			if (baseDetailData.PossibleModelIDs != null)
			{
				// The model ID list is copied into a new list so the copy and the source can be
				// edited independently.
				newDetailDataBase.PossibleModelIDs = new List<int>(baseDetailData.PossibleModelIDs);
			}
			else
			{
				newDetailDataBase.PossibleModelIDs = null;
			}
			return newDetailDataBase;
		}

        /// <summary>
        /// 設定値を更新する
        /// </summary>
        /// <param name="baseDetailData">コピー元</param>
        /// <returns>タイプ又はIDが異なる時、<c>false</c>,タイプIDが一致する場合は　<c>true</c></returns>
        public virtual bool SetValue(DetailDataBase baseDetailData)
        {
            if (ID != baseDetailData.ID)
            {
                return false;
            }
            if (ValueType != baseDetailData.ValueType)
            {
                return false;
            }

            // A null or empty model list on this instance accepts any source, and a null list on
            // the source means all models and is accepted too.
            if (PossibleModelIDs == null || PossibleModelIDs.Count == 0 || baseDetailData.PossibleModelIDs == null)
            {
                return true;
            }
            // Otherwise at least one model ID must be shared.
            return PossibleModelIDs.Any(m =>

                baseDetailData.PossibleModelIDs.Contains(m));

        }

        /// <summary>
        /// 設定可能な値のテキストのリスト候補値を持たない型では<c>null</c>
        /// </summary>
        /// <returns>候補値テキストのリスト。候補値を持たない型では<c>null</c>を返す</returns>
        public virtual List<string> GetPossibleValuesText()
        {
            return null;
        }

		/// <summary>
		/// 値が候補値の場合、インデックスを取得
		/// </summary>
		/// <returns>候補値を持たない型では<c>0</c>を返す</returns>
		public virtual int GetValueIndexInPossibles()
		{
			return 0;
		}

        /// <summary>
        /// チェックの状況を返す
        /// </summary>
        /// <returns>チェックが入っていれば <c>true</c></returns>
        public virtual bool GetCheckState()
        {
            return false;
        }
        /// <summary>
        /// 値を文字列で返す。
        /// </summary>
        /// <returns>値のを文字列で返す</returns>
        public virtual string GetValueText()
        {
            return "";
        }
        /// <summary>
        /// 単位を文字列で返す。
        /// </summary>
        /// <returns></returns>
		public virtual string GetunitText()
		{
			return "";
		}

        /// <summary>
        /// 設定値を変更する。
        /// </summary>
        /// <param name="value"></param>
		public virtual bool SetValue(object value)
		{
			// The base only checks that the runtime type of the value matches ValueType; it never
			// stores the value.
			bool result = false;
			switch (ValueType)
			{
				case EnumDeitalType.Integer:
					if (value is int)
					{
						result =  true;
					}
					break;
				case EnumDeitalType.Double:
					if (value is double)
					{
						result = true;
					}
					break;
				case EnumDeitalType.Boolean:
					if (value is bool)
					{
                        result = true;
					}
					break;
				case EnumDeitalType.String:
					if (value is string)
					{
                        result = true;
					}
					break;
				default:
					break;
			}

			return result;
		}

		/// <summary>
		/// 設定値を候補値テキストのインデックスで設定する。
		/// </summary>
		/// <param name="index">候補値のインデックス</param>
		public virtual bool SetPossibleValueIndex(int index)
		{
			return false;
		}


        /// <summary>
        /// 設定値を検証し、正しい場合、新しい値を返す。
        /// </summary>
        /// <param name="value">検証する値</param>
        /// <param name="newValues">戻り値　エラーが発生した場合、<c>null</c></param>
        /// <param name="message">検証エラーメッセージ</param>
        /// <returns></returns>
        public virtual bool ValidateData(object value, out object newValues, out string message)
        {
            newValues = null;
            message = "";
            return true;
        }
    }

    /// <summary>
    /// 詳細設定情報クラス
    /// </summary>
    /// <typeparam name="Type">データタイプ</typeparam>
    public class DetailDataType<Type> : DetailDataBase
        where Type : System.IComparable, System.IConvertible
    {
        /// <summary>
        /// 値
        /// </summary>
        public Type Value { get; set; }
        /// <summary>
        /// 最小値
        /// </summary>
        [XmlIgnore]
        public Type MinValue { get; set; }
        /// <summary>
        /// 最大値
        /// </summary>
        [XmlIgnore]
        public Type MaxValue { get; set; }
        /// <summary>
        /// 候補値
        /// </summary>
        [XmlIgnore]
        public List<Type> PossibleValue { get; set; }
        /// <summary>
        /// 候補値のテキスト表記
        /// </summary>
        [XmlIgnore]
        public List<string> PossibleValueText { get;  set; }

        /// <summary>
        /// 単位
        /// </summary>
        [XmlIgnore]
        public string Unit { get; set; }




        #region Constructor

        /// <summary>
        /// DetailDataインスタンスの初期化を行う。
        /// </summary>
        public DetailDataType()
        {
			// Only int, double, bool and string map to a known type; any other Type becomes
			// Unknown, and ValidateData then always succeeds.
			if (typeof(Type) == typeof(int))
			{
				this.ValueType = EnumDeitalType.Integer;
			}
			else if (typeof(Type) == typeof(double))
			{
				this.ValueType = EnumDeitalType.Double;
			}
			else if (typeof(Type) == typeof(bool))
			{
				this.ValueType = EnumDeitalType.Boolean;
			}
			else if (typeof(Type) == typeof(string))
			{
				this.ValueType = EnumDeitalType.String;
			}
			else
			{
				this.ValueType = EnumDeitalType.Unknown;
			}
        }
        #endregion

        /// <summary>
        /// 自分とパラメタータをコピーしたインスタンスを生成して返す。
        /// </summary>
        /// <param name="baseDetailData">コピー元</param>
        /// <returns>コピーしたインスタンス</returns>
        public override DetailDataBase Copy(DetailDataBase baseDetailData)
        {
            DetailDataType<Type> detailData = baseDetailData as DetailDataType<Type>;
			if (detailData == null)
			{
				// A source of a different generic type falls back to the base copy, so the result
				// is a plain DetailDataBase without a value.
				return base.Copy(baseDetailData);
			}

            DetailDataType<Type> newDetailDataType = new DetailDataType<Type>();
            newDetailDataType.ID = detailData.ID;
            newDetailDataType.Name = detailData.Name;
            newDetailDataType.ValueType = detailData.ValueType;

            newDetailDataType.Value = detailData.Value;
            newDetailDataType.MinValue = detailData.MinValue;
            newDetailDataType.MaxValue = detailData.MaxValue;
            // The candidate lists are shared by reference with the source, unlike
            // PossibleModelIDs, so edits to them affect both instances.
            newDetailDataType.PossibleValue = detailData.PossibleValue;
            newDetailDataType.PossibleValueText = detailData.PossibleValueText;
            newDetailDataType.Unit = detailData.Unit;

			if (detailData.PossibleModelIDs!=null)
			{
				newDetailDataType.PossibleModelIDs = new List<int>(detailData.PossibleModelIDs);
			}
			else
			{
				newDetailDataType.PossibleModelIDs = null;
			}

			return newDetailDataType;
        }

        /// <summary>
        /// 設定値を更新する
        /// </summary>
        /// <param name="baseDetailData">コピー元</param>
        /// <returns>有効な設定ではない場合　<c>false</c></returns>
        public override bool SetValue(DetailDataBase baseDetailData)
        {
            // ID, type and model checks must pass before the value is taken over.
            if (!base.SetValue(baseDetailData))
            {
                return false;
            }
            DetailDataType<Type> detailData = baseDetailData as DetailDataType<Type>;
            if (detailData == null)
            {
                return false;
            }
            this.Value = detailData.Value;
            return true;
        }

        /// <summary>
        /// 設定可能な値のテキストのリスト候補値を持たない型では<c>null</c>
        /// </summary>
        /// <returns>候補値テキストのリスト。候補値を持たない型では<c>null</c>を返す</returns>
        public override List<string> GetPossibleValuesText()
        {
            if (PossibleValue == null || PossibleValue.Count == 0)
            {
                return base.GetPossibleValuesText(); 
            }

            List<string> ret = null;
            // 候補値テキストが設定されていない場合は候補値を文字列に変換
			if (PossibleValueText == null || PossibleValueText.Count == 0)
			{
				ret = new List<string>();
				foreach (Type item in PossibleValue)
				{
					ret.Add(item.ToString());
				}
				return ret;
			}

			ret = new List<string>(PossibleValueText);

			// The text list is aligned to the candidate count: missing texts are filled from
			// ToString and extra texts are dropped, so indexes match PossibleValue.
			if (ret.Count < PossibleValue.Count)
			{
				for (int i = ret.Count; i < PossibleValue.Count; i++)
				{
					ret.Add(PossibleValue[i].ToString());
				}
			}
			else if (PossibleValue.Count < ret.Count)
			{
				ret.RemoveRange(PossibleValue.Count, ret.Count - PossibleValue.Count);
			}
            return ret;

        }


		/// <summary>
		/// 値が候補値の場合、インデックスを取得
		/// </summary>
		/// <returns>インデックスを返す;候補値を持たない場合は、base.<see cref="base.GetValueIndexInPossibles"/>の戻り値</returns>
		public override int GetValueIndexInPossibles()
		{
			if (PossibleValue == null || PossibleValue.Count == 0)
			{
                return base.GetValueIndexInPossibles();
			}

			int index = PossibleValue.FindIndex(delegate(Type m) { return m.Equals(this.Value); });

			// A value not among the candidates reports index 0, the same as the first candidate.
			return (index < 0) ? 0 : index;
		}

        /// <summary>
        /// チェックの状況を返す
        /// </summary>
        /// <returns>チェックが入っていれば <c>true</c>ValueTypeがBooleanの場合のみ有効です。</returns>
        public override bool GetCheckState()
		{
            if (ValueType != EnumDeitalType.Boolean)
            {
                return base.GetCheckState();
            }
            // For a bool Type this gives the boxed value; for any other type the as gives null and
            // the result is false.
            bool? value = Value as bool?;

            return ((value.HasValue) && (value.Value));

		}

        /// <summary>
        /// 設定値を変更する。
        /// </summary>
        /// <param name="value"></param>
		public override bool SetValue(object value)
		{
            // The base type check and the cast are separate: a failed base check still returns
            // false even if the cast succeeds.
            bool result = base.SetValue(value);

			try
			{
				// The cast is an unboxing conversion, so an int passed to a double parameter
				// throws and is reported as false.
				this.Value = (Type)value;
			}
			catch (InvalidCastException)
			{
				result = false;
			}

			return result;

		}

		/// <summary>
		/// 設定値を候補値テキストのインデックスで設定する。
		/// </summary>
		/// <param name="index">候補値のインデックス</param>
		/// <returns>
		///	成功： <c>true</c>
		///	失敗： <c>false</c>
		///	</returns>
		public override bool SetPossibleValueIndex(int index)
		{
			if (PossibleValue == null || PossibleValue.Count == 0)
			{
				return base.SetPossibleValueIndex(index);
			}

			try
			{
				// An index outside the candidates throws ArgumentOutOfRangeException, which is
				// turned into false with the value left unchanged.
				this.Value = PossibleValue[index];
			}
			catch (ArgumentOutOfRangeException)
			{
				return false;
			}

			return true;
		}


		/// <summary>
		/// 設定値を検証し、正しい場合、新しい値を返す。
		/// </summary>
		/// <param name="value">検証する値</param>
		/// <param name="newValues">戻り値　エラーが発生した場合、<c>null</c></param>
		/// <param name="errorMessage">検証エラーメッセージ</param>
		/// <returns><c>true</c>: 成功;<c>false</c>: エラー</returns>
		public override bool ValidateData(object value, out object newValues, out string errorMessage)
		{
			bool result = false;
			newValues = null;
			errorMessage = "";
			// A null value throws NullReferenceException here.
			string text = value.ToString();
			decimal dec;
            dec = 0;
			switch (ValueType)
			{
				case DetailDataBase.EnumDeitalType.Unknown:
					return true;
				case DetailDataBase.EnumDeitalType.Integer:
					if (decimal.TryParse(value.ToString(), out dec))
					{
						// The decimal is truncated toward zero, e.g. "3.9" becomes 3; a value
						// beyond the int range fails with the setting's range, or the int range
						// when the setting has none.
						if (decimal.Truncate(dec) < int.MinValue || decimal.Truncate(dec) > int.MaxValue)
						{
							if (ValidateLimit(dec < 0 ? int.MinValue : int.MaxValue, out errorMessage))
							{
								errorMessage = string.Format(Properties.Resources.InvalidRange, int.MinValue, int.MaxValue);
							}
							break;
						}
						newValues = (int)dec;
						result = ValidateLimit((int)(newValues), out errorMessage);
					}
					else
					{
						// Unparsable text fails; it is checked as int.MinValue so that the message
						// names the range when one exists. newValues stays null.
						ValidateLimit(int.MinValue, out errorMessage);
					}
					break;
				case DetailDataBase.EnumDeitalType.Double:
					if (decimal.TryParse(value.ToString(), out dec))
					{
						newValues = (double)dec;
						result = ValidateLimit((double)(newValues), out errorMessage);
					}
					else
					{
						ValidateLimit(double.MinValue, out errorMessage);
					}
					break;
				case DetailDataBase.EnumDeitalType.Boolean:
                    bool boolValue = false;
                    // Only "True" and "False" are accepted, ignoring case; anything else fails
                    // with newValues null.
                    if (bool.TryParse(value.ToString(), out boolValue))
                    {
                        newValues = boolValue;
                        result = true;
                    }
					break;
				case DetailDataBase.EnumDeitalType.String:
                    newValues = value.ToString();
                    result = true;
					break;
			}

            return result;
		}

		/// <summary>
		/// 数値型の設定値を検証
		/// </summary>
		/// <param name="newValues">検証する値</param>
		/// <param name="errorMessage">エラーメッセージ</param>
		/// <returns>設定可能:  <c>true</c> 
		/// <br />
		/// 設定不可: <c>false</c></returns>
		private bool ValidateLimit(int newValues, out string errorMessage)
		{
			int min = 0;
			int max = 0;
			errorMessage = "";
			// A limit that does not parse as an int, such as a null-like or non-numeric value,
			// disables the range check.
			if (!int.TryParse(this.MinValue.ToString(), out min))
			{
				return true;
			}

			if (!int.TryParse(this.MaxValue.ToString(), out max))
			{
				return true;
			}

			// When max is not above min, for example both 0 by default, the range is treated as
			// unlimited and every value passes.
			if ((min == max) || (max <= min))
			{
				return true;
			}

			bool result = (min <= newValues) && (newValues <= max);

			if (!result)
			{
				errorMessage = string.Format(Properties.Resources.InvalidRange, min, max);
			}

			return result;

		}

		/// <summary>
		/// 小数点型の設定値を検証
		/// </summary>
		/// <param name="newValues">検証する値</param>
		/// <param name="errorMessage">エラーメッセージ</param>
		/// <returns>設定可能:  <c>true</c> 
		/// <br />
		/// 設定不可: <c>false</c></returns>
		private bool ValidateLimit(double newValues, out string errorMessage)
		{
			double min = 0;
			double max = 0;
			errorMessage = "";
			if (!double.TryParse(this.MinValue.ToString(), out min))
			{
				return true;
			}

			if (!double.TryParse(this.MaxValue.ToString(), out max))
			{
				return true;
			}

			if ((min == max) || (max <= min))
			{
				return true;
			}



			// Allows 0.001 of tolerance at both ends, e.g. with max 20, 20.0005 passes but 20.002
			// fails.
			bool result = (min - newValues < 0.001) && (newValues - max < 0.001);

			if (!result)
			{
				errorMessage = string.Format(Properties.Resources.InvalidRange, min, max);
			}

			return result;

		}

        /// <summary>
        /// 値を文字列で返す。
        /// </summary>
        /// <returns>値のを文字列で返す</returns>
        public override string GetValueText()
        {
        	// The cast to object allows the null check for any Type, so a null string is shown as
        	// empty text.
        	return ((object)Value == null) ? "" : Value.ToString();        
        }
        /// <summary>
        /// 単位を文字列で返す。
        /// </summary>
        /// <returns></returns>
		public override string GetunitText()
		{
			return Unit;
		}
	}
}
