using Agilent.RapidControl.ResourceInterfaces;
using Agilent.RapidControl.KeyValueInterfaces;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// コンポーネント(RapidControlリソース)にプロパティの設定を行う関数のデリゲート
    /// [GUIからの呼び出し用]
    /// </summary>
    /// <param name="value">プロパティ</param>
    /// <returns>設定した結果</returns>
    public delegate IRCResourceResult RCResourcesCheckSetValueDelegate(IRCKeyValue value);

    /// <summary>
    /// コンポーネント(RapidControlリソース)にプロパティの設定を行う関数のデリゲート
    /// [RapidControlからの呼び出し用]
    /// </summary>
    /// <param name="value">プロパティ</param>
    /// <returns>設定した結果</returns>
    public delegate IRCResourceResult RCResourcesSetValueDelegate(IRCKeyValue value);
}
