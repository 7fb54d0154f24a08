/*
 * Starts a system check on the device, with one argument saying whether to check consumables.
 * Changing the argument, whether from a bool, parsed command XML or a value, returns a new command
 * that keeps the ID and controller instead of altering this one. Execute maps the bool onto the
 * three count checks of the settings passed to StartSystemCheck. It reports success, a
 * not-configured result when no controller was given, or an error result when the call throws. A
 * derived class reuses the protected constructor and overrides CreateChangedByArg and IsSilent.
 */
using Calvetix.GCDriver.HS10Definitions;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using System.Text;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCDriver.HS10CtrlNET;

namespace Calvetix.GCDriver.HS10DirectControl
{
    public class SystemCheckPerformCommand : ICommandWithArgData
    {

        public static readonly string SYTEMCHECK_PERFORM_ID = "SystemCheck_Perform";
        public static readonly string CATEGORY = "Standard";

        private ICommandXMLFormatArg _format = new HS10CommandXMLFormat(CATEGORY);

        private string _id = string.Empty;


        /// <summary>
        /// Defaults to argument data named after SYTEMCHECK_PERFORM_ID. The protected constructor
        /// replaces it, which lets a derived command name its argument after its own ID.
        /// </summary>
        private SystemCheckArgData _argumentData = new SystemCheckArgData(SYTEMCHECK_PERFORM_ID);

        protected SystemCheckArgData ArgumentData
        {
            get
            {
                return _argumentData;
            }
        }

        private IHS10SystemCheck _systemCheckCtrl;

        protected IHS10SystemCheck SystemCheckCtrl
        {
            get
            {
                return _systemCheckCtrl;
            }
        }


        /// <summary>
        /// Leaves the controller null, so this instance can build and parse XML, but Execute
        /// returns the not-configured result.
        /// </summary>
        public SystemCheckPerformCommand()
        {
            _id = SYTEMCHECK_PERFORM_ID;
        }


        public SystemCheckPerformCommand(IHS10SystemCheck systemCheckCtrl)
        {
            _systemCheckCtrl = systemCheckCtrl;
            _id = SYTEMCHECK_PERFORM_ID;
        }

        protected SystemCheckPerformCommand(string id, SystemCheckArgData argumentData, IHS10SystemCheck systemCheckCtrl)
        {
            _id = id;
            _argumentData = argumentData;
            _systemCheckCtrl = systemCheckCtrl;
        }



        /// <summary>
        /// Uses SYTEMCHECK_PERFORM_ID and returns the base type, whatever the current instance's ID
        /// or type is.
        /// </summary>
        public SystemCheckPerformCommand CreateChanged(bool checkConsumables)
        {
            var newArg = _argumentData.CreateChanged(checkConsumables);

            return new SystemCheckPerformCommand(SYTEMCHECK_PERFORM_ID, newArg, _systemCheckCtrl);
        }

        public bool GetDefaultCheckConsumables()
        {
            return true;
        }

        public bool GetDefaultCheckNeedle()
        {
            return true;
        }



        public string GetID()
        {
            return _id;
        }

        public string GetDeviceID()
        {
            return HS10CommandProvider.DEVICE_ID;
        }


        /// <summary>
        /// IsSilent is virtual, so a derived silent command gets the silent display text without
        /// overriding this method.
        /// </summary>
        public string GetDisplayName()
        {
            if (!IsSilent())
            {
                return DirectControlResource.SystemCheckPerform;
            }
            else
            {
                return DirectControlResource.SystemCheckPerform_Silent;
            }
        }

        public string GetDisplayNameInvariant()
        {
            InvariantCultureStringGetter getter = new InvariantCultureStringGetter(DirectControlResource.ResourceManager);

            if (!IsSilent())
            {
                return getter.Get(() => DirectControlResource.SystemCheckPerform);
            }
            else
            {
                return getter.Get(() => DirectControlResource.SystemCheckPerform_Silent);
            }
        }

        /// <summary>
        /// The argument's value must also be an IValueXelementCreator; if it is not, the result is
        /// an empty string rather than XML.
        /// </summary>
        public string CreateXML()
        {
            IValueXelementCreator arg = _argumentData.GetValue() as IValueXelementCreator;

            if (arg == null)
            {
                return string.Empty;
            }
            return _format.CreateXML(arg);
        }


