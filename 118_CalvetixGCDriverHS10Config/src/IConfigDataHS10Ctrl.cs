using Calvetix.GCDriver.HS10CtrlNET;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.HS10Config
{
    /// <summary>
    /// 設定項目の値をHS10Ctrl経由で読み込み・送信するためのインターフェース
    /// </summary>
    public interface IConfigDataHS10Ctrl
    {
        /// <summary>
        /// HSCtrl経由で値を更新する
        /// </summary>
        /// <param name="hsCtrl">HSCtrl経由でアクセスするためのインターフェース</param>
        /// <returns>処理が成功したか？</returns>
        EUpdateResult UpdateByHSCtrl(IHS10CtrlConfig hsCtrl);

        /// <summary>
        /// HSCtrl経由でセットする
        /// </summary>
        /// <param name="hsCtrl">HSCtrl経由でアクセスするためのインターフェース</param>
        void SendByHSCtrl(IHS10CtrlConfig hsCtrl);
    }
}
