using System.Collections.Generic;
using Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration.Data;
namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration
{
    /// <summary>
    /// 仮想機Auto-Configurationに必要なデータを取得するインターフェース
    /// </summary>
    public interface IVirtualAutoConfigDataCreator
    {
        /// <summary>
        /// VirtualAutoConfigDataを作成して返す
        /// </summary>
        /// <returns></returns>
        List<IVirtualAutoConfigData> Create();
    }
}
