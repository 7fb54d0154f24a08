namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// プロパティの変更を通知するイベントのハンドラ
    /// </summary>
    /// <param name="id">プロパティのキー</param>
    public delegate void RCPropertyChangedEventHandler(string id);
}
