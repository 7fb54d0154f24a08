using Dionex.Chromeleon.Symbols;

using Calvetix.ChromeleonLCDriver.Infrastructure;


namespace Calvetix.ChromeleonLCDriver.CMDriver
{
	/// <summary>
	/// CMドライバ共通のメソッドキーです。
	/// </summary>
	public class CMSystemProperty : CMProperty
	{
		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <param name="ddkKey">制御される機器に定義されている制御群間のパラメータとのリンク情報</param>
		/// <param name="property">CM-DDKのプロパティ</param>
		/// <param name="logger">CMドライバのログ取得クラス</param>
		private CMSystemProperty(string ddkKey, IProperty property, DriverLogger logger)
			: base(PropertyType.GeneralMethodType(), ddkKey, property, "", null, new PreflightSetMethodPropertyAction(logger))
		{
		}
		
		/// <summary>
		/// インスタンスを生成します。
		/// </summary>
		/// <param name="propertyType">生成するインスタンスのシステム共通のメソッドキーを指定します</param>
		/// <param name="property">CM-DDKのプロパティ</param>
		/// <param name="logger">CMドライバのログ取得クラス</param>
		/// <returns>生成したインスタンス</returns>
		public static ICMProperty Create(EnumCMSystemProperty propertyType, IProperty property, DriverLogger logger)
		{
			// A null property yields a null result rather than a wrapper, so callers must check
			// for null before adding it to a list.
			if (property == null)
			{
				return null;
			}

			// The DDK key is the enum member's name and the UC key is empty; only a preflight
			// action is attached, never a set action.
			return new CMSystemProperty(GetSystemPropertyName(propertyType), property, logger);
		}
		/// <summary>IsShutdown の値（1 = シャットダウン実行）</summary>
		public enum IsShutdownValue { SHUTDOWN = 1 }
		/// <summary>ManualAcquisition の値（1 = 有効）</summary>
		public enum ManualAcquisitionValue { ENABLED = 1 }
		/// <summary>OnlineFlow の値（1 = 有効）</summary>
		public enum OnlineFlowValue { ENABLED = 1 }

		public static string GetSystemPropertyName(EnumCMSystemProperty systemProperty)
		{
			return systemProperty.ToString();
		}
	}
}
