namespace Calvetix.GCDriver.HS20DirectControl
{
    /// <summary>
    /// 制御インターフェースの機能指定を行う列挙型です。
    /// </summary>
    public enum EControlIFFunction
    {
        /// <summary>
        /// モジュール初期化
        /// </summary>
        InitializeDevice = 0,
        /// <summary>
        /// モジュール終了
        /// </summary>
        TerminateDevice = 1,
        /// <summary>
        /// システムチェックカウンタリセット要求
        /// </summary>
        ResetSystemCheckCounter = 2
    }
}
