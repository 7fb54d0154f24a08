namespace Calvetix.BELRARO.VirtualMode
{
    /// <summary>
    /// モジュールID
    /// </summary>
    public enum EnumModuleID : int
    {
        /// <summary>
        /// IDの取得に失敗
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// システムコントローラ
        /// </summary>
        SystemController = 1,
        /// <summary>
        /// ポンプ
        /// </summary>
        Pump = 2,
        /// <summary>
        /// オートサンプラ
        /// </summary>
        Autosampler = 3,
        /// <summary>
        /// オーブン
        /// </summary>
        Oven = 4,
        /// <summary>
        /// 検出器
        /// </summary>
        Detector = 5,
        /// <summary>
        /// サブ制御部
        /// </summary>
        SubController = 6,
        /// <summary>
        /// アナログ出力
        /// </summary>
        Analog = 7,
        /// <summary>
        /// フォトダイオードアレイ
        /// </summary>
        PDA =8
    }
}
