namespace Calvetix.TalleDex.DALTENIX
{
    /// <summary>
    /// True means the end of data has not been collected yet.
    /// </summary>
    public interface IEndOfDataOperation
    {
        /// <summary>
        /// エンドオブデータ情報を取得する。
        /// </summary>
        /// <returns>テータを取得していない:true 取得している:false</returns>
        bool GetEndOfData();
        
        /// <summary>
        /// エンドオブデータ情報を取得済みに設定する。
        /// </summary>
        void ResetEndOfData();
    }
}
