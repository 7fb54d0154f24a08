using Calvetix.GCDriver.ApplicationIF;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.HS10DirectControl;
using Calvetix.GCDriver.HS10Status;
using Calvetix.GCDriver.PluginSupportIF;
using Calvetix.GCGenericData;
using Calvetix.GCGenericReport;
using Calvetix.GCGenericUI;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriver;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCDriverUI;
using Calvetix.GCUCKeyValue;

namespace Calvetix.GCDriver.HS10
{
    /// <summary>
    /// HS10汎用IF
    /// </summary>
    public class HS10GenericIF : GenericIF
    {
        /// <summary>
        /// 生成関数
        /// </summary>
        public HS10GenericIF()
            : base(new HS10GenericItemFactory(new HS10Logger(), new HS10CommandProvider()))
        {

        }
    }
}
