/*
 * Maps a parameter's resource key to the key used to look up its text. Only "SamplingRate" can
 * change: it gains a "_MS" suffix when the stored method's SamplingRateSelectMode is above zero.
 * Every other key is returned unchanged.
 */
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.Analog.Report
{
    /// <summary>
    /// パラメーター名ID変換クラス
    /// </summary>
    public class NamedValueIDConverter : INamedValueResourceIDConverter
    {
        #region field

        /// <summary>
        /// Method settings consulted on each SamplingRate conversion.
        /// </summary>
        private MethodData _method;

        #endregion

        #region constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NamedValueIDConverter(MethodData method)
        {
            
            this._method = method;
        }
        #endregion

        #region INamedValueResourceIDConverter メンバ

        /// <summary>
        /// リソースファイルに記載されたIDに変換した文字列を返却するメソッド
        /// </summary>
        /// <param name="rcKeyValyeID">リソースファイルのキー名</param>
        /// <returns>リソースファイルのキー名</returns>
        public string ConvertToResourceIdString(string rcKeyValyeID)
        {
            //どの条件にも当てはまらない項目の場合そのまま文字列返却
            if (rcKeyValyeID != "SamplingRate") { return rcKeyValyeID; }

            //サンプリングレート
            if (0 < this._method.SamplingRateSelectMode)
	        { return rcKeyValyeID + "_MS"; }
            // For example, mode 0 returns "SamplingRate" and mode 1 returns "SamplingRate_MS";
            // zero or negative modes keep the plain key.
            return rcKeyValyeID;
        }

        #endregion
    }
}
