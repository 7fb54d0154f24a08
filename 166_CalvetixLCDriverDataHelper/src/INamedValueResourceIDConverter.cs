namespace Calvetix.LCDriver.DataHelper
{
    /// <summary>
    /// Entityパラメータ⇒ ResourceIDのキー文字列へ変換する機能を提供する
    /// </summary>
    public interface INamedValueResourceIDConverter
    {
        /// <summary>
        /// 引数のパラメータIDからキー文字列を生成します。
        /// </summary>
        /// <param name="rcKeyValyeID">パラメータID</param>
        /// <returns>変換された文字列</returns>
        string ConvertToResourceIdString(string rcKeyValyeID);
    }
}
