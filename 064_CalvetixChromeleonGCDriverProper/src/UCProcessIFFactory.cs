
/*
 * Creates a configured process interface from device settings and reads its method resource
 * descriptions. CreateConfiguredProcessIF must succeed first, since GetResourceDescriptions works
 * on the interface it returns.
 */
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;

namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
    /// <summary>
    /// UCProcessIFを生成するファクトリ。
    /// 使いそうなので追出し。
    /// </summary>
    public class UCProcessIFFactory
    {
        IDeviceSettings _deviceSettings;
        
        //------------------------------------------------------------------
        public UCProcessIFFactory(IDeviceSettings deviceSettings)
        {
            _deviceSettings = deviceSettings;
        }

        //------------------------------------------------------------------
        public IUCProcessIFMethod CreateConfiguredProcessIF()
        {
            // The creator is chosen by the package key, and the interface by the module ID.
            UCCreator creator = new UCCreator(_deviceSettings.PackageKey);
            //IFが作成できない場合は、作成しない
            IUCProcessIFMethod IF = creator.CreateProcessIF(_deviceSettings.ModuleID) as IUCProcessIFMethod;
            // Returns null when creation fails or the object is not a method interface; no
            // settings are applied then.
            if (IF == null) return null;

            //IFにSettingを反映
            IF.SetConfigSettings(_deviceSettings.CBMConfiguration);
            // The configuration goes in first; then the default method settings are read from the
            // interface and applied to it.
            string methods;
            IF.GetDefaultMethodSettings(out methods);
            IF.SetMethodSettings(methods);
            return IF;
        }

        //------------------------------------------------------------------
        /// <summary>
        /// IFから、Resource定義を取る。
        /// </summary>
        /// <param name="processIF"></param>
        /// <returns></returns>
        public IUCResourceDescriptions GetResourceDescriptions(IUCProcessIFMethod processIF)
        {
            IUCResourcesProvider provider = processIF as IUCResourcesProvider;
            // An interface that provides no resources gives null. So does a "method" resource that
            // is not a description set.
            if (provider == null) return null;

            IUCResources resource;
            provider.GetResourceInterface("method", out resource);
            return resource as IUCResourceDescriptions;
        }
    }
}
