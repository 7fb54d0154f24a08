namespace Calvetix.LCDriver.DataHelper
{
    /// <summary>
    /// ユーザーコントロールのプロパティが値を変更した場合に発行するイベント
    /// </summary>
    /// <param name="id">変更されたユーザーコントロールの識別子</param>
    public delegate void UCPropertyChangedEventHandler(string id);
}
