namespace Calvetix.BELRARO.CBM20A.CommonUI
{
	/// <summary>
	/// エラー情報追加通知のデリゲート
	/// </summary>
	public delegate void AddErrorInformationEventHandler(object sender, AddErrorInformationEventArgs e);

	/// <summary>
	/// Dirty Flag が変化したことを親に伝えるデリゲート
	/// </summary>
	public delegate void DirtyEventHandler();

}
