namespace Calvetix.LCDriver.LC2030.UnifiedStatus
{
    /// <summary>
    /// 検出器切り替えイベント引数クラス。
    /// </summary>
    public class ChangedDetectorEventArgs : System.EventArgs
    {
        #region enum

        /// <summary>
        /// 切り替える検出器のタイル
        /// </summary>
        public enum EnumDetectorType
        {
            /// <summary>
            /// 検出器
            /// </summary>
            Detector,

            /// <summary>
            /// AnalogInput
            /// </summary>
            AnalogInput,

            /// <summary>
            /// PDA
            /// </summary>
            PDA
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 検出器のタイルを表示するかのフラグ
        /// </summary>
        public EnumDetectorType DetectorType { get; set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="detectorType">検出器のタイルを表示するかのフラグ</param>
        public ChangedDetectorEventArgs(EnumDetectorType detectorType)
        {
            // The value is kept as given with no range check, so an out-of-range cast reaches the
            // handler as is.
            this.DetectorType = detectorType;
        }

        #endregion
    }
}
