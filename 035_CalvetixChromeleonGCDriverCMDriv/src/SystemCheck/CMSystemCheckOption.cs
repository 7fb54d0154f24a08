/*
 * Holds the options of a system check as Chromeleon properties and turns their values into a
 * CMSystemCheckOptionData. The constructor takes the logger from the device, then gets five int
 * properties and one string property from an OptionPropertyFactory and subscribes set handlers to
 * them. Each set handler writes the new value back into its property. LC check and detail also
 * keep each other consistent: turning LC check off clears detail, and turning detail on sets LC
 * check. GetSystemCheckOption reads each int option as true only when it holds 1.
 */
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.Infrastructure;

namespace Calvetix.ChromeleonGCDriver.CMDriver.SystemCheck
{
    /// <summary>
    /// System Check option
    /// </summary>
    internal class CMSystemCheckOption
    {
        private readonly IDDK _ddk;
        private readonly ICMDevice _device;
        private readonly DriverLogger _logger;

        private IIntProperty _detectorWavelenth;
        private IIntProperty _consumable;
        private IIntProperty _lcCheck;
        private IIntProperty _detail;
        private IIntProperty _log;
        private IStringProperty _operator;

        public CMSystemCheckOption(IDDK ddk, ICMDevice device)
        {
            this._ddk = ddk;
            this._device = device;
            // The device must implement ICMDeviceLoggingService; otherwise the as cast yields null
            // and reading Logger throws.
            this._logger = (device as ICMDeviceLoggingService).Logger;

            CreateProperty();
        }

        private void CreateProperty()
        {
            OptionPropertyFactory fact = new OptionPropertyFactory(this._ddk, this._device);

            this._detectorWavelenth = fact.DetectorWavelenth;
            this._detectorWavelenth.OnSetProperty += OnSetIntProperty;

            this._consumable = fact.Consumable;
            this._consumable.OnSetProperty +=OnSetIntProperty;

            this._lcCheck = fact.LCCheck;
            this._lcCheck.OnSetProperty += OnSetIntProperty;
            // Handlers run in subscription order, so the new value is written into LC check before
            // the LC check rule updates detail.
            this._lcCheck.OnSetProperty += OnSetLCCheckProperty;

            this._detail = fact.Detail;
            this._detail.OnSetProperty += OnSetIntProperty;
            this._detail.OnSetProperty += OnSetDetailProperty;

            this._log = fact.Log;
            this._log.OnSetProperty += OnSetIntProperty;

            this._operator = fact.Operator;
            this._operator.OnSetProperty += OnSetOperatorProperty;
        }

        /// <summary>
        /// Shared by all five int options. It expects SetIntPropertyEventArgs and an IIntProperty
        /// target, because the as casts give null otherwise.
        /// </summary>
        private void OnSetIntProperty(SetPropertyEventArgs args)
        {
            SetIntPropertyEventArgs intArg = args as SetIntPropertyEventArgs;
            IIntProperty targetProperty = args.Property as IIntProperty;
            targetProperty.Update(intArg.NewValue);
        }
        private void OnSetLCCheckProperty(SetPropertyEventArgs args)
        {
            SetIntPropertyEventArgs intArg = args as SetIntPropertyEventArgs;
            // A value of 0 for LC check also forces detail to 0, so detail never stays on with LC
            // check off through this path.
            if (intArg.NewValue == 0)
            {
                this._detail.Update(0);
            }
        }
        private void OnSetDetailProperty(SetPropertyEventArgs args)
        {
            SetIntPropertyEventArgs intArg = args as SetIntPropertyEventArgs;
            // Setting detail to 1 forces LC check to 1, the mirror of the rule above.
            if (intArg.NewValue == 1)
            {
                this._lcCheck.Update(1);
            }
        }

        private void OnSetOperatorProperty(SetPropertyEventArgs args)
        {
            SetStringPropertyEventArgs strArg = args as SetStringPropertyEventArgs;
            this._operator.Update(strArg.NewValue);
        }


        public CMSystemCheckOptionData GetSystemCheckOption()
        {
            // A missing value counts as false, and so does any value other than 1; for example, 2
            // gives false. The operator string is passed on as it stands.
            bool isDetWave = this._detectorWavelenth.Value.HasValue ? this._detectorWavelenth.Value.Value == 1 : false;
            bool isConsumable = this._consumable.Value.HasValue ? this._consumable.Value.Value == 1 : false;
            bool isLCCheck = this._lcCheck.Value.HasValue ? this._lcCheck.Value.Value == 1 : false;
            bool isDetail = this._detail.Value.HasValue ? this._detail.Value.Value == 1 : false;
            bool isLog = this._log.Value.HasValue ? this._log.Value.Value == 1 : false;

            var data = new CMSystemCheckOptionData(isDetWave, isConsumable, isLCCheck, isDetail, isLog,
                this._operator.Value);

            return data;
        }
    }
}
