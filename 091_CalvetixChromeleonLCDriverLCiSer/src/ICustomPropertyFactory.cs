using System.Collections.Generic;

using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;

using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.UnifiedControlInterfaces;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Driver
{
    /// <summary>
    /// Lets a module supply its own properties to PropertyFactory: after Initialize it answers
    /// which UC IDs it builds itself, which DDK IDs are read-only, where a DDK ID belongs, and
    /// returns its custom config, method, status, command and optional properties.
    /// </summary>
    public interface ICustomPropertyFactory
    {
        void Initialize(IDDK ddk, IDevice ddkDevice, IDeviceControl deviceControl,
            IDeviceSettings config, List<ICMChannel> channelList, DriverLogger logger);

        bool IsCustomProperty(string ucID, PropertyCategory category);

        bool IsReadOnly(string ddkID);

        ModuleUniqueID GetModuleID();

        ISymbol GetOwnerSymbol(ref string ddkID);

        int GetPropertyTextLength(string ddkID);

        ICMProperty CreateCmCustomProperty(IPropertyUpdator updator, PropertyCategory category, string ddkFullKey, string ucKey,
            IProperty property, DriverLogger logger, PropertyOption option = PropertyOption.None);

        List<ICMProperty> CreateCustomConfigProperties(IUCConfigIFBase ucConfigIF);

        List<ICMProperty> CreateCustomMethodProperties(IUCProcessIFBase ucProcessIF);

        List<ICMProperty> CreateCustomStatusProperties(IUCControlIFBase ucControlIF);

        List<ICMProperty> CreateCustomStatusProperties(IUCUnifiedControlIFBase ucUnifiedControlIF);

        List<ICMProperty> CreateCustomCommand();

        List<ICMProperty> CreateOptionalProperties();

        void UpdateChannelDevice();
    }
}
