/*
 * Builds a PDA channel property type factory from a module's method resource descriptions. It
 * tries the unified control interface first and the single control interface second, which is the
 * reverse of the order used for status resources in DefaultPropertyFactory. Both paths call the
 * same constructor with the keys FromWavelength3D, ToWavelength3D and Step. Each interface is
 * disposed in a finally block, so it is released even on the early null returns. Null comes back
 * when neither interface exists or when the resources cannot be read.
 */
using Dionex.Chromeleon.DDK;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.DataConverter;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.UnifiedControlInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public class PDAChPropertyTypeFactoryCreator : IPDAChannelPropertyTypeFactoryCreator
    {
        private IEnumValueTableFactory _factory;

        public PDAChPropertyTypeFactoryCreator(IEnumValueTableFactory factory)
        {
            _factory = factory;
        }

        public IPDAChannelPropertyTypeFactory Create(IDDK ddk, string packageKey, IDeviceSettings config)
        {
          //プロパティを作る用の資源を取得する
            UCCreator creator = new UCCreator(packageKey);
            IUCUnifiedControlIFBase ucOwnerIf = creator.CreateUnifiedControlIF(config.ModuleID) as IUCUnifiedControlIFBase;
            // Once the unified interface exists, its outcome is final: a null returned inside this
            // block does not fall through to the control interface.
            if (ucOwnerIf != null)
            {
                try
                {
                    ucOwnerIf.SetConfigSettings(config.DeviceOrder, config.CBMConfiguration);
                    var provider = ucOwnerIf as IUCUnifiedControlResourcesProvider;
                    if (provider == null)
                    {
                        return null;
                    }
                    IUCResources resources;
                    // The device order picks this device's method resources from the unified
                    // owner.
                    provider.GetResourceInterface(config.DeviceOrder, UCResourceIdentifier.Method.ToStringExt(), out resources);
                    var descResources = resources as IUCResourceDescriptions;
                    if (descResources == null)
                    {
                        return null;
                    }

                    return new PDAChPropertyTypeFactory(ddk, descResources, "FromWavelength3D", "ToWavelength3D", "Step");
                }
                finally
                {
                    var d = ucOwnerIf as System.IDisposable;
                    if (d != null)
                        d.Dispose();
                }
            }

            IUCControlIFBase ucStatusIf = creator.CreateControlIF(config.ModuleID) as IUCControlIFBase;
            if (ucStatusIf != null)
            {
                try
                {
                    ucStatusIf.SetConfigSettings(config.CBMConfiguration);
                    var provider = ucStatusIf as IUCResourcesProvider;
                    if (provider == null)
                    {
                        return null;
                    }
                    IUCResources resources;
                    // The single control interface takes no device order and returns the module's
                    // method resources directly.
                    provider.GetResourceInterface( UCResourceIdentifier.Method.ToStringExt(), out resources);
                    var descResources = resources as IUCResourceDescriptions;
                    if (descResources == null)
                    {
                        return null;
                    }

                    return new PDAChPropertyTypeFactory(ddk, descResources, "FromWavelength3D", "ToWavelength3D", "Step");
                }
                finally
                {
                    var d = ucStatusIf as System.IDisposable;
                    if (d != null)
                        d.Dispose();
                }
            }

            // This is reached only when the module offers neither interface.
            return null;
        }
    }
}
