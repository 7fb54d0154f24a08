/*
 * Supplies PDA channel property types for one detector family. Wavelength types and default-value
 * updates are delegated to a PDAChPropertyTypeFactory built from the Method resource descriptions
 * and three fixed resource IDs. The bunch width type is built here as a fixed set of named values.
 * The creator returns null when Method resources are missing, so callers must handle having no
 * factory.
 */
using System.Collections.Generic;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Driver
{
    /// <summary>
    /// PDA用プロパティタイプ生成
    /// </summary>
    class CM68PDAChPropertyTypeFactory : IPDAChannelPropertyTypeFactory
    {
        /// <summary>
        /// Receives every call except CreateBunchWidthType.
        /// </summary>
        private PDAChPropertyTypeFactory _defaultFactory;
        private readonly IDDK _ddk;

        /// <summary>
        /// The enum value table factory is accepted but not stored or used by this class.
        /// </summary>
        public CM68PDAChPropertyTypeFactory(IDDK ddk, IUCResourceDescriptions resourceDescriptions, IEnumValueTableFactory factory, string minWavelengthUCID, string maxWavelengthUCID, string bunchwidthUCID)
        {
            _ddk = ddk;
            _defaultFactory = new PDAChPropertyTypeFactory(ddk, resourceDescriptions, minWavelengthUCID, maxWavelengthUCID, bunchwidthUCID);
        }

        public ITypeDouble CreateWavelengthType()
        {
            return _defaultFactory.CreateWavelengthType();
        }

        public ITypeDouble CreateBunchWidthType()
        {
            // Range 0.5 to 8.0 with one decimal place; the named values offer 0.5 and whole widths
            // 1 through 8.
            ITypeDouble bunchWidth = _ddk.CreateDouble(0.5, 8.0, 1);
            bunchWidth.AddNamedValue("0p5nm", 0.5);
            bunchWidth.AddNamedValue("1nm", 1.0);
            bunchWidth.AddNamedValue("2nm", 2.0);
            bunchWidth.AddNamedValue("3nm", 3.0);
            bunchWidth.AddNamedValue("4nm", 4.0);
            bunchWidth.AddNamedValue("5nm", 5.0);
            bunchWidth.AddNamedValue("6nm", 6.0);
            bunchWidth.AddNamedValue("7nm", 7.0);
            bunchWidth.AddNamedValue("8nm", 8.0);
            return bunchWidth;
        }

        public void UpdateDefaultValueFromWavelength(IDoubleProperty property)
        {
            _defaultFactory.UpdateDefaultValueFromWavelength(property);
        }

        public void UpdateDefaultValueToWavelength(IDoubleProperty property)
        {
            _defaultFactory.UpdateDefaultValueToWavelength(property);
        }

        public void UpdateDefaultValueStep(IDoubleProperty property)
        {
            _defaultFactory.UpdateDefaultValueStep(property);
        }
    }

    /// <summary>
    /// PDA用プロパティタイプ生成
    /// </summary>
    public class CM68PDAChPropertyTypeFactoryCreator : IPDAChannelPropertyTypeFactoryCreator
    {
        private IEnumValueTableFactory _factory;

        public CM68PDAChPropertyTypeFactoryCreator(IEnumValueTableFactory factory)
        {
            _factory = factory;
        }

        public IPDAChannelPropertyTypeFactory Create(IDDK ddk, Dictionary<PropertyCategory, IUCResourceDescriptions> resourseMap)
        {
            // Without a Method entry, or with a null one, no factory is made and null is returned.
            if (!resourseMap.ContainsKey(PropertyCategory.Method))
            {
                return null;
            }

            var resource = resourseMap[PropertyCategory.Method];
            if (resource == null)
            {
                return null;
            }

            // The three IDs are passed in constructor order as minimum wavelength, maximum
            // wavelength and bunch width.
            return new CM68PDAChPropertyTypeFactory(ddk, resource, _factory, "FromWavelength3D", "ToWavelength3D", "Step");
        }
    }
}
