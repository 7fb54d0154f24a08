using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.BELRARO.CBM20A.LCBase
{
    /// <summary>
    /// RapidControlに対して任意のコマンドを発行し
    /// パラメータを取得する場合に使用するデリゲートです。
    /// </summary>
	public delegate IUCResourceResult RCDirectControlGetValueDelegate(
		string resourceID,
		string propertyID,
		out IUCKeyValue value);

    /// <summary>
    /// RapidControlに対して任意のコマンドを発行し
    /// パラメータを設定する場合に使用するデリゲートです。
    /// </summary>
    public delegate IUCResourceResult RCDirectControlSetValueDelegate(
		string resourceID,
		IUCKeyValue value);
}
