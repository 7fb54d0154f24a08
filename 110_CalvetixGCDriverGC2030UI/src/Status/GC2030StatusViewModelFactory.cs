/*
 * Builds the view-model tree for the GC2030 status screen from one status data snapshot. The
 * constructor prepares a default factory whose pressure creator is seeded with a pressure unit ID
 * taken from a freshly made method data object. Create first lets that factory build the generic
 * tree, then looks up the system-on and system-status view models, derives enable-state view
 * models from them and attaches these under the system status node. Finally it gathers device DLL
 * IDs and system-check settings and returns the tree wrapped together with a model provider for
 * the custom status UI.
 */
using System;
using System.Collections.Generic;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030GasFlowCalc;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030UI.Status
{
    /// <summary>
    /// 2030GCZ ステータスViewModel生成用クラス
    /// </summary>
    public class GC2030StatusViewModelFactory : IViewModelFactory<GCZStatusData>
    {
        private ILogger _logger;
        /// <summary>
        /// The constructor replaces this instance with one that has a value provider and a pressure
        /// creator, so Create always uses the configured one.
        /// </summary>
        private DefaultViewModelFactory<GCZStatusData> _defaultfactory = new DefaultViewModelFactory<GCZStatusData>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="logger"></param>
        public GC2030StatusViewModelFactory(ILogger logger)
        {
            _logger = logger; 

            GCZMethodData methodData = new GCZMethodData();
            DefaultValueProviderFactory factory = new DefaultValueProviderFactory();
            IValueProvider provider = factory.Create();
            // The default pressure unit comes from a new GCZMethodData rather than from the status
            // data, so it is the same for every call to Create.
            string defaultValue = methodData.ConfigData.GCGeneral.PressUnitMax.PressUnit.GetID();
            _defaultfactory = new DefaultViewModelFactory<GCZStatusData>(
                    provider,
                    new GC2030PressureViewModelCreator(defaultValue, provider)
                );
        }

        /// <summary>
        /// ステータスデータからViewModel生成して返す
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public IViewModelStruct Create(GCZStatusData data)
        {
            IViewModelStruct ret = _defaultfactory.Create(data);

            ViewModelFindService service = new ViewModelFindService();
            service.Find(data.SystemStatus.Connected.GetID(), ret);
            // The as casts yield null when the found element is not of the expected type, and
            // those nulls are passed on to the enable view models below.
            IViewModelBool systemOn = service.Find(data.SystemStatus.SystemOn.GetID(), ret) as IViewModelBool;
            service.Find(data.SystemStatus.PowerOn.GetID(), ret);
            IViewModelString systemStatus = service.Find(data.SystemStatus.SystemStatus.GetID(), ret) as IViewModelString;

            SystemOnEnabledViewModel systemOnEnabled = new SystemOnEnabledViewModel(systemOn, systemStatus);
            SystemOffEnabledViewModel systemOffEnabled = new SystemOffEnabledViewModel(systemOn, systemStatus);
            SoftSWEnabledViewModel softSWEnabledViewModel = new SoftSWEnabledViewModel(systemOn, systemStatus);
            ConnectEnabledViewModel connectEnabled = new ConnectEnabledViewModel();
            DisconnectEnabledViewModel disconnectEnabled = new DisconnectEnabledViewModel(systemStatus);

            // The enable view models are added only when the system status node is found and
            // accepts children; otherwise they are built but never attached to the tree.
            IViewModelStructAddable root = service.Find(((StructDataBase<GCSystemStatus>)data.SystemStatus).GetID(), ret) as IViewModelStructAddable;
            if (root != null)
            {
                root.AddElement(systemOnEnabled);
                root.AddElement(systemOffEnabled);
                root.AddElement(softSWEnabledViewModel);
                root.AddElement(connectEnabled);
                root.AddElement(disconnectEnabled);
            }

            List<EDllID> devices = new List<EDllID>();
            // GCZ（自身）
            EDllID gcDllID = data.ConfigData.GetGCDllID();
            // The GC's own DLL ID always comes first in the device list handed to the system check
            // view model.
            devices.Add(gcDllID);
            string deviceName = data.ConfigData.GetDeviceName();

            // ExtHSS/Bridge/ACTとのシーケンスに必要な機能（対象ステータスデータは持っていない）
            GC2030Config.ExtHSSModuleConfig extHSSConfig = data.ConfigData.Modules.GCAutoSamplers.ExtHSS;
            // ExtHSS counts as installed only when its module is available and it is assigned to a
            // line; an available module with line NotInLine is left out, and hssDllID becomes
            // NoUse.
            bool isExtHSSInstalled = (extHSSConfig.IsAvailableModule() && !(((EnumDataSimple<ELineNo>)extHSSConfig.LineNo).GetEnumValue() == ELineNo.NotInLine));
            EDllID hssDllID = isExtHSSInstalled ? data.ConfigData.Modules.GCAutoSamplers.ExtHSS.ExtensionID.GetEnumValue() : EDllID.NoUse;
            if (isExtHSSInstalled)
            {
                devices.Add(hssDllID);
            }
            GCZStatusViewData viewData = new GCZStatusViewData(data);

            // システムチェック
            GC2030OptionalSettings gcOptSettings = new GC2030OptionalSettings();
            string connectionID = data.ConfigData.GetConnectionID();
            SystemCheckPathCreator systemCheckPathCreator = new SystemCheckPathCreator(
                gcOptSettings.SystemCheckFolderName,
                connectionID,
                gcOptSettings.SystemCheckLatestFileName,
                gcOptSettings.SystemCheckFileExtension,
                gcOptSettings.SystemCheckTitleFormat,
                gcOptSettings.SystemCheckSettingFileName);

            // The pressure unit is passed here as its enum member name, not as the ID used in the
            // constructor.
            string pressUnitR = data.ConfigData.GCGeneral.PressUnitMax.PressUnit.GetEnumValue().ToString();
            SystemCheckUIPlugInViewModel sysCheckViewModel
                = new SystemCheckUIPlugInViewModel(devices, systemCheckPathCreator, new ExtSysCheckReportInfo(), 
                gcOptSettings.DriverName, gcOptSettings.Version, pressUnitR, _logger);
            GCZStatusUIInfo info = new GCZStatusUIInfo(gcDllID, deviceName, hssDllID);
            GCZStatusUIModelProvider provider = new GCZStatusUIModelProvider(viewData, info, sysCheckViewModel);
            // The generic tree and the UI model provider travel together, so a consumer gets both
            // from one IViewModelStruct.
            return new ViewModelStructCustomData<GCZStatusUIModelProvider>(ret, provider);
        }
    }
}
