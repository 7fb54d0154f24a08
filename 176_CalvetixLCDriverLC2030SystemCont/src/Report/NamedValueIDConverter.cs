/*
 * Maps a condition-list item ID to the key used to look up its text in the resource dictionary.
 * The numbered relays are folded onto one key, and the sampling period switches to a millisecond
 * variant when the method selects a mode above zero.
 */
using System.Text.RegularExpressions;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.LC2030.SystemController.Report
{
    /// <summary>
    /// C44:測定条件設定書
    /// リソース辞書のタグ名と条件一覧の項目名が異なるとき、調整を行うコンバーター
    /// </summary>
    public class NamedValueIDConverter : INamedValueResourceIDConverter
    {
        // このフィールドはユニークのため、インスタンス生成時に受け取る。
        private MethodData _method;

        public NamedValueIDConverter(MethodData method)
        {
            this._method = method;
        }

        /// <summary>
        /// Without a method, SamplingPeriod is never given the _MS suffix.
        /// </summary>
        public NamedValueIDConverter()
        {
        }

        #region INamedValueResourceIDConverter メンバー

        /// <summary>
        /// 条件一覧の値からリソース情報を取得するためのキー値を取得するメソッド
        /// </summary>
        public string ConvertToResourceIdString(string rcKeyValyeID)
        {
            //リレーは4つ持っているのでアルファベットが同じ場合は，同じリソースを使う
            Regex r = new Regex("Relay[1-4]");

            // The pattern is not anchored, so any ID that contains Relay1 to Relay4, such as
            // Relay3, maps to Relay.
            if (r.Match(rcKeyValyeID).Success)
            {
                return "Relay";
            }
            //サンプリング周期がチェック付きの場合は、'_MS'をリソースから取得する
            else if (rcKeyValyeID == "SamplingPeriod" && this._method != null && 0 < this._method.SamplingRateSelectMode)
            {
                return rcKeyValyeID + "_MS";
            }
            return rcKeyValyeID;
        }

        #endregion
    }
}
