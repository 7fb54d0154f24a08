/*
 * Describes the vial numbers an auto injector accepts, using one integer metadata object supplied
 * at construction for the default, minimum and maximum. GetNextVial steps a vial string and clamps
 * the result to that range. Validate checks a vial string against the same range and returns the
 * text from GetVaildDescription as its error. The no-AOC flag set in the constructor makes
 * Validate accept any input.
 */
using Calvetix.GCGenericData;
using Calvetix.GCUCDriverDomain;

namespace Calvetix.GCDriver.GCAutoInjectorDomain
{   
    /// <summary>
    /// バイアル情報
    /// </summary>
    public class GCVialInfo : IVialInfo
    {
        /// <summary>
        /// Nothing is cached in this class; every getter reads straight through to this object.
        /// </summary>
        private readonly IntData _vialData;
        private bool _isNoAOC;
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="vialData">バイアルデータ</param>
        /// <param name="isNoAOC">AOC機構を有しないか</param>
        public GCVialInfo(IntData vialData, bool isNoAOC)
        {
            this._vialData = vialData;
            this._isNoAOC = isNoAOC;
        }

        /// <summary>
        /// デフォルトバイアルを取得する
        /// </summary>
        /// <returns>デフォルトバイアル</returns>
        public int GetDefaultNo()
        {
            return this._vialData.GetDefaultIntValue();
        }

        /// <summary>
        /// 最大バイアルを取得する
        /// </summary>
        /// <returns>最大バイアル</returns>
        public int GetMaxNo()
        {
            return this._vialData.GetMax();
        }

        /// <summary>
        /// 最小バイアルを取得する
        /// </summary>
        /// <returns>最小バイアル</returns>
        public int GetMinNo()
        {
            return this._vialData.GetMin();
        }

        /// <summary>
        /// バイアルの有効記述を取得する
        /// </summary>
        /// <returns>有効記述</returns>
        public string GetVaildDescription()
        {
            var high = this.GetMaxNo();
            var low = this.GetMinNo();

            // The minimum is format argument 0 and the maximum is format argument 1.
            return string.Format(Resource.VialRangeFormat, low, high);
        }

        /// <summary>
        /// 現在のバイアルに対するインクリメントバイアルを取得する
        /// </summary>
        /// <param name="currentVial">現在のバイアル</param>
        /// <param name="incrementBy">増加量</param>
        /// <returns>インクリメントバイアル</returns>
        public string GetNextVial(string currentVial, int incrementBy)
        {
            int currentVialNo;

            // A vial string that is not an integer is returned unchanged, without being stepped or
            // clamped.
            if (!int.TryParse(currentVial, out currentVialNo))
            {
                return currentVial;
            }

            var min = this.GetMinNo();
            var max = this.GetMaxNo();

            var result = currentVialNo + incrementBy;

            // Clamping example: with min 1 and max 150, "149" stepped by 5 gives 154 and returns
            // "150", and "2" stepped by -5 gives -3 and returns "1".
            if (result < min) return min.ToString();
            if (max < result) return max.ToString();

            return result.ToString();
        }

        /// <summary>
        /// 検証する
        /// </summary>
        /// <param name="vial">文字列</param>
        /// <param name="error"></param>
        /// <returns>検証結果</returns>
        public bool Validate(string vial, out string error)
        {
            // With no AOC every string passes, numeric or not, and the error is empty.
            if (this._isNoAOC)
            {
                error = string.Empty;
                return true;
            }

            int vialNo;

            if (!int.TryParse(vial, out vialNo))
            {
                error = this.GetVaildDescription();
                return false;
            }

            var min = this.GetMinNo();
            var max = this.GetMaxNo();

            // Both limits are inclusive. With min 1 and max 150, "1" and "150" pass, while "0" and
            // "151" fail with the range text.
            var valid = min <= vialNo && (vialNo <= max);

            error = valid ? string.Empty : this.GetVaildDescription();

            return valid;            
        }
    }
}
