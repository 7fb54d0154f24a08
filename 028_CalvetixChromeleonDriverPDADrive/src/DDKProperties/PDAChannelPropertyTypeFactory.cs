/*
 * Builds DDK value types and default values for the PDA channel wavelength and bunch width
 * settings from RC method resource descriptions. The constructor creates its own RC control
 * interface from the package key and module ID in the config, applies the CBM configuration to it,
 * and keeps the method descriptions it returns. Every other method reads from those descriptions
 * by RC key. Callers use the Create methods for types and the UpdateDefault methods to seed
 * existing properties.
 */
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonDriver.DataHelper.RCImplementation;
using Calvetix.ChromeleonDriver.Infrastructure;
using Calvetix.ChromeleonDriver.PDA.Driver.Resources;

namespace Calvetix.ChromeleonDriver.PDA.Driver.DDKProperties
{
    internal class PDAChannelPropertyTypeFactory
    {
        private static readonly string MinWavelengthRCID = "FromWavelength3D";
        private static readonly string MaxWavelengthRCID = "ToWavelength3D";
        private static readonly string BunchwidthRCID = "Step";

        IDDK _ddk;

        IUCResourceDescriptions _methodDescriptions;

        /// <summary>
        /// Constructing a factory creates an RC control interface, so the config must already carry
        /// the package key, module ID and CBM configuration.
        /// </summary>
        public PDAChannelPropertyTypeFactory(IDDK ddk, DDKConfig config)
        {
            _ddk = ddk;
            _methodDescriptions = CreateMethodDescriptions(config);
        }

        private IUCResourceDescriptions CreateMethodDescriptions(DDKConfig config)
        {
            var creator = new RCCreator(config.PackageKey);
            var rc = creator.CreateControlIF(config.DeviceSettings.ModuleID) as IUCControlIFBase;
            // The config settings are applied before the method resources are read, so the
            // descriptions come from the configured interface.
            rc.SetConfigSettings(config.DeviceSettings.CBMConfiguration);

            var resourceProvider = rc as IUCResourcesProvider;
            IUCResources resources;

            resourceProvider.GetResourceInterface(RCResourceIdentifier.Method.ToStringExt(), out resources);
            return resources as IUCResourceDescriptions;
        }

        /// <summary>
        /// Limits and decimal places both come from the FromWavelength3D description; the unit is
        /// fixed to nm.
        /// </summary>
        public ITypeDouble CreateWavelengthType()
        {
            var mindescription = _methodDescriptions.GetResourceDescription(MinWavelengthRCID);
            var minlimitation = (mindescription as IUCKeyIdentificationLimitDouble);
            var minformat = (mindescription as IUCKeyIdentificationFormattingDouble);

            var type = _ddk.CreateDouble(minlimitation.MinValue, minlimitation.MaxValue, minformat.DecimalPlaces);
            type.Unit = "nm";

            return type;
        }

        public ITypeDouble CreateBunchWidthType()
        {
            var description = _methodDescriptions.GetResourceDescription(BunchwidthRCID);
            // Fixed range 0.5 to 8 with one decimal place; after NamedValuesOnly only the nine
            // labelled steps are accepted, so e.g. 2.5 is not.
            var type = _ddk.CreateDouble(0.5, 8, 1);
            type.AddNamedValue("0p5nm", 0.5);
            type.AddNamedValue("1nm", 1);
            type.AddNamedValue("2nm", 2);
            type.AddNamedValue("3nm", 3);
            type.AddNamedValue("4nm", 4);
            type.AddNamedValue("5nm", 5);
            type.AddNamedValue("6nm", 6);
            type.AddNamedValue("7nm", 7);
            type.AddNamedValue("8nm", 8);
            type.NamedValuesOnly = true;

            return type;
        }

        /// <summary>
        /// A description without a default leaves the property unchanged; the same holds for the
        /// two methods below.
        /// </summary>
        public void UpdateDefaultValueFromWavelength(IDoubleProperty property)
        {
            var description = _methodDescriptions.GetResourceDescription(MinWavelengthRCID);
            if (!(description is IUCKeyIdentificationDefault))
            {
                return;
            }

            var collection = description as IUCKeyIdentificationDefault;
            var keyvalue = collection.CreateDefaultValue() as IUCKeyValueDouble;

            property.Update(keyvalue.Value);
        }

        public void UpdateDefaultValueToWavelength(IDoubleProperty property)
        {
            var description = _methodDescriptions.GetResourceDescription(MaxWavelengthRCID);
            if (!(description is IUCKeyIdentificationDefault))
            {
                return;
            }

            var collection = description as IUCKeyIdentificationDefault;
            var keyvalue = collection.CreateDefaultValue() as IUCKeyValueDouble;

            property.Update(keyvalue.Value);
        }

        /// <summary>
        /// The Step default is read as an integer and widened to double, e.g. 4 becomes 4.0, which
        /// matches the "4nm" label of the bunch width type.
        /// </summary>
        public void UpdateDefaultValueStep(IDoubleProperty property)
        {
            var description = _methodDescriptions.GetResourceDescription(BunchwidthRCID);
            if (!(description is IUCKeyIdentificationDefault))
            {
                return;
            }

            var collection = description as IUCKeyIdentificationDefault;
            var keyvalue = collection.CreateDefaultValue() as IUCKeyValueInt;

            property.Update(keyvalue.Value);
        }
    }
}
