using System.Collections.Generic;
using Calvetix.LCDriver.VirtualMode;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration
{
    /// <summary>
    /// 仮想機のAutoConfiguration用UIデータを保持する。
    /// </summary>
    public interface IVirtualAutoConfigUIData
    {
        /// <summary>
        /// Detail情報リストのインスタンスを生成し返す
        /// </summary>
        /// <returns>仮想機の接続性情報</returns>
        List<DetailDataBase> CreateDetailData(); 

        /// <summary>
        /// モジュール名を取得するプロパティ
        /// </summary>
        string ModuleName { get; }

        /// <summary>
        /// 最大接続可能デバイス数を返す
        /// </summary>
        int ModuleMaxCount { get; }

        /// <summary>
        /// The type ID used when none has been chosen for this module.
        /// </summary>
        int DefaultTypeID { get; }
    }
}
