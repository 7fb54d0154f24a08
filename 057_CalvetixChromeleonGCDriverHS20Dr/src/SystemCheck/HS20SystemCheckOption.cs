/*
 * Adds a system-check option structure to the device with three writable children: an operator
 * name and two on/off switches, starting empty or off. Preflight sets on each child go to the
 * system-check control with a path made of the structure ID and the child name. Actual sets simply
 * store the new value on the property. GetSystemCheckOption reads the current values into a data
 * object, counting an unset switch as off. The constructor creates the properties, so they exist
 * as soon as the object does.
 */
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.CMDriver;
using Calvetix.ChromeleonGCDriver.CMDriver.Properties;
using Calvetix.ChromeleonGCDriver.CMDriver.SystemCheck;
using Calvetix.ChromeleonGCDriver.HS20.Driver.Resources;
using Calvetix.ChromeleonGCDriver.Infrastructure;

namespace Calvetix.ChromeleonGCDriver.HS20.Driver.SystemCheck
{
    class HS20SystemCheckOption
    {
        static readonly string OptionID = "SystemCheckOption";
        static readonly string OperatorID = "Operator";
        static readonly string ConsumableID = "Consumable";
        static readonly string NeedleCheckID = "NeedleCheck";
        /// <summary>
        /// Child help resource names are the structure ID, an underscore and the child ID.
        /// </summary>
        static readonly string KeyFormat = "{0}_{1}";

        private readonly IDDK _ddk;
        private readonly ICMDevice _device;
        private readonly DriverLogger _logger;
        private readonly ISystemCheckControl _control;
        private readonly ICMSystemCheckControlData _controlData;

        private IStringProperty _operator;
        private IIntProperty _consumable;
        private IIntProperty _needleCheck;

        public HS20SystemCheckOption(IDDK ddk, ICMDevice device, ISystemCheckControl control, ICMSystemCheckControlData controlData)
        {
            _ddk = ddk;
            _device = device;
            _control = control;
            _controlData = controlData;
            // The device is expected to implement ICMDeviceLoggingService, because Logger is read
            // straight from the cast result.
            _logger = (device as ICMDeviceLoggingService).Logger;
            CreateProperty();
        }

        private void CreateProperty()
        {
            IDevice device = _device.AsIDevice();
            // The structure's own help is looked up by the option ID alone, without KeyFormat.
            IStruct deviceProperties = device.CreateStruct(OptionID, Resources.PropertyHelp.ResourceManager.GetString(OptionID));

            // The operator text type is created with length 40.
            ITypeString typeString = _ddk.CreateString(40);
            _operator = deviceProperties.CreateProperty(OperatorID, GetChildHelpText(OperatorID), typeString);
            _operator.Writeable = true;
            _operator.Update("");
            _operator.OnPreflightSetProperty += OnPreflightSetAction;
            _operator.OnSetProperty += OnSetOperatorProperty;

            _consumable = deviceProperties.CreateBooleanProperty(ConsumableID, GetChildHelpText(ConsumableID),
                CMDriver.Properties.Resources.DefaultFalseLabel,
                CMDriver.Properties.Resources.DefaultTrueLabel);
            _consumable.Writeable = true;
            _consumable.Update((int)ON_OFF.OFF);
            _consumable.OnPreflightSetProperty += OnPreflightSetAction;
            _consumable.OnSetProperty += OnSetIntProperty;

            _needleCheck = deviceProperties.CreateBooleanProperty(NeedleCheckID, GetChildHelpText(NeedleCheckID),
                CMDriver.Properties.Resources.DefaultFalseLabel,
                CMDriver.Properties.Resources.DefaultTrueLabel);
            _needleCheck.Writeable = true;
            _needleCheck.Update((int)ON_OFF.OFF);
            _needleCheck.OnPreflightSetProperty += OnPreflightSetAction;
            _needleCheck.OnSetProperty += this.OnSetIntProperty;
        }

        private string GetChildHelpText(string id)
        {
            return Resources.PropertyHelp.ResourceManager.GetString(string.Format(KeyFormat, OptionID, id));
        }

        /// <summary>
        /// Shared by both switches. It takes the property from the arguments, so one handler serves
        /// either one.
        /// </summary>
        private void OnSetIntProperty(SetPropertyEventArgs args)
        {
            SetIntPropertyEventArgs intArgs = args as SetIntPropertyEventArgs;
            IIntProperty intProperty = intArgs.Property as IIntProperty;
            intProperty.Update(intArgs.NewValue);
        }

        private void OnSetOperatorProperty(SetPropertyEventArgs args)
        {
            SetStringPropertyEventArgs stringArgs = args as SetStringPropertyEventArgs;
            // Updates _operator directly rather than args.Property; this handler is attached only
            // to the operator property, so the two are the same.
            _operator.Update(stringArgs.NewValue);
        }

        private void OnPreflightSetAction(SetPropertyEventArgs args)
        {
            // The path is the structure ID, a dot and the child property's name.
            string idPath = OptionID + "." + args.Property.Name;
            _control.PreflightSetSystemCheckOption(args, _controlData, idPath);
        }

        public HS20SystemCheckOptionData GetSystemCheckOption()
        {
            // An unset switch value counts as off, the same as an explicit OFF.
            bool consumableOn = _consumable.Value.HasValue == true ? _consumable.Value.Value == (int)ON_OFF.ON : false;
            bool needleCheckOn = _needleCheck.Value.HasValue == true ? _needleCheck.Value.Value == (int)ON_OFF.ON : false;
            HS20SystemCheckOptionData option = new HS20SystemCheckOptionData(consumableOn, needleCheckOn, _operator.Value);
            return option;
        }
    }
}
