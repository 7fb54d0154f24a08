/*
 * Holds eight integer counts, combines two sets of them by adding field by field, and checks
 * whether every count stays under a fixed limit. CreateMerged builds a new instance through the
 * parameterless constructor and an object initializer, so neither input is changed. Validate is
 * the only way the counts are read.
 */
namespace Calvetix.GCDriver.GC2030HSS.GCHSPostAutoConfig
{
    /// <summary>
    /// 欠損の項目を表すクラス
    /// </summary>
    internal class InstRequirements
    {
        #region フィールド
        private int _tempPort;
        private int _ptvTempPort;
        private int _eleFlowSlot;
        private int _carFlow;
        private int _carVar;
        private int _detAmp;
        private int _hpm;
        private int _ftd;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Leaves all eight counts at zero; CreateMerged uses this constructor and then fills every
        /// field in its initializer.
        /// </summary>
        public InstRequirements()
        {

        }

        public InstRequirements(int tempPort, int ptvTempPort, int eleFlowSlot, int carFlow, int carVar, int detAmp, int hpm, int ftd)
        {
            this._tempPort = tempPort;
            this._ptvTempPort = ptvTempPort;
            this._eleFlowSlot = eleFlowSlot;
            this._carFlow = carFlow;
            this._carVar = carVar;
            this._detAmp = detAmp;
            this._hpm = hpm;
            this._ftd = ftd;

        }
        #endregion

        /// <summary>
        /// 結合した欠損の項目クラスを作成する
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public InstRequirements CreateMerged(InstRequirements other)
        {
            // Each field of the result is the sum of the same field in both instances. For
            // example, if this has _tempPort 3 and other has 4, the result has 7, which still
            // passes Validate because 7 < 8.
            return new InstRequirements() { _tempPort = other._tempPort + this._tempPort
                                          , _ptvTempPort = other._ptvTempPort + this._ptvTempPort
                                          , _eleFlowSlot = other._eleFlowSlot + this._eleFlowSlot
                                          , _carFlow = other._carFlow + this._carFlow
                                          , _carVar = other._carVar + this._carVar
                                          , _detAmp = other._detAmp + this._detAmp
                                          , _hpm = other._hpm + this._hpm
                                          , _ftd = other._ftd + this._ftd
            };
        }

        /// <summary>
        /// パラメータが規格内かどうか
        /// </summary>
        /// <returns></returns>
        public bool Validate()
        {
            // Every limit is a strict upper bound, and one count at or above its limit fails the
            // whole check. For example, _tempPort 8 or _hpm 3 returns false even if all other
            // counts are zero.
            return this._tempPort < 8
                && this._ptvTempPort < 3
                && this._eleFlowSlot < 7
                && this._carFlow < 4
                && this._carVar < 5
                && this._detAmp < 5
                && this._hpm < 3
                && this._ftd < 3;
        }
    }

}
