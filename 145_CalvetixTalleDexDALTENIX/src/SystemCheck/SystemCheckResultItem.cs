using System;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.TalleDex.DALTENIX.SystemCheck
{
	/// <summary>
	/// システムチェック結果単位項目情報
	/// </summary>
	[Serializable()]
	[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter)),]
	public class SystemCheckResultItem
	{
		/// <summary>
		/// データタイプ
		/// </summary>
		public enum EDataType
		{
			/// <summary>
			/// 判定結果／実測値／閾値
			/// </summary>
			Full,
			/// <summary>
			/// 判定結果のみ
			/// </summary>
			OnlyResult,
			/// <summary>
			/// 判定結果／実測値
			/// </summary>
			NoThreashold
		}
		/// <summary>
		/// ItemID, result, value, threshold and data type are all value-type fields, so the copy
		/// constructor gives a fully independent copy.
		/// </summary>
		private ESystemCheckResultItemID	_itemID;					// 項目ID
		/// <summary>
		/// Starts as NONE so a new item reads as not judged until a result is set.
		/// </summary>
		private DrepResultCode				_result = DrepResultCode.NoCheck;		// 判定結果		
		private float						_actualValue;				// 実測値
		private float						_threshold;					// 閾値
		/// <summary>
		/// Defaults to Full, the first enum member, meaning result, actual value and threshold are
		/// all present.
		/// </summary>
		private EDataType					_dataType;					// データタイプ

		/// <summary>
		/// 項目ID
		/// </summary>
		public ESystemCheckResultItemID ItemID
		{
			get { return _itemID; }
			set { _itemID = value; }
		}
		/// <summary>
		/// 判定結果
		/// </summary>
		public DrepResultCode Result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// 実測値
		/// </summary>
		public float ActualValue
		{
			get { return _actualValue; }
			set { _actualValue = value; }
		}
		/// <summary>
		/// 閾値
		/// </summary>
		public float Threashold
		{
			// The property name is spelled Threashold while the field is _threshold; code that
			// binds by name must use the property spelling.
			get { return _threshold; }
			set { _threshold = value; }
		}
		/// <summary>
		/// データタイプ
		/// </summary>
		public EDataType DataType
		{
			get { return _dataType; }
			set { _dataType = value; }
		}
		/// <summary>
		/// 初期化コンストラクタ
		/// </summary>
		public SystemCheckResultItem()
		{}
		/// <summary>
		/// コピーコンストラクタ
		/// </summary>
		/// <param name="src"></param>
		public SystemCheckResultItem( SystemCheckResultItem src )
		{
			_itemID = src._itemID;
			_result = src._result;
			_dataType = src._dataType;
			_actualValue = src._actualValue;
			_threshold = src._threshold;
		}
	}
}
