using System.Collections.Generic;

using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.PropertyConverter;

namespace Calvetix.ChromeleonGCDriver.GC2030.Converter
{
    /// <summary>
    /// Supplies the converters a module needs beyond the map file: its programs, whose property
    /// values and key values do not pair one to one.
    /// </summary>
    public interface IGCCustomConverterFactory
    {
        /// <summary>
        /// Converters from the given property IDs to the module's key values.
        /// </summary>
        List<IPropertyConverter> Create(UCIFUniqueID uid, List<PropertyValueId> symbolStepIDs);

        /// <summary>
        /// Converters from the given key IDs of the module back to property values.
        /// </summary>
        List<IUCConverter> Create(UCIFUniqueID uid, List<UCValueId> targetUCIDCollection);

        /// <summary>
        /// Finds the property a program key of the module stands for.
        /// </summary>
        IUCIDConverter CreateIDConverter(List<UCValueId> targetUCIDCollection);
    }
}
