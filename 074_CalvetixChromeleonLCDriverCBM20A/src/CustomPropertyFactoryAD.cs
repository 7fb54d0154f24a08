/*
 * Supplies the AD detector's extra Chromeleon properties on top of a CustomPropertyFactory that is
 * consulted first. The only extra method property is a sampling rate built from the
 * "Data_Collection_Rate" resource. The status properties are the two analog-zero commands.
 * Initialize must be called before any Create method, because it creates the helper those methods
 * use. Config, command and optional lists come back empty.
 */
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.UnifiedControlInterfaces;
using System;
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property
{
    /// <summary>
    /// Provides AD custom property.
    /// </summary>
    public class CustomPropertyFactoryAD : ICustomPropertyFactory
    {
        private DriverLogger _logger;
        private IDeviceControl _deviceControl;
        private IPropertyUpdator _updator;
        private string _packageKey;
        private CustomPropertyFactory _default;
        private CustomPropertyHelper _customPropertyHelper;

        public CustomPropertyFactoryAD(string packageKey, IPropertyUpdator updator)
        {
            this._updator = updator;
            this._packageKey = packageKey;
            // The wrapped default factory is set up in Initialize with the same arguments, so its
            // custom properties stay recognised.
            this._default = new CustomPropertyFactory(updator);
        }

        public void Initialize(IDDK ddk, IDeviceControl deviceControl,
            IDeviceSettings config, SymbolHelper symbolHelper, DriverLogger logger)
        {
            _deviceControl = deviceControl;
            _logger = logger;
            _default.Initialize(ddk, deviceControl, config, symbolHelper, logger);
            // The helper needs the unit ID from the settings. It is made here rather than in the
            // constructor, so creation methods called before Initialize have no helper.
            this._customPropertyHelper = new CustomPropertyHelper(ddk, deviceControl, _updator, config.UnitID, symbolHelper, logger);
        }

        public bool IsCustomProperty(string ucID, PropertyCategory category)
        {
            bool ret = _default.IsCustomProperty(ucID, category);
            if (ret)
            {
                return ret;
            }
            // "SamplingRate" is claimed for every category, not only Method, once the default
            // factory has declined the ID.
            if (ucID == "SamplingRate")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Create AD config custom properties.
        /// </summary>
        public List<ICMProperty> CreateCustomConfigProperties(IUCConfigIFBase ucConfigIF)
        {
            return new List<ICMProperty>();
        }

        /// <summary>
        /// Create AD Method ID custom properties.
        /// </summary>
        /// <param name="ucProcessIF">Process interface.</param>
        /// <returns>List of CM properties.</returns>
        public List<ICMProperty> CreateCustomMethodProperties(IUCProcessIFBase ucProcessIF)
        {
            // If the process interface does not provide resources, or the Method-identifier lookup
            // yields no descriptions, an empty list is returned instead of failing.
            IUCResourcesProvider resourceProvider = ucProcessIF as IUCResourcesProvider;
            if (resourceProvider == null)
            {
                return new List<ICMProperty>();
            }
            IUCResources resources = null;
            var uc_id = PropertyFactory.GetUCIdentifierString(PropertyCategory.Method);
            resourceProvider.GetResourceInterface(uc_id, out resources);
            var descriptions = resources as IUCResourceDescriptions;
            if (descriptions == null)
            {
                return new List<ICMProperty>();
            }
            return new List<ICMProperty>() { CreateADDetectorDataCollectionRate(descriptions) };
        }
        

        /// <summary>
        /// Publishes the resource "Data_Collection_Rate" under the DDK name "SamplingRate". The
        /// device codes run inversely to frequency: 1Hz is 3, 10Hz is 2 and 50Hz is 1. The
        /// arguments 1 and 3 bound that code range, and 2 is the 10Hz entry.
        /// </summary>
        private ICMProperty CreateADDetectorDataCollectionRate(IUCResourceDescriptions descriptions)
        {
            string uc_id = "Data_Collection_Rate";
            Dictionary<string, int> possibleValue = new Dictionary<string, int>();
            possibleValue["1Hz"] = 3;
            possibleValue["10Hz"] = 2;
            possibleValue["50Hz"] = 1;
            return _customPropertyHelper.CreateCmIntProperty(descriptions, "SamplingRate", uc_id,
                2, 1, 3, string.Empty, possibleValue, PropertyCategory.Method, true, true);
        }

        public List<ICMProperty> CreateCustomStatusProperties(IUCControlIFBase ucControlIF)
        {
            List<ICMProperty> propertyCMList = new List<ICMProperty>();
            return propertyCMList;
        }

        public List<ICMProperty> CreateCustomStatusProperties(IUCUnifiedControlIFBase ucUnifiedControlIF)
        {
            List<ICMProperty> propertyCMList = new List<ICMProperty>();
            if (ucUnifiedControlIF == null)
            {
                return propertyCMList;
            }
            // Both commands are built only when a unified control interface is given. Either one
            // is left out if the helper returns null, so the list may hold zero, one or two
            // commands.
            ICMCommand zero = _customPropertyHelper.CreateCmCommand(
                "AnalogZero", "Zero", String.Empty);
            if (zero != null)
            {
                propertyCMList.Add(zero);
            }
            ICMCommand free = _customPropertyHelper.CreateCmCommand(
                "AnalogZeroFree", "Free", String.Empty);
            if (free != null)
            {
                propertyCMList.Add(free);
            }
            return propertyCMList;
        }

        public List<ICMProperty> CreateCustomCommand()
        {
            List<ICMProperty> propertyCMList = new List<ICMProperty>();
            return propertyCMList;
        }

        public List<ICMProperty> CreateOptionalProperties()
        {
            return new List<ICMProperty>();
        }

    }
}
