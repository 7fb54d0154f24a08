/*
 * Publishes instrument status as two linked DDK properties, a readable status text and a numeric
 * StatusType code. Both are written together from either a polled or a pushed StatusDescriptions
 * value. Small updater classes copy values from resource key-values into DDK properties. Each
 * updater converts only its expected value type and ignores any other.
 */
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonDriver.CMDriver;
using Calvetix.UniversalControl.ResourceInterfaces;
using System;
using Calvetix.ChromeleonDriver.Infrastructure;
using System.Linq;
using Calvetix.ChromeleonDriver.PDA.Driver.Resources;

namespace Calvetix.ChromeleonDriver.PDA.Driver.DDKProperties
{
    /// <summary>
    /// Create must be used to build instances, because only it creates and registers the two DDK
    /// properties that this class then keeps in step.
    /// </summary>
    internal class StatusProperty : CMProperty, ICMMonitoringPropery, ICMMProperyUpdateWithValue<StatusDescriptions>
    {
        private static readonly string DDKName = "Status";
        private static readonly string StatusTypeDDKName = "StatusType";

        private readonly IPDACMControl _control;
        private readonly DriverLogger _logger;
        private readonly IIntProperty _statusTypeProperty;

        public static StatusProperty Create(
            IDDK ddk,
            ICMDevice owner,
            IUCResourcesProvider rcResourceProvider,
            IPDACMControl control,
            DriverLogger logger)
        {
            // Sizes the string type to the longest status text, so any StatusDescriptions value
            // fits. For example, if the longest ToStringExt result is 12 characters, the type is
            // created with length 12.
            int maxLength = Enum.GetValues(typeof(StatusDescriptions)).Cast<StatusDescriptions>().Max(status => status.ToStringExt().Length);
            ITypeString typeString = ddk.CreateString(maxLength);

            IStringProperty property = owner.AsIDevice().CreateProperty(
                DDKName,
                PropertyHelper.GetHelpText(PropertyHelp.ResourceManager, DDKName),
                typeString);

            // Until the first Update, clients see the NotConnected text.
            property.Update(StatusDescriptions.NotConnected.ToStringExt());

            // The bounds are fixed here, while the named values come from the enum. Any
            // StatusDescriptions member whose integer value lies outside -2..13 would fall outside
            // this type's range.
            ITypeInt typeInt = ddk.CreateInt(-2, 13);
            foreach (StatusDescriptions value in Enum.GetValues(typeof(StatusDescriptions)).Cast<StatusDescriptions>())
            {
                // Each enum member's name is attached to its integer value, so the StatusType
                // number appears with a readable name.
                typeInt.AddNamedValue(value.ToString(), (int)value);
            }

            IIntProperty statusTypeProperty = owner.AsIDevice().CreateProperty(
                StatusTypeDDKName,
                PropertyHelper.GetHelpText(PropertyHelp.ResourceManager, DDKName), 
                typeInt);
            // The code starts at 0, set apart from the string property; both are brought into line
            // by the first Update call.
            statusTypeProperty.Update(0);

            // The string property becomes the base _property, and the StatusType property is held
            // separately so that both Update overloads can write it.
            return new StatusProperty(DDKName, property, "", control, logger, statusTypeProperty);
        }

        StatusProperty(
            string DDKKey,
            IProperty property,
            string rcKey,
            IPDACMControl control,
            DriverLogger logger,
            IIntProperty statusTypeProperty) : base(Calvetix.ChromeleonDriver.CMDriver.PropertyType.GeneralStatusType(), DDKKey, property, rcKey)
        {
            _control = control;
            _logger = logger;
            _statusTypeProperty = statusTypeProperty;
        }

        /// <summary>
        /// Polls the current status from the control, then writes the text and the numeric code
        /// from that same value so they cannot disagree.
        /// </summary>
        public void Update()
        {
            // Create always passes an IStringProperty, so for instances built there this cast is
            // not null.
            IStringProperty property = _property as IStringProperty;
            StatusDescriptions status = _control.GetStatus();
            property.Update(status.ToStringExt());

            _statusTypeProperty.Update((int)status);
        }

