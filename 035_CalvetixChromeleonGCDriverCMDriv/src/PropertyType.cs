/*
 * Describes a driver property by a category and a set of option flags, and copies key-value data
 * into Chromeleon properties. PropertyType stores both values unchanged. Its factory methods give
 * preset pairs for config, method, status and command properties, and its boolean members each
 * test one option bit. DefaultPropertyUpdator matches the target property's type against the
 * key-value's type, updates the property when they fit, and returns whether it did.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public class PropertyType
    {
        private readonly PropertyCategory _category;
        private readonly PropertyOption _option;

        public PropertyType(PropertyCategory category, PropertyOption option)
        {
            _category = category;
            _option = option;
        }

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

        public PropertyCategory Category
        {
            get { return _category; }
        }

        /// <summary>
        /// The options are masked and compared with the flag, so this is true when the IsInvalid
        /// bit is present whatever else is set. For example, GeneralConfigType gives true.
        /// </summary>
        public bool IsInvarid
        {
            get { return (this._option & PropertyOption.IsInvalid) == PropertyOption.IsInvalid; }
        }

        public bool NeedsMonitoring
        {
            get { return (this._option & PropertyOption.NeedsMonitoring) == PropertyOption.NeedsMonitoring; }
        }

        public bool IsSystemCehckProperty
        {
            get { return (this._option & PropertyOption.IsSystemCehckProperty) == PropertyOption.IsSystemCehckProperty; }
        }
    }

    public class DefaultPropertyUpdator : IPropertyUpdator
    {
        /// <summary>
        /// Tries the target as an int property, then a double, then a string property, and the
        /// first match decides. A matching property with the wrong key-value kind returns false
        /// without touching the property. Any other property type also returns false.
        /// </summary>
        public bool UpdateProperty(Dionex.Chromeleon.Symbols.IProperty targetDDKproperty, IUCKeyValue keyValue)
        {
            Dionex.Chromeleon.Symbols.IIntProperty intProperty = targetDDKproperty as Dionex.Chromeleon.Symbols.IIntProperty;
            if (intProperty != null)
            {
                IUCKeyValueInt uckv = keyValue as IUCKeyValueInt;
                if (uckv != null)
                {
                    intProperty.Update(uckv.Value);
                    return true;
                }
                // An int property also accepts a boolean key-value, stored as 1 for true and 0 for
                // false.
                IUCKeyValueBool ucBoolv = keyValue as IUCKeyValueBool;
                if (ucBoolv != null)
                {
                    intProperty.Update(ucBoolv.Value ? 1 : 0);
                    return true;
                }
                return false;
            }

            Dionex.Chromeleon.Symbols.IDoubleProperty doubleProperty = targetDDKproperty as Dionex.Chromeleon.Symbols.IDoubleProperty;
            if (doubleProperty != null)
            {
                // A double property accepts only a double key-value; an int key-value gives false
                // here.
                IUCKeyValueDouble uckv = keyValue as IUCKeyValueDouble;
                if (uckv == null)
                {
                    return false;
                }
                doubleProperty.Update(uckv.Value);
                return true;
            }

            Dionex.Chromeleon.Symbols.IStringProperty strProperty = targetDDKproperty as Dionex.Chromeleon.Symbols.IStringProperty;
            if (strProperty != null)
            {
                IUCKeyValueString uckv = keyValue as IUCKeyValueString;
                if (uckv == null)
                {
                    return false;
                }
                strProperty.Update(uckv.Value);
                return true;
            }
            return false;
        }
    }
}
