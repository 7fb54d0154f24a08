using System.Collections.Generic;

namespace Calvetix.LCDriver.VirtualMode
{
    /// <summary>
    /// オートコンフィグレーションに渡す値
    /// </summary>
    public class VirtualAutoConfigurationData
    {
        /// <summary>
        /// モジュール情報リスト（リスト内の順番は生成順）
        /// </summary>
        public List<ModuleInformation> ModuleList { get; set; }
    }
}
