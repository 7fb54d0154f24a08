/*
 * Declares a factory returning the list of UI data objects used for virtual auto-configuration.
 */
using System.Collections.Generic;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration
{
    /// <summary>
    /// 仮想機AutoConfiguration用UIデータを生成するデータ生成機能
    /// </summary>
    public interface IVirtualAutoConfigUIDataCreator
    {
        List<IVirtualAutoConfigUIData> Create();
    }
}
