using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.RID.StatusTileUI.DesignTimeData
{
    /// <summary>
    /// DesignTimeでのデータプロパティを定義する
    /// </summary>
    internal class StatusTileUIData : Calvetix.LCDriver.CBM20A.RID.StatusTileUIData
    {
        ///------------------------------------------
        /// <summary>
        /// タイルの状態を取得する
        /// </summary>
        /// <returns>タイルの状態</returns>
        ///------------------------------------------
        public EnumTileState TileState { get { return EnumTileState.NotReady; } }

        ///------------------------------------------
        /// <summary>
        /// タイルからの直接制御が可能であるか否かを取得する
        /// </summary>
        /// <returns>直接制御が許可される場合はtrue</returns>
        ///------------------------------------------
        public bool CanDirectControl { get { return true; } }

        ///------------------------------------------
        /// <summary>
        /// 自動パージ設定の有効状態を取得する
        /// </summary>
        /// <value>False:無効 True:有効</value>
        /// <returns>自動パージ設定の有効状態</returns>
        ///------------------------------------------
        public bool IsEnabledAutoPurge { get { return true; } }

        ///------------------------------------------
        /// <summary>
        /// パラメータの編集が可能であるか否かを取得する
        /// </summary>
        /// <value>可能な場合はtrue</value>
        /// <returns>パラメータの編集が可能であるか否か</returns>
        ///------------------------------------------
        public bool IsParameterEditable { get { return true; } }

        ///------------------------------------------
        /// <summary>
        /// 自動パージ中であるか否かを取得する
        /// </summary>
        /// <value>True:自動パージ中 False:自動パージ中ではない</value>
        /// <returns>自動パージ中であるか否か</returns>
        ///------------------------------------------
        public bool IsDetectorAutoPurgeRunning { get { return false; } }

        ///------------------------------------------
        /// <summary>
        /// パージ中であるか否かを取得する
        /// </summary>
        /// <value>True:パージ中 False:アイドリング中</value>
        /// <returns>検出器パージ中であるか否か</returns>
        ///------------------------------------------
        public bool IsDetectorPurgeOn { get { return true; } }

        ///------------------------------------------
        /// <summary>
        /// セルの温度設定がON/OFFか取得する
        /// </summary>
        /// <value>True:ON False:OFF</value>
        /// <returns>セルの温度設定がONであるか否か</returns>
        ///------------------------------------------
        public bool CellTemperatureOn { get { return true; } }

        ///------------------------------------------
        /// <summary>
        /// 機器モデル名
        /// </summary>
        /// <returns>モデル名</returns>
        ///------------------------------------------
        public string ModelName { get { return "RID-20A"; } }

        ///------------------------------------------
        /// <summary>
        /// Signal1(屈折率値)
        /// </summary>
        /// <returns>Signal1</returns>
        ///------------------------------------------
        public string RefractiveIndex { get { return "-9999.99"; } }

        ///------------------------------------------
        /// <summary>
        /// Balance
        /// </summary>
        /// <returns>Balance</returns>
        ///------------------------------------------
        public string Balance { get { return "-9999"; } }

        ///------------------------------------------
        /// <summary>
        /// セル温度の設定値を取得する
        /// </summary>
        /// <returns>セル温度の設定値</returns>
        ///------------------------------------------
        public string CellTemperature { get { return "45.6"; } }

        ///------------------------------------------
        /// <summary>
        /// セル温度の実測値を取得する
        /// </summary>
        /// <returns>セル温度の実測値</returns>
        ///------------------------------------------
        public string CellTemperatureActual { get { return "38.9"; } }
    }
}
