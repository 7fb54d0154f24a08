/*
 * Describes a driver symbol by a PropertyCategory and a set of PropertyOption flags. Factory
 * methods build the four common combinations, and properties test single flags.
 */
using System;

namespace Calvetix.ChromeleonDriver.CMDriver
{
    public class PropertyType
    {
        public PropertyType(PropertyCategory category, PropertyOption option)
        {
            _category = category;
            _option = option;
        }

        /// <summary>
        /// Config symbols carry the IsInvalid option, so IsInvarid is true for them; method symbols
        /// carry no options at all.
        /// </summary>
        public static PropertyType GeneralConfigType()
        {
            return new PropertyType(PropertyCategory.Config, PropertyOption.IsInvalid);
        }

        public static PropertyType GeneralMethodType()
        {
            return new PropertyType(PropertyCategory.Method, PropertyOption.None);
        }

        public static PropertyType GeneralStatusType()
        {
            return new PropertyType(PropertyCategory.Status, PropertyOption.NeedsMonitoring);
        }

        public static PropertyType GeneralCommandType()
        {
            return new PropertyType(PropertyCategory.Action, PropertyOption.Executable);
        }

        private readonly PropertyCategory _category;
        public PropertyCategory Category
        {
            get
            {
                return _category;
            }
        }

        private readonly PropertyOption _option;
        /// <summary>
        /// Each test masks the option and compares the result to one flag, so it is true whenever
        /// that bit is set, whatever else is combined. For example, NeedsMonitoring alone gives
        /// NeedsMonitoring true and IsInvarid false.
        /// </summary>
        public bool IsInvarid
        {
            get
            {
                return (_option & PropertyOption.IsInvalid) == PropertyOption.IsInvalid;
            }
        }

        public bool NeedsMonitoring
        {
            get { return (_option & PropertyOption.NeedsMonitoring) == PropertyOption.NeedsMonitoring; }
        }

        /// <summary>
        /// No factory method sets this option; only the public constructor can produce it.
        /// </summary>
        public bool IsSystemCehckProperty
        {
            get { return (_option & PropertyOption.IsSystemCehckProperty) == PropertyOption.IsSystemCehckProperty; }
        }
    }
}
