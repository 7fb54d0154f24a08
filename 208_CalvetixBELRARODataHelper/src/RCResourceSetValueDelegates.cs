using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// コンポーネント(RapidControlリソース)にプロパティの設定を行う関数のデリゲート
    /// [GUIからの呼び出し用]
    /// </summary>
    /// <param name="value">プロパティ</param>
    /// <returns>設定した結果</returns>
    public delegate IUCResourceResult RCResourcesCheckSetValueDelegate(IUCKeyValue value);

    /// <summary>
    /// コンポーネント(RapidControlリソース)にプロパティの設定を行う関数のデリゲート
    /// [RapidControlからの呼び出し用]
    /// </summary>
    /// <param name="value">プロパティ</param>
    /// <returns>設定した結果</returns>
    public delegate IUCResourceResult RCResourcesSetValueDelegate(IUCKeyValue value);
}
