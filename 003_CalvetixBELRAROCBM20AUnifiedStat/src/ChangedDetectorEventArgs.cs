using System;

namespace Calvetix.BELRARO.CBM20A.UnifiedStatus
{
    /// <summary>
    /// 検知器変更通知引数クラス
    /// </summary>
    public class ChangedDetectorEventArgs : EventArgs
    {
        /// <summary>
        /// 検知器区分
        /// </summary>
        public enum EnumDetectorType
        {
            /// <summary>
            /// 検知器
            /// </summary>
            Detector,
            /// <summary>
            /// アナログ入力
            /// </summary>
            AnalogInput,
            /// <summary>
            /// PDA
            /// </summary>
            PDA
        }

        #region [Property(Public)]

        /// <summary>
        /// ACQControllerの検出器
        /// </summary>
        public EnumDetectorType DetectorType { get; set; }

        #endregion

        #region [Method(Public)]

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="detectorType">検知器タイプ</param>
        public ChangedDetectorEventArgs(EnumDetectorType detectorType)
        {
            // Detector kind the ACQ controller now uses: Detector, AnalogInput or PDA. The value
            // is stored unchecked, so an undefined integer cast to the enum passes straight
            // through.
            DetectorType = detectorType;
        }

        #endregion
    }
}
