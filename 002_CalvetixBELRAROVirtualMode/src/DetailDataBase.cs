namespace Calvetix.BELRARO.VirtualMode
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// 詳細設定の値格納用クラス
	/// </summary>
	/// <remarks>継承先で実装</remarks>
    public class DetailDataBase
	{
		/// <summary>
		/// 値種類
		/// </summary>
		public enum EnumDeitalType
		{
			Unknown,
			Integer,
			Double,
			Boolean,
			String,
		}

		/// <summary>
		/// ID
		/// </summary>
        public string ID { get; set; }

		/// <summary>
		/// 名前
		/// </summary>
        public string Name { get; set; }

		/// <summary>
		/// 値種類
		/// </summary>
        public EnumDeitalType ValueType { get; set; }

		/// <summary>
		/// 適用可能なモジュールタイプのリスト
		/// </summary>
		public List<int> PossibleModuleTypes { get; set; }

		#region parameter has initailize method

		/// <summary>
		/// 初期化したインスタンスを作成
		/// </summary>
		/// <typeparam name="Type">値型</typeparam>
		/// <param name="id">ID</param>
		/// <param name="name">名前</param>
		/// <param name="value">値</param>
		/// <param name="min">最小</param>
		/// <param name="max">最大</param>
		/// <param name="possibles">取りうる値のリスト</param>
		/// <param name="possiblesText">取りうる値の文字列</param>
		/// <param name="possibleModuleTypes">適用可能なモジュールタイプのリスト</param>
		/// <returns>インスタンス</returns>
		public static DetailDataBase Create<Type>(
			string id,
			string name,
			Type value,
			Type min,
			Type max,
			List<Type> possibles,
			List<string> possiblesText,
            string unit = "",
			List<int> possibleModuleTypes = null)
			where Type : IComparable, IConvertible
		{
			// The constructor derives ValueType from default(Type), not from value, so Type alone
			// picks Integer, Double or Boolean.
			return new DetailDataType<Type>()
			{
				ID = id,
				Name = name,
				Value = value,
				MinValue = min,
				MaxValue = max,
				PossibleValue = possibles,
				PossibleValueText = possiblesText,
				PossibleModuleTypes = possibleModuleTypes,
                Unit = unit,
			};
		}

		#endregion


		/// <summary>
		/// インスタンスをコピーする メソッド
		/// </summary>
		/// <param name="baseDetailData">コピーする元のインスタンス</param>
		/// <returns>新しいインスタンス</returns>
		/// <remarks>継承先で実装する</remarks>
		public virtual DetailDataBase Copy(DetailDataBase baseDetailData)
		{
			// The result is a plain DetailDataBase, so value, limits, choices and unit are not
			// carried over; only ID, name, value type and module types are.
			DetailDataBase data = new DetailDataBase();

			data.ID = baseDetailData.ID;
			data.Name = baseDetailData.Name;
			data.ValueType = baseDetailData.ValueType;

			if (baseDetailData.PossibleModuleTypes != null)
			{
				// Module types go into a new list so changing the copy does not change the source.
				data.PossibleModuleTypes = new List<int>(baseDetailData.PossibleModuleTypes);
			}
			else
			{
				data.PossibleModuleTypes = null;
			}

			return data;
		}

		/// <summary>
		/// 値をコピーする メソッド
		/// </summary>
		/// <param name="baseDetailData">コピーする元のインスタンス</param>
		/// <returns>結果</returns>
		/// <remarks>継承先で実装する</remarks>
		public virtual bool SetValue(DetailDataBase baseDetailData)
		{
			// Succeeds only when ID and value type match and the module types overlap; the value
			// itself is copied in the override.
			if (this.ID != baseDetailData.ID)
			{
				return false;
			}

			if (this.ValueType != baseDetailData.ValueType)
			{
				return false;
			}

			// A null or empty list here accepts any source module type, and a null source list
			// means all module types and is accepted too.
			if (this.PossibleModuleTypes == null || this.PossibleModuleTypes.Count == 0
				|| baseDetailData.PossibleModuleTypes == null)
			{
				return true;
			}

			// Example: this [1, 3] and source [3, 5] match on 3.
			bool match = this.PossibleModuleTypes.Any((m) =>
				{
					return baseDetailData.PossibleModuleTypes.Contains(m);
				});

			return match;
		}

		/// <summary>
		/// 取りうる値を文字列表示で取得する メソッド
		/// </summary>
		/// <returns>取りうる値を文字列表示で取得する</returns>
		/// <remarks>継承先で実装する</remarks>
		public virtual List<string> GetPossibleValuesText()
		{
			// Null means no choices; DetailSettingUI.Create then uses a text box.
			return null;
		}

		/// <summary>
		/// 値のindexを取得する メソッド
		/// </summary>
		/// <returns>値のindex</returns>
		/// <remarks>継承先で実装する</remarks>
		public virtual int GetValueIndexInPossibles()
		{
			return 0;
		}

		/// <summary>
		/// チェックボックスのチェック状態を取得する メソッド
		/// </summary>
		/// <returns>チェック状態</returns>
		/// <remarks>継承先で実装する</remarks>
		public virtual bool GetCheckState()
		{
			return false;
		}

		/// <summary>
		/// 値を文字列表示で取得する メソッド
		/// </summary>
		/// <returns>値を文字列表示で取得する メソッド</returns>
		/// <remarks>継承先で実装する</remarks>
		public virtual string GetValueText()
		{
			return "";
		}

		/// <summary>
		/// 単位を文字列表示で取得する メソッド
		/// </summary>
		/// <returns>単位を文字列表示で取得する メソッド</returns>
		/// <remarks>継承先で実装する</remarks>
		public virtual string GetunitText()
		{
			return "";
		}

		/// <summary>
		/// 値を設定する メソッド
		/// </summary>
		/// <param name="value">値</param>
		/// <returns>結果</returns>
		public virtual bool SetValue(object value)
		{
			bool result = false;
			// Only checks that the runtime type of value fits ValueType; nothing is stored here.
			// Unknown never passes.
			switch (this.ValueType)
			{
				case DetailDataBase.EnumDeitalType.Integer:
					if (value is Int32)
					{
						result = true;
					}
					break;
				case DetailDataBase.EnumDeitalType.Double:
					if (value is Double)
					{
						result = true;
					}
					break;
				case DetailDataBase.EnumDeitalType.Boolean:
					if (value is Boolean)
					{
						result = true;
					}
					break;
				case DetailDataBase.EnumDeitalType.String:
					if (value is String)
					{
						result = true;
					}
					break;
				case DetailDataBase.EnumDeitalType.Unknown:
				default:
					break;
			}

			return result;
		}

		/// <summary>
		/// 取りうる値を指定indexで設定する メソッド
		/// </summary>
		/// <param name="index">index</param>
		/// <returns>結果</returns>
		/// <remarks>継承先で実装する</remarks>
		public virtual bool SetPossibleValueIndex(int index)
		{
			return false;
		}

		/// <summary>
		/// 値の検証を行う メソッド
		/// </summary>
		/// <param name="value">値</param>
		/// <param name="newValues">新しい値</param>
		/// <param name="message">エラーメッセージのoutパラメータ</param>
		/// <returns>結果</returns>
		public virtual bool ValidateData(object value, out object newValues, out string message)
		{
			// Always valid; newValues stays null.
			newValues = null;
			message = "";
			return true;
		}
	}
}
