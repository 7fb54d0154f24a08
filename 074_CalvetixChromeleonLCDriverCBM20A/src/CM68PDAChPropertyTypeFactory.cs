/*
 * Builds the Chromeleon DDK property types for one PDA channel. Wavelength and default-value
 * handling pass straight through to a PDAChPropertyTypeFactory built in the constructor. Bunch
 * width is built here instead. It lets 0.5 nm be chosen only when the method resources allow it.
 * The creator class gives the factory the Method-category resources and the three UC identifiers
 * it reads.
 */
using System.Collections.Generic;
using System.Linq;
using Dionex.Chromeleon.Symbols;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Dionex.Chromeleon.DDK;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property
{
    /// <summary>
    /// Property Factory for CM68 PDA Ch property.
    /// </summary>
    class CM68PDAChPropertyTypeFactory : IPDAChannelPropertyTypeFactory
    {
        /// <summary>
        /// Shared factory that receives the same DDK, resources and identifiers, so delegated types
        /// match what a plain PDA channel would produce.
        /// </summary>
        private PDAChPropertyTypeFactory _defaultFactory;
        private readonly IDDK _ddk;
        private readonly IUCResourceDescriptions _methodResource;
        private string _bunchwidthUCID;

        public CM68PDAChPropertyTypeFactory(IDDK ddk, IUCResourceDescriptions resourceDescriptions, IEnumValueTableFactory factory, string minWavelengthUCID, string maxWavelengthUCID,
            string bunchwidthUCID)
        {
            _ddk = ddk;
            _methodResource = resourceDescriptions;
            _bunchwidthUCID = bunchwidthUCID;
            _defaultFactory = new PDAChPropertyTypeFactory(ddk, resourceDescriptions, minWavelengthUCID, maxWavelengthUCID, bunchwidthUCID);
        }


        public ITypeDouble CreateWavelengthType()
        {
            return _defaultFactory.CreateWavelengthType();
        }

        /// <summary>
        /// Looks up the bunch-width resource as an integer possible-values set. If the lookup fails
        /// or returns another kind of description, the full 0.5–8 nm type is used. Otherwise the
        /// smallest possible value decides the lower bound, and named values run in whole
        /// nanometres up to a fixed 8.
        /// </summary>
        public ITypeDouble CreateBunchWidthType()
        {
            var bunchWidthPossibleValues = _methodResource.GetResourceDescription(_bunchwidthUCID) as IUCKeyIdentificationPossibleValuesInt;
            if (bunchWidthPossibleValues == null)
            {
                return CreateDefaultBunchWidthProperty();
            }
            // A smallest value of 0 is taken to mean 0.5 nm is selectable. For example, possible
            // values {0,1,2} give a range of 0.5–8 with "0p5nm", while {1,2,3} give 1–8 without
            // it.
            bool istype05nmvalid = bunchWidthPossibleValues.PossibleValues.Min() == 0;
            double min = istype05nmvalid ? 0.5 : 1;
            int max = 8;
            ITypeDouble property = _ddk.CreateDouble(min, max, 1);
            if (istype05nmvalid)
            {
                property.AddNamedValue("0p5nm", 0.5);
            }
            property.AddNamedValue("1nm", 1);
            property.AddNamedValue("2nm", 2);
            property.AddNamedValue("3nm", 3);
            property.AddNamedValue("4nm", 4);
            property.AddNamedValue("5nm", 5);
            property.AddNamedValue("6nm", 6);
            property.AddNamedValue("7nm", 7);
            property.AddNamedValue("8nm", 8);

            return property;
        }

        /// <summary>
        /// Fallback used when no usable bunch-width resource exists; it always offers the 0.5 nm
        /// entry.
        /// </summary>
        private ITypeDouble CreateDefaultBunchWidthProperty()
        {
            ITypeDouble property = _ddk.CreateDouble(0.5, 8, 1);
            property.AddNamedValue("0p5nm", 0.5);
            property.AddNamedValue("1nm", 1);
            property.AddNamedValue("2nm", 2);
            property.AddNamedValue("3nm", 3);
            property.AddNamedValue("4nm", 4);
            property.AddNamedValue("5nm", 5);
            property.AddNamedValue("6nm", 6);
            property.AddNamedValue("7nm", 7);
            property.AddNamedValue("8nm", 8);
            return property;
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
    /// Property Factory creator class for CM68.Create IPDAChannelPropertyTypeFactory interface
    /// </summary>
    public class CM68PDAChPropertyTypeFactoryCreator : IPDAChannelPropertyTypeFactoryCreator
    {
        private IEnumValueTableFactory _factory;

        public CM68PDAChPropertyTypeFactoryCreator(IEnumValueTableFactory factory)
        {
            this._factory = factory;
        }

        /// <summary>
        /// Create IPDAChannelPropertyTypeFactory interface for CM68
        /// </summary>
        public IPDAChannelPropertyTypeFactory Create(IDDK ddk, Dictionary<PropertyCategory, IUCResourceDescriptions> resourseMap)
        {
            // Without a non-null Method-category description set, no factory is made and null is
            // returned, so callers must handle a null factory.
            if (!resourseMap.ContainsKey(PropertyCategory.Method))
            {
                return null;
            }
            var resourceDescriptions = resourseMap[PropertyCategory.Method];
            if (resourceDescriptions == null)
            {
                return null;
            }
            // These literals become the minimum-wavelength, maximum-wavelength and bunch-width
            // identifiers, so bunch width is read from the "Step" resource.
            return new CM68PDAChPropertyTypeFactory(ddk, resourceDescriptions, this._factory, "FromWavelength3D", "ToWavelength3D", "Step");
        }


    }

}
