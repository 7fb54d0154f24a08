/*
 * Copies a Chromeleon property set into a generic item's "args" resource. It looks up the resource
 * provider, then the "args" resource, then the key-value stored under the item's ID. By the
 * key-value's kind it converts the new value, updates the Chromeleon property, writes the
 * key-value and stores it back. It returns false when a piece is missing or the event arguments do
 * not match the kind.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDriverDevice
{
    class GenericItemWithOneArg
    {
        private IUCGenericItemAction _genericItem;

        public GenericItemWithOneArg(IUCGenericItemAction genericItem)
        {
            _genericItem = genericItem;
        }

        public bool SetArg(SetPropertyEventArgs args)
        {
            // An item that exposes no resources cannot take an argument.
            IUCResourcesProvider resourceProvider = _genericItem as IUCResourcesProvider;
            if (resourceProvider == null)
            {
                return false;
            }

            IUCResources resource;
            resourceProvider.GetResourceInterface("args", out resource);
            if (resource == null)
            {
                return false;
            }

            IUCKeyValue keyValue;
            // The key-value is looked up by the generic item's own ID.
            resource.GetResourceProperty(_genericItem.ID, out keyValue);

            IUCKeyValueString keyValueString = keyValue as IUCKeyValueString;
            if (keyValueString != null)
            {
                IUCResourceDescriptions resourceDescription = resource as IUCResourceDescriptions;
                if (resourceDescription != null)
                {
                    // String arguments need their list of allowed values, because the Chromeleon
                    // side holds an integer index rather than text.
                    var possibleValuesString = resourceDescription.GetResourceDescription(((IUCKeyValue)(keyValueString)).ID) as Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationPossibleValuesString;

                    if (possibleValuesString == null)
                    {
                        return false;
                    }

                    // The integer is mapped back to its string through the possible-values list.
                    PossibleStringEnum possibleStringEnum = new PossibleStringEnum(possibleValuesString);

                    var setPropertyEventArgs = args as SetIntPropertyEventArgs;
                    var intProperty = args.Property as IIntProperty;
                    if (setPropertyEventArgs == null || intProperty == null)
                    {
                        return false;
                    }

                    // The Chromeleon property is updated before the value is written to the item.
                    intProperty.Update(setPropertyEventArgs.NewValue);
                    string text = possibleStringEnum.ToUCStringValue(setPropertyEventArgs.NewValue.Value);
                    keyValueString.Value = text;
                }
            }

            IUCKeyValueBool keyValueBool = keyValue as IUCKeyValueBool;
            if (keyValueBool != null)
            {
                var setPropertyEventArgs = args as SetIntPropertyEventArgs;
                var intProperty = args.Property as IIntProperty;
                if (setPropertyEventArgs == null || intProperty == null)
                {
                    return false;
                }

                intProperty.Update(setPropertyEventArgs.NewValue);
                // Any positive value means true: 0 or -1 gives false, and 1 or 5 gives true.
                bool boolValue = (0 < setPropertyEventArgs.NewValue.Value);

                keyValueBool.Value = boolValue;

            }

            IUCKeyValueInt keyValueInt = keyValue as IUCKeyValueInt;
            if (keyValueInt != null)
            {
                var setPropertyEventArgs = args as SetIntPropertyEventArgs;
                var intProperty = args.Property as IIntProperty;
                if (setPropertyEventArgs == null || intProperty == null)
                {
                    return false;
                }

                intProperty.Update(setPropertyEventArgs.NewValue);
                keyValueInt.Value = setPropertyEventArgs.NewValue.Value;
            }

            IUCKeyValueDouble keyValueDouble = keyValue as IUCKeyValueDouble;
            if (keyValueDouble != null)
            {
                // Only double arguments expect SetDoublePropertyEventArgs; the other kinds expect
                // integer sets.
                var setPropertyEventArgs = args as SetDoublePropertyEventArgs;
                var doubleProperty = args.Property as IDoubleProperty;
                if (setPropertyEventArgs == null || doubleProperty == null)
                {
                    return false;
                }

                doubleProperty.Update(setPropertyEventArgs.NewValue);

                keyValueDouble.Value = setPropertyEventArgs.NewValue.Value;
            }

            // Also reached when the key-value matched none of the four kinds, or was a string
            // without resource descriptions. In those cases it is written back without being
            // changed by this method.
            resource.SetResourceProperty(keyValue);

            return true;
        }
    }

}
