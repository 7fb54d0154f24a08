/*
 * Turns an arbitrary string into a usable file name by replacing with an underscore every
 * character the platform forbids in file names, and also every dot.
 */
namespace Calvetix.GCInfrastructureServices
{
    using System;
    using System.IO;

    /// <summary>
    /// パスに使用できない文字列を変換するためのクラス
    /// </summary>
    public class PathInvalidCharReplacer
    {
        ////////////////////////////////////////////////////////////////////////////////
        //
        //　Public関数
        //
        ////////////////////////////////////////////////////////////////////////////////
        #region Public関数

        /// <summary>
        ///  ファイル名を作成する
        /// </summary>
        /// <param name="srcString">元文字列</param>
        /// <returns>結果</returns>
        public string CreateFileName(string srcString)
        {
            string ret = srcString;
            char[] results = Path.GetInvalidFileNameChars();

            foreach (char c in results)
            {
                // On Windows "a:b.txt" becomes "a_b_txt". srcString must not be null, since
                // Replace is called on it.
                ret = ret.Replace(c, '_');
            }

            // .が含まれていないか判定する（半角の.がパスに使えないので）
            return ret.Replace('.', '_');
        }

        #endregion Public関数
    }
}
