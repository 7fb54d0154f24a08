using Calvetix.UniversalControl.Types;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// ステータスデータを格納するクラスの基底クラスです
    /// </summary>
    public abstract class RCStatusDataBase
    {
        // エラー状態（1033）
        public EDeviceErrorStates ErrorState { get; set; }

        // 接続状態（1034）
        public EDeviceConnectionStates ConnectionState { get; set; }

        // 準備状態（1031）
        public EDeviceReadyStates ReadyState { get; set; }

        // 実行状態（1032）
        public EDeviceRunStates RunState { get; set; }

        // RCAPI::Device::IDeviceBase::State に対応した値
        public bool SystemIsReadyForRun { get; set; }
    }
}