        public bool TryCreateChanged(string commandXML, out ICommand createdCommand)
        {
            // The current argument value serves as a template: its ID names the element read from
            // under Values, and it parses that element.
            IValueXelementCreator creator = _argumentData.GetValue() as IValueXelementCreator;

            if (creator == null)
            {
                createdCommand = null;
                return false;
            }

            var arg = _format.GetValue(creator, commandXML);

            if (arg == null)
            {
                createdCommand = null;
                return false;
            }

            // Dispatches through the virtual method so that a derived class returns its own type.
            createdCommand = CreateChangedByArg(arg);

            return true;

        }


        public virtual ICommandWithArg CreateChangedByArg(IValueAbstruct value)
        {
            // A value that is not a struct, or whose consumables member is missing or not a bool,
            // falls back to a command with the unchanged argument, so the caller always gets a
            // command.
            IValueStruct valStruct = value as IValueStruct;

            //バグ対策。。本来はこんなことがあってはならない。
            if (valStruct == null)
            {
                return new SystemCheckPerformCommand(SYTEMCHECK_PERFORM_ID, _argumentData, _systemCheckCtrl);
            }

            IValueBool consumableValue = valStruct.GetMember(_argumentData.CheckConsumables.GetID()) as IValueBool;

            //バグ対策。。本来はこんなことがあってはならない。
            if (consumableValue == null)
            {
                return new SystemCheckPerformCommand(SYTEMCHECK_PERFORM_ID, _argumentData, _systemCheckCtrl);
            }

            // Only the consumables flag is read from the struct; the incoming value's other
            // members are not used here.
            var newArg = _argumentData.CreateChanged(consumableValue.GetValue());
            return new SystemCheckPerformCommand(SYTEMCHECK_PERFORM_ID, newArg, _systemCheckCtrl);

        }

        public IValueAbstruct GetDefaultArg()
        {
            return _argumentData.GetDefault();
        }


        public ICommandResult Execute()
        {
            var errorResultCreator = new ErrorResultFactory();

            // Built before the null check, so every result, including the not-configured one,
            // carries the start message in both cultures.
            CommandInfo commandInfo = CommandInfo.CreateAsState(DirectControlResource.StartSystemCheckMessage,
                DirectControlResource.ResourceManager.GetString("StartSystemCheckMessage", System.Globalization.CultureInfo.InvariantCulture)
                );

            if (_systemCheckCtrl == null)
            {
                return errorResultCreator.CreateNotConfiguredResult(GetID(), commandInfo);
            }

            try
            {
                // Example: false sets DoV1CountCheck, DoNeedleCountCheck and DoLoopUnitCountCheck
                // all to false, and true sets all three to true.
                bool checkConsumables = _argumentData.CheckConsumables.GetBoolValue();
                HS10SystemCheckSettings setting = new HS10SystemCheckSettings()
                {
                    DoV1CountCheck = checkConsumables,
                    DoNeedleCountCheck = checkConsumables,
                    DoLoopUnitCountCheck = checkConsumables,
                };

                _systemCheckCtrl.StartSystemCheck(setting);
            }
            catch
            {
                // Any exception, including one from reading the argument or building the settings,
                // becomes the error-occurred result. The exception itself is not kept.
                return errorResultCreator.CreateErrorOccured(GetID(), commandInfo);
            }

            return new DefaultCommandResult(GetID(), commandInfo, true);

        }

        public void GetMessage(out string message, out string messageInvariant)
        {
            CommandInfo commandInfo = CommandInfo.CreateAsState(DirectControlResource.StartSystemCheckMessage,
                DirectControlResource.ResourceManager.GetString("StartSystemCheckMessage", System.Globalization.CultureInfo.InvariantCulture)
                );

            // Uses the same start message that Execute attaches to its results, formatted for the
            // log.
            message = commandInfo.CreateLogMessage();
            messageInvariant = commandInfo.CreateInvaliantLogMessage();
        }

        public void GetRejectMessage(string reason, string reasonInvariant, out string message, out string messageInvariant)
        {
            CommandInfo commandInfo = CommandInfo.CreateAsState(DirectControlResource.StartSystemCheckMessage,
                DirectControlResource.ResourceManager.GetString("StartSystemCheckMessage", System.Globalization.CultureInfo.InvariantCulture)
                );

            message = commandInfo.CreateRejectMessage(reason);
            messageInvariant = commandInfo.CreateInvaliantRejectMessage(reasonInvariant);
        }


        public virtual bool IsSilent()
        {
            return false;
        }


        /// <summary>
        /// Returns a new argument object with the same ID, filled from the current value, instead
        /// of handing out _argumentData itself.
        /// </summary>
        public IIDData CreateCurrentData()
        {
            var retArg = new SystemCheckArgData(_argumentData.GetID());

            retArg.Update(_argumentData.GetValue());

            return retArg;
        }
    }
}
