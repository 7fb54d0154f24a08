namespace Calvetix.GCUCDriverDomain
{
    /// <summary>
    /// 時間データ機能インターフェイス情報です。
    /// </summary>
    public interface IDataRunTime
    {
        /// <summary>情報を「分」の数値で取得します。</summary>
        double GetInMin();
    }
}
