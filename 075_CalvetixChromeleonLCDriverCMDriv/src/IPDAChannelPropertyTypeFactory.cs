/*
 * Declares factories that build the value types of PDA channel wavelength and bunch width
 * properties and set their defaults.
 */
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.UniversalControl.ResourceInterfaces;
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// creates PDA channel type
    /// </summary>
    public interface IPDAChannelPropertyTypeFactory
    {
        ITypeDouble CreateWavelengthType();

        ITypeDouble CreateBunchWidthType();

        /// <summary>
        /// These three update default values of a given double property: the from-wavelength,
        /// to-wavelength and step.
        /// </summary>
        void UpdateDefaultValueFromWavelength(IDoubleProperty property);

        void UpdateDefaultValueToWavelength(IDoubleProperty property);

        void UpdateDefaultValueStep(IDoubleProperty property);
    }

    public interface IPDAChannelPropertyTypeFactoryCreator
    {
        IPDAChannelPropertyTypeFactory Create(IDDK ddk, Dictionary<PropertyCategory, IUCResourceDescriptions> resourseMap);
    }
}
