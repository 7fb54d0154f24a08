using System;
using System.Xml.Serialization;

namespace Calvetix.BELRARO.CBM20A.Pump
{
	/// <summary>
	/// 溶媒組成データ用時間プログラム(Program項目) サブ親クラス
	/// </summary>
	/// <remarks>XMLの構造上、XmlIncludeがサブ親クラスに必要なので継承関係を整理した。</remarks>
	[XmlInclude(typeof(TimeProgramCurveB))]
	[XmlInclude(typeof(TimeProgramPercentD))]
	[XmlInclude(typeof(TimeProgramFlow))]
	[XmlInclude(typeof(TimeProgramPercentC))]
	[XmlInclude(typeof(TimeProgramCurveC))]
	[XmlInclude(typeof(TimeProgramCurveD))]
	[XmlInclude(typeof(TimeProgramPercentB))]
	public class TimeProgram
	{
		/// <summary>
		/// 時間
		/// </summary>
		public Double Time { get; set; }

		/// <summary>
		/// 値取得
		/// </summary>
		/// <returns></returns>
		internal virtual Double GetValue()
		{
			// A bare TimeProgram carries only a time and no setting, so the common accessor reads
			// it as 0. Callers cannot tell this apart from a subclass whose stored setting is 0.
			return 0;
		}
	}

	/// <summary>
	/// 溶媒組成データ用時間プログラム(Program項目)(流量)
	/// </summary>
	public class TimeProgramFlow : TimeProgram
	{
		/// <summary>
		/// 流量
		/// </summary>
		public Double Flow { get; set; }

		/// <summary>
		/// 値を取得します
		/// </summary>
		/// <returns></returns>
		internal override Double GetValue()
		{
			// Flow is returned unconverted. Callers reading through GetValue get the raw stored
			// number and must know from the runtime type that it is a flow.
			return Flow;
		}
	}

	/// <summary>
	/// 溶媒組成データ用時間プログラム(Program項目)(%-B)
	/// </summary>
	public class TimeProgramPercentB : TimeProgram
	{
		/// <summary>
		/// %B
		/// </summary>
		public Double PercentB { get; set; }

		/// <summary>
		/// 値取得
		/// </summary>
		/// <returns></returns>
		internal override Double GetValue()
		{
			// Each subclass holds exactly one setting, and GetValue returns that field unchanged.
			// This lets a mixed list of entries be read without checking each type.
			return PercentB;
		}
	}
	/// <summary>
	/// 溶媒組成データ用時間プログラム(Program項目)(%-C)
	/// </summary>
	public class TimeProgramPercentC : TimeProgram
	{
		/// <summary>
		/// %C
		/// </summary>
		public Double PercentC { get; set; }

		/// <summary>
		/// 値取得
		/// </summary>
		/// <returns></returns>
		internal override Double GetValue()
		{
			return PercentC;
		}
	}
	/// <summary>
	/// 溶媒組成データ用時間プログラム(Program項目)(%-D)
	/// </summary>
	public class TimeProgramPercentD : TimeProgram
	{
		/// <summary>
		/// %D
		/// </summary>
		public Double PercentD { get; set; }

		/// <summary>
		/// 値取得
		/// </summary>
		/// <returns></returns>
		internal override Double GetValue()
		{
			return PercentD;
		}
	}
	/// <summary>
	/// 溶媒組成データ用時間プログラム(Program項目)(Curve -B)
	/// </summary>
	public class TimeProgramCurveB : TimeProgram
	{
		/// <summary>
		/// Curve -B
		/// </summary>
		public Double CurveB { get; set; }

		/// <summary>
		/// 値取得
		/// </summary>
		/// <returns></returns>
		internal override Double GetValue()
		{
			// Curve values share the same Double accessor as percentages and flow. Nothing here
			// limits their range, so any check belongs to the caller.
			return CurveB;
		}
	}
	/// <summary>
	/// 溶媒組成データ用時間プログラム(Program項目)(Curve -C)
	/// </summary>
	public class TimeProgramCurveC : TimeProgram
	{
		/// <summary>
		/// Curve -C
		/// </summary>
		public Double CurveC { get; set; }

		/// <summary>
		/// 値取得
		/// </summary>
		/// <returns></returns>
		internal override Double GetValue()
		{
			return CurveC;
		}
	}
	/// <summary>
	/// 溶媒組成データ用時間プログラム(Program項目)(Curve -D)
	/// </summary>
	public class TimeProgramCurveD : TimeProgram
	{
		/// <summary>
		/// /// Curve -D
		/// </summary>
		public Double CurveD { get; set; }

		/// <summary>
		/// 値取得
		/// </summary>
		/// <returns></returns>
		internal override Double GetValue()
		{
			return CurveD;
		}
	}

}
