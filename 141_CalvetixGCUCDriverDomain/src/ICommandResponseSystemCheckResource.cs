using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.GCUCDriverDomain
{
    /// <summary>コマンドに対してリソース情報を持つシステムチェックを表すResponseを表します。</summary>
    /// <remarks>システムチェック時には、Driverはリソース情報を解析して、
    /// CommandResponseとして送信する義務があります。、
    /// 本インターフェイスが機器が返却する独自リソース情報内容のXMLを持ち、
    /// そのリソースにアクセスできる機能を提供しますます。</remarks>
    public interface ICommandResponseSystemCheckResource : ICommandResponseSystemCheck, ICommandResponse
    {
        /// <summary>
        /// システムチェック時に解析した独自リソースを取得します。。
        /// </summary>
        IUCResources GetReportResources();
    }
}
