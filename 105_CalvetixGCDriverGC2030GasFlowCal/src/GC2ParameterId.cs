/*
 * Holds a dotted six-part identifier (gum name, gum number, line number, unit name, unit number,
 * parameter name) and converts it to and from text. The property setters store each part and raise
 * a dirty flag. ToString, and the implicit string conversion through it, rebuild the cached text
 * only when that flag is set, then clear it. The string constructor goes the other way: it splits
 * the text into parts and keeps the given text as the cache. The Build overloads copy the instance
 * and replace its last parts, and IsEqualValueOnly compares every part except the parameter name.
 */
using System;
using System.Linq;
using System.Text;

namespace Calvetix.GCDriver.GC2030GasFlowCalc
{
	/// <summary>
	/// パラメータID部品クラス
	/// </summary>
	public class GC2ParameterId
	{
		public const char SEPARATOR = '.';
		public const int GUM_NO_MINIMUM = 1;
		public const int LINE_NO_MINIMUM = 1;
		public const int UNIT_NO_MINIMUM = 1;

		#region メンバ変数
		private string _gumName;
		private int _gumNo;
		private int _lineNo;
		private string _unitName;
		private int _unitNo;
		private string _parameterName;
		/// <summary>
		/// Cached dotted text, which matches the current parts only while _changed is false.
		/// </summary>
		private string _parameterId;
		/// <summary>
		/// Number of separators in the cached or parsed text. Only Build() and Parse() refresh it,
		/// so after setter calls it is out of date until ToString runs.
		/// </summary>
		private int _separatorCount;
		/// <summary>
		/// Dirty flag that each setter raises when its new value differs from the stored one.
		/// </summary>
		private bool _changed;
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public GC2ParameterId()
		{
			// The string fields start as null, so setting them to empty marks the instance
			// changed. ToString then yields "..0..", because line number 0 passes the >= 0 test
			// while gum and unit number 0 are left out.
			this.Clear();
		}
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="gumName">ガムネーム</param>
		/// <param name="gumNo">ガムNo</param>
		/// <param name="lineNo">ライン番号</param>
		/// <param name="unitName">ユニット名</param>
		/// <param name="unitNo">ユニットNo</param>
		/// <param name="parameterName">パラメータ名</param>
		public GC2ParameterId(string gumName, int gumNo, int lineNo, string unitName, int unitNo, string parameterName)
		{
			this.GumName = gumName;
			this.GumNo = gumNo;
			this.LineNo = lineNo;
			this.UnitName = unitName;
			this.UnitNo = unitNo;
			this.ParameterName = parameterName;
		}
		/// <summary>
		/// パラメータIDよりオブジェクト作成
		/// </summary>
		/// <param name="parameterId">パラメータID</param>
		public GC2ParameterId(string parameterId)
		{
			// The text is stored before parsing because Parse clears the parts and then reads
			// _parameterId. A parsed instance therefore returns its original text from ToString.
			this._parameterId = (parameterId == null) ? "" : parameterId;
			this.Parse();
		}
		/// <summary>
		/// ディープコピー
		/// </summary>
		/// <param name="parameterId">パラメータID</param>
		public GC2ParameterId(GC2ParameterId parameterId)
		{
			this._gumName = parameterId._gumName;
			this._gumNo = parameterId._gumNo;
			this._lineNo = parameterId._lineNo;
			this._unitName = parameterId._unitName;
			this._unitNo = parameterId._unitNo;
			this._parameterName = parameterId._parameterName;
			this._parameterId = parameterId._parameterId;
			this._separatorCount = parameterId._separatorCount;
			// Copying the cache and the flag lets an unchanged copy return the same text without
			// rebuilding it.
			this._changed = parameterId._changed;
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// ガムネーム
		/// </summary>
		public string GumName
		{
			get
			{
				return this._gumName;
			}
			set
			{
				// Null is stored as empty, so after any set the getter returns "" rather than
				// null.
				string tmpValue = (value == null) ? "" : value;
				if (tmpValue != this._gumName)
				{
					this._gumName = tmpValue;
					this._changed = true;
				}
			}
		}
		/// <summary>
		/// ガムNo
		/// </summary>
		public int GumNo
		{
			get
			{
				return this._gumNo;
			}
			set
			{
				if (value != this._gumNo)
				{
					this._gumNo = value;
					this._changed = true;
				}
			}
		}
		/// <summary>
		/// ライン番号
		/// </summary>
		public int LineNo
		{
			get
			{
				return this._lineNo;
			}
			set
			{
				if (value != this._lineNo)
				{
					this._lineNo = value;
					this._changed = true;
				}
			}
		}
		/// <summary>
		/// ユニット名
		/// </summary>
		public string UnitName
		{
			get
			{
				return this._unitName;
			}
			set
			{
				string tmpValue = (value == null) ? "" : value;
				if (tmpValue != this._unitName)
				{
					this._unitName = tmpValue;
					this._changed = true;
				}
			}
		}
		/// <summary>
		/// ユニットNo
		/// </summary>
		public int UnitNo
		{
			get
			{
				return this._unitNo;
			}
			set
			{
				if (value != this._unitNo)
				{
					this._unitNo = value;
					this._changed = true;
				}
			}
		}
		/// <summary>
		/// パラメータ名
		/// </summary>
		public string ParameterName
		{
			get
			{
				return this._parameterName;
			}
			set
			{
				string tmpValue = (value == null) ? "" : value;
				if (tmpValue != this._parameterName)
				{
					this._parameterName = tmpValue;
					this._changed = true;
				}
			}
		}
		/// <summary>
		/// セパレータ数
		/// </summary>
		public int SeparatorCount
		{
			get
			{
				return this._separatorCount;
			}
		}
		#endregion

		#region メソッド
		/// <summary>
		/// 型変換
		/// </summary>
		public static implicit operator String(GC2ParameterId parameterId)
		{
			return parameterId.ToString();
		}
		/// <summary>
		/// 文字列に変換
		/// </summary>
		public override string ToString()
		{
			// ToString changes state, since it may rebuild the cache and clear the flag.
			this.Build();
			return this._parameterId;
		}
		/// <summary>
		/// クリア
		/// </summary>
		public void Clear()
		{
			this.GumName = "";
			this.GumNo = 0;
			this.LineNo = 0;
			this.UnitName = "";
			this.UnitNo = 0;
			this.ParameterName = "";
		}
		/// <summary>
		/// パラメータIDを書式文字列で構築
		/// </summary>
		/// <param name="formatString">書式。｛0｝から｛5｝で各レベル</param>
		/// <returns>書式文字列</returns>
		public string Format(string formatString)
		{
			// Reads the fields directly, so the result does not depend on the cache; placeholders
			// 0 to 5 follow the constructor's parameter order.
			return string.Format(formatString, this._gumName, this._gumNo, this._lineNo, this._unitName, this._unitNo, this._parameterName);
		}
		/// <summary>
		/// パラメータID取得
		/// </summary>
		/// <param name="parameterName">パラメータ名</param>
		/// <returns>新しいパラメータ</returns>
		public GC2ParameterId Build(string parameterName)
		{
			GC2ParameterId newP = new GC2ParameterId(this);
			// The setter marks the copy changed only if the name differs, and the copy's text is
			// then rebuilt on its next ToString.
			newP.ParameterName = parameterName;
			return newP;
		}
		/// <summary>
		/// パラメータID取得
		/// </summary>
		/// <param name="unitNo">ユニットNo</param>
		/// <param name="parameterName">パラメータ名</param>
		/// <returns>新しいパラメータ</returns>
		public GC2ParameterId Build(int unitNo, string parameterName)
		{
			GC2ParameterId newP = new GC2ParameterId(this);
			newP.UnitNo = unitNo;
			newP.ParameterName = parameterName;
			return newP;
		}
		/// <summary>
		/// パラメータID作成
		/// </summary>
		private void Build()
		{
			if (this._changed)
			{
				this._separatorCount = 0;
				StringBuilder buildString = new StringBuilder();
				buildString.Append(this._gumName);
				buildString.Append(SEPARATOR);
				this._separatorCount++;
				// A number part is written as empty when it is not positive, but its separator is
				// still written so the positions stay fixed. The line number is also written when
				// it is zero.
				if (this._gumNo > 0)
				{
					buildString.Append(this._gumNo);
				}
				buildString.Append(SEPARATOR);
				this._separatorCount++;
				if (this._lineNo >= 0)
				{
					buildString.Append(this._lineNo);
				}
				buildString.Append(SEPARATOR);
				this._separatorCount++;
				buildString.Append(this._unitName);
				buildString.Append(SEPARATOR);
				this._separatorCount++;
				if (this._unitNo > 0)
				{
					buildString.Append(this._unitNo);
				}
				// Example: G, 2, 0, U, 3, P gives "G.2.0.U.3.P" with count 5. With an empty
				// parameter name it gives "G.2.0.U.3" with count 4.
				if (this._parameterName != "")
				{
					buildString.Append(SEPARATOR);
					this._separatorCount++;
					buildString.Append(this._parameterName);
				}
				this._parameterId = buildString.ToString();
				this._changed = false;
			}
		}
		/// <summary>
		/// パラメータIDからパラメータ名とユニット名を抜き取る
		/// </summary>
		private void Parse()
		{
			this.Clear();
			// Clear raised the flag; lowering it stops ToString from rebuilding, so ToString
			// returns the input text as given.
			this._changed = false;
			string[] splitString = this._parameterId.Split(SEPARATOR);
			this._separatorCount = 0;
			if (splitString.Length  > 0)
			{
				// Counts every separator, including any past the sixth part, although those extra
				// parts are otherwise ignored: "A.1.2.B.3.P.X" gives count 6 and parameter name P.
				this._separatorCount = splitString.Length - 1;
				this._gumName = splitString[0];
				if (splitString.Length > 1)
				{
					// A part that is empty or not a number leaves the field at 0, because TryParse
					// writes 0 when it fails.
					int.TryParse(splitString[1], out this._gumNo);
					if (splitString.Length > 2)
					{
						int.TryParse(splitString[2], out this._lineNo);
						if (splitString.Length > 3)
						{
							this._unitName = splitString[3];
							if (splitString.Length > 4)
							{
								int.TryParse(splitString[4], out this._unitNo);
								if (splitString.Length > 5)
								{
									this._parameterName = splitString[5];
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// 値部分だけを比較する
		/// </summary>
		/// <param name="src">比較対象</param>
		/// <returns>true:一致、false:不一致</returns>
		public bool IsEqualValueOnly(GC2ParameterId src)
		{
			bool retVal = false;

			// The parameter name, the cache and the separator count take no part here, so two IDs
			// that differ only in parameter name compare as equal.
			if (this._gumName == src._gumName
				&& this._gumNo == src._gumNo
				&& this._lineNo == src._lineNo
				&& this._unitName == src._unitName
				&& this._unitNo == src._unitNo)
			{
				retVal = true;
			}
			return retVal;
		}
		#endregion
	}
}
