using System.Collections.Generic;

namespace Calvetix.LCDriver.CompactVirtualMode
{
    /// <summary>
    /// System configuration: the components a virtual system may be built from.
    /// </summary>
    public class SystemConfiguration
    {
        /// <summary>構成可能なコンポーネント</summary>
        public List<Component> Components { get; private set; }

        /// <summary>コンストラクタ</summary>
        public SystemConfiguration(List<Component> components)
        {
            Components = components;
        }
    }
}
