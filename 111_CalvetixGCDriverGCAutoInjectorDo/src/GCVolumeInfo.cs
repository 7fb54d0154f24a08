/*
 * Describes the injection volume range and checks a requested volume against it. Min, max,
 * increment, default, unit and range text all come from one capacity metadata object. The current
 * volume is read from a second metadata reference, which is the same object unless the
 * three-argument constructor supplies a different one. Validate wraps the requested number in a
 * value of the capacity's own kind and asks the capacity metadata to judge it. Only the
 * two-argument constructor can set the no-AOC flag; the other two leave it false.
 */
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;

namespace Calvetix.GCDriver.GCAutoInjectorDomain
{
    /// <summary>
    /// 注入量情報
    /// </summary>
    public class GCVolumeInfo : IVolumeInfo
    {        
        private readonly DoubleData _capacityData;
        private IIDData _injectionVolume;
        private bool _noAOC;  

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GCVolumeInfo()
        {
            // Builds its own capacity metadata here, so an instance made without arguments still
            // has an object for every getter to read.
            this._capacityData = new DoubleData(
                    "Capacity_Invalid", 
                    "Capacity(INVALID)", 
                    0.0f, 
                    string.Empty, 
                    0.0f, 
                    9999999, 
                    0.1, 
                    true, 
                    true);

            // The current volume is read from this same object, so GetCurrentVolume returns its
            // value or its default.
            this._injectionVolume = this._capacityData;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="capacityData"></param>
        /// <param name="noAOC"></param>
        public GCVolumeInfo(DoubleData capacityData, bool noAOC)
        {
            // Both references point to one object, so the current volume and the validated range
            // come from the same metadata.
            this._injectionVolume = capacityData;
            this._capacityData = capacityData;
            this._noAOC = noAOC;
        }
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="injectionVolume">注入量</param>
        /// <param name="capacityData">キャパシティー</param>
        public GCVolumeInfo(IIDData injectionVolume, DoubleData capacityData)
        {
            this._injectionVolume = injectionVolume;
            this._capacityData = capacityData;
        }

        /// <summary>
        /// 最小値を取得する
        /// </summary>
        /// <returns></returns>
        public double GetMin()
        {
            return this._capacityData.GetMin();
        }

        /// <summary>
        /// 最大値を取得する
        /// </summary>
        /// <returns></returns>
        public double GetMax()
        {
            return this._capacityData.GetMax();
        }

        /// <summary>
        /// 増加量を取得する
        /// </summary>
        /// <returns></returns>
        public double GetIncrement()
        {
            return this._capacityData.GetIncrement();
        }

        /// <summary>
        /// デフォルトを取得する
        /// </summary>
        /// <returns></returns>
        public double GetDefault()
        {
            return this._capacityData.GetDefaultDoubleValue();
        }

        /// <summary>
        /// 単位を取得する
        /// </summary>
        /// <returns></returns>
        public string GetUnit()
        {
            return this._capacityData.GetUnitString();
        }

        /// <summary>
        /// 有効値の記述を取得する
        /// </summary>
        /// <returns></returns>
        public string GetVaildDescription()
        {
            // The format receives the unit, minimum, maximum and increment as arguments 0 to 3, in
            // that order.
            return string.Format(Resource.VolumeRangeAOCFormat,
                this._capacityData.GetUnitString(),
                    this._capacityData.GetMin(),
                        this._capacityData.GetMax(),
                            this._capacityData.GetIncrement());
        }

        /// <summary>
        /// 検証する
        /// </summary>
        /// <param name="vialVolume">バイアル容量</param>
        /// <param name="vial">接続先バイアル</param>
        /// <param name="error">エラー</param>
        /// <returns>検証結果</returns>
        public bool Validate(double vialVolume, string vial, out string error)
        {
            if (this._noAOC)
            {
                error = string.Empty;
                return true;
            }

            // The current capacity value serves as a template. If it is not a double value there
            // is nothing to build a changed value from, so validation fails with the range text.
            var capacityValue = this._capacityData.GetValue() as IValueDouble;

            if (capacityValue == null)
            {
                error = this.GetVaildDescription();
                return false;
            }

            // CreateChanged yields a value like the current one but holding vialVolume, and the
            // capacity metadata then validates it under its own rules.
            var newVolume = capacityValue.CreateChanged(vialVolume) as IValueDouble;

            var result = this._capacityData.Validate(newVolume);

            // The error is empty on success and the full range description on failure, so a caller
            // can show it as it is.
            error = result.GetResult() ? string.Empty : this.GetVaildDescription();

            return result.GetResult();
        }

        /// <summary>
        /// 現在の注入量を取得する
        /// </summary>
        /// <returns>注入量</returns>
        public double GetCurrentVolume()
        {
            // Reads the injection volume reference, not the capacity. When its value is not a
            // double, the capacity default is returned instead.
            var injectionVolume = this._injectionVolume.GetValue() as IValueDouble;

            if (injectionVolume != null) return injectionVolume.GetValue();

            return this.GetDefault();
        }
    }
}
