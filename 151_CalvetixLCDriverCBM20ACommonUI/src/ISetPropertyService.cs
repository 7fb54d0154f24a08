namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    /// <summary>
    /// プロパティの読み書きサービス (SetPropertyActionUI の送信ボタンから値を機器に送る)
    /// </summary>
    public interface ISetPropertyService
    {
        /// <summary>
        /// 値情報を機器に送信します。
        /// </summary>
        /// <param name="value">値情報</param>
        void SetProperty(object value);
    }
}
