#region Using directives
#endregion

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    /// <summary>
    /// PDAの定常スペクトル取得インターフェース
    /// </summary>
    public interface IPDARegularSpectrum
    {
        /// <summary>
        /// 取得するスペクトルの波長変換テーブルを設定。
        /// </summary>
        /// <param name="table">波長変換テーブル情報。</param>
        void SetElementWavelengthTable(PdaEleToWaveTable table);

        /// <summary>
        /// 波長範囲を設定。
        /// </summary>
        /// <param name="wavelengthFrom">開始値</param>
        /// <param name="wavelengthTo">終了値</param>
        void SetWavelengthRange(int wavelengthFrom, int wavelengthTo);

        /// <summary>
        /// 波長変換テーブル上のスペクトルデータを取得。
        /// </summary>
        /// <param name="spectrum">スペクトル情報。</param>
        /// <returns>配列先頭の8要素(uvBase,uvMax,暗電流,感度補正,シャッタタイミング,取得回数,スペクトル数,信号飽和フラグ)は仕様上未使用。
        /// 波長変換テーブルに定義された波長でのスペクトル強度の配列。配列長は、波長変換テーブルで指定した数　+　8を返却する。</returns>
        double[] GetData(PdaSpectrum spectrum);
    }
}