        /// <summary>
        /// Push variant: it takes an already known status instead of querying _control, and writes
        /// the same two properties in the same order.
        /// </summary>
        public void Update(StatusDescriptions newValue)
        {
            IStringProperty property = this._property as IStringProperty;
            property.Update(newValue.ToStringExt());

            this._statusTypeProperty.Update((int)newValue);
        }
    }

    //underlying value type is bool and
    //contained value in resource is stored as Bool Type  
    internal class BoolValueUpdater : IValueUpdater
    {
        /// <summary>
        /// Maps a bool key-value onto an int property: true becomes 1 and false becomes 0.
        /// </summary>
        private readonly IIntProperty _property;

        public BoolValueUpdater(IIntProperty property)
        {
            if (property == null)
            {
                throw new System.ArgumentNullException();
            }

            _property = property;
        }

        /// <summary>
        /// A key-value of any other type, or null, is ignored and the property keeps its previous
        /// value.
        /// </summary>
        public void Update(Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue keyValue)
        {
            Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueBool boolValue = keyValue as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueBool;

            if (boolValue == null)
            {
                return;
            }

            _property.Update(boolValue.Value ? 1 : 0);
        }

    }

    //underlying value type is int and
    //contained value in resource is stored as Int Type  
    internal class IntValueUpdater : IValueUpdater
    {
        /// <summary>
        /// Copies an int key-value directly into the int property.
        /// </summary>
        private readonly IIntProperty _property;

        public IntValueUpdater(IIntProperty property)
        {
            if (property == null)
            {
                throw new System.ArgumentNullException();
            }
            _property = property;
        }

        public void Update(Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue keyValue)
        {
            // A null key-value, or one that is not an int, leaves the property unchanged.
            Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueInt intValue = keyValue as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueInt;

            if (intValue == null)
            {
                return;
            }

            _property.Update(intValue.Value);
        }

    }

    /// <summary>
    /// Accepts a key-value that may arrive as either int or bool, and writes both into the same int
    /// property.
    /// </summary>
    internal class IntOrBoolValueUpdater : IValueUpdater
    {
        private readonly IIntProperty _property;

        public IntOrBoolValueUpdater(IIntProperty property)
        {
            if (property == null)
            {
                throw new System.ArgumentNullException();
            }
            _property = property;
        }

        public void Update(Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue keyValue)
        {
            // Int is tried first. A bool is then mapped to 1 or 0, and any other type is ignored.
            Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueInt intValue = keyValue as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueInt;

            if (intValue != null)
            {
                _property.Update(intValue.Value);
                return;
            }

            Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueBool boolValue = keyValue as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueBool;

            if (boolValue == null)
            {
                return;
            }

            _property.Update(boolValue.Value ? 1 : 0);
        }

    }

    internal class DoubleValueUpdater : IValueUpdater
    {
        /// <summary>
        /// Copies a double key-value into a double property; other types are ignored.
        /// </summary>
        private readonly IDoubleProperty _property;

        public DoubleValueUpdater(IDoubleProperty property)
        {
            if (property == null)
            {
                throw new System.ArgumentNullException();
            }

            _property = property;
        }

        public void Update(Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue keyValue)
        {
            Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble doubleValue = keyValue as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble;

            if (doubleValue == null)
            {
                return;
            }

            _property.Update(doubleValue.Value);
        }

    }

    internal class StringValueUpdater : IValueUpdater
    {
        /// <summary>
        /// Copies a string key-value into a string property; other types are ignored.
        /// </summary>
        private readonly IStringProperty _property;

        public StringValueUpdater(IStringProperty property)
        {
            if (property == null)
            {
                throw new System.ArgumentNullException();
            }
            _property = property;
        }

        public void Update(Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue keyValue)
        {
            Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueString stringValue = keyValue as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueString;

            if (stringValue == null)
            {
                return;
            }

            _property.Update(stringValue.Value);
        }
    }
}
