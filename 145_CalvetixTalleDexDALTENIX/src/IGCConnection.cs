using Calvetix.TalleDex.DALTENIX.Def;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.TalleDex.DALTENIX
{
    /// <summary>
    /// In demo mode no instrument is contacted, and target may be "localhost" for the local
    /// machine.
    /// </summary>
    public interface IGCConnection
    {
        /// <summary>
        /// 指定した方法で通信準備します。
        /// </summary>
        /// <param name="systemID">TalleDexシステムIDです。</param>
        /// <param name="connectType">ネットワーク通信方式です。</param>
        /// <param name="target">ホスト名、またはIPアドレス(自分自身の場合はlocalhost)です。</param>
        /// <param name="isDemoMode">デモモードの場合true、接続の場合はfalseです。</param>
        void OpenPort(string systemID, HWConnectType connectType, string target, bool isDemoMode);
        /// <summary>
        /// 通信を終了します。
        /// </summary>
        void ClosePort();
        /// <summary>
        /// 通信のオープン状態を返します。
        /// 通信を開始した場合にtrue、それ以外はfalseを返します。
        /// </summary>
        /// <returns>通信オープン状態</returns>
        bool IsConnect();
    }
}
