using System.Collections.Generic;

using Dionex.Chromeleon.Symbols;

using Calvetix.UniversalControl.DataInterfaces;

using Calvetix.ChromeleonLCDriver.DataHelper;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
	/// <summary>
	/// トレイ情報への加工を何もしないトレイ情報生成ファクトリー
	/// </summary>
    public class NullTrayDescriptionFactory : ITrayDescriptionFactory
    {
		/// <summary>
		/// 何もしないトレイ表示文字列の生成メソッド
		/// </summary>
		/// <param name="deviceSettings">デバイスコンフィグ</param>
		/// <param name="properties">CMプロパティリスト</param>
		/// <returns>Trayテーブルに登録される文字列</returns>
		public string CreateDescription(IDeviceSettings deviceSettings, List<ICMProperty> properties)
		{
			// A null description leaves tray text unchanged.
			return null;
        }

		/// <summary>
		/// 何もしないトレイ表示ICMプロパティ取得メソッド
		/// </summary>
		/// <param name="type">デバイスキーのタイプ情報</param>
		/// <param name="ddkKey">制御群間で渡される制御パラメータのキー</param>
		/// <param name="property">CM-DDKのプロパティ</param>
		/// <param name="ucKey">UC上でのパラメータのキー</param>
		/// <param name="updator">プロパティオブジェクトの更新クラス</param>
		/// <param name="deviceSettings">デバイスコンフィグ</param>
		/// <param name="properties">CMプロパティリスト</param>
		/// <returns>Trayテーブルに登録されるCMプロパティ</returns>
		public ICMProperty GetTrayDescriptionProperty(PropertyType type, string ddkKey, IProperty property, string ucKey, IPropertyUpdator updator, IDeviceSettings deviceSettings, List<ICMProperty> properties)
		{
			// A null result means no tray property is created.
			return null;
		}

		/// <summary>
		/// 何もしないトレイ情報長さ取得メソッド
		/// </summary>
		/// <returns>Deviceの文字列長</returns>
		public int GetTrayStatusTextLength()
		{
			// ステータステキストの長さ。１以上
			return 1;
		}
	}
}
