using Agilent.RapidControl.ResourceInterfaces;
using Agilent.RapidControl.KeyValueInterfaces;

namespace Calvetix.BELRARO.CBM20A.LCBase
{
    /// <summary>
    /// RapidControlに対して任意のコマンドを発行し
    /// パラメータを取得する場合に使用するデリゲートです。
    /// </summary>
	public delegate IRCResourceResult RCDirectControlGetValueDelegate(
		string resourceID,
		string propertyID,
		out IRCKeyValue value);

    /// <summary>
    /// RapidControlに対して任意のコマンドを発行し
    /// パラメータを設定する場合に使用するデリゲートです。
    /// </summary>
    public delegate IRCResourceResult RCDirectControlSetValueDelegate(
		string resourceID,
		IRCKeyValue value);
}
