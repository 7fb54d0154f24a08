/*
 * A variant of the system-check start command with the ID "_DoSystemCheck" that reports itself as
 * silent, which switches the base display name to the silent resource string. Besides taking its
 * argument from command XML like the base, it can take the consumables flag from key-value
 * resources under the "SystemCheck" identifier. Every change returns a new silent command that
 * keeps the controller.
 */
using Calvetix.GCDriver.HS10Definitions;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.GCUCKeyValue;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.GCDriver.HS10CtrlNET;

namespace Calvetix.GCDriver.HS10DirectControl
{
    public class SystemCheckSilentPerformCommand : SystemCheckPerformCommand, ICommandUseResourceArg
    {
        public static readonly string SYTEMCHECK_SILENT_PERFORM_ID = "_DoSystemCheck";

        /// <summary>
        /// The argument data is named after the silent ID, so XML parsing looks for that name under
        /// Values. With this constructor the controller is null.
        /// </summary>
        public SystemCheckSilentPerformCommand() : base(SYTEMCHECK_SILENT_PERFORM_ID, new SystemCheckArgData(SYTEMCHECK_SILENT_PERFORM_ID), null)
        {
        }

        public SystemCheckSilentPerformCommand(IHS10SystemCheck systemCheckCtrl) : base(SYTEMCHECK_SILENT_PERFORM_ID, new SystemCheckArgData(SYTEMCHECK_SILENT_PERFORM_ID), systemCheckCtrl)
        {

        }

        private SystemCheckSilentPerformCommand(SystemCheckArgData argumentData, IHS10SystemCheck systemCheckCtrl) : base(SYTEMCHECK_SILENT_PERFORM_ID, argumentData, systemCheckCtrl)
        {

        }


        /// <summary>
        /// Overridden so that changes made from XML keep the silent type; the base version would
        /// return a plain SystemCheckPerformCommand.
        /// </summary>
        public override ICommandWithArg CreateChangedByArg(IValueAbstruct value)
        {
            IValueStruct valStruct = value as IValueStruct;

            // A value that is not a struct keeps the current argument unchanged.
            if (valStruct == null)
            {
                return new SystemCheckSilentPerformCommand(ArgumentData, SystemCheckCtrl);
            }

            IValueBool consumableValue = valStruct.GetMember(ArgumentData.CheckConsumables.GetID()) as IValueBool;


            //バグ対策。。本来はこんなことがあってはならない。
            if (consumableValue == null)
            {

                return new SystemCheckSilentPerformCommand(ArgumentData, SystemCheckCtrl);
            }


            // Only the consumables flag is taken from the value.
            var newArg = ArgumentData.CreateChanged(consumableValue.GetValue());



            return new SystemCheckSilentPerformCommand(newArg, SystemCheckCtrl);
        }


        public string GetResourceIdentifer()
        {

            return HS10SystemCheckResourceData.ID;

        }
        /// <summary>
        /// Reads the consumables default from resources; when absent, returns a silent command with
        /// a copy of the current argument.
        /// </summary>
        public ICommandUseResourceArg CreateChangedByResources(IUCResources resources)
        {

            // The lookup key is the ID of the consumables default value, and the result must
            // convert to a bool to be used.
            IValueBool defaultBool = GetValue(resources, ArgumentData.CheckConsumables.GetDefault()) as IValueBool;

            if (defaultBool == null)
            {
                // With no usable resource value, the current flag is copied into new argument
                // data, so the caller still gets a new command.
                var arg = ArgumentData.CreateChanged(ArgumentData.CheckConsumables.GetBoolValue());
                return new SystemCheckSilentPerformCommand(arg, SystemCheckCtrl);
            }

            var newArg = ArgumentData.CreateChanged(defaultBool.GetValue());

            return new SystemCheckSilentPerformCommand(newArg, SystemCheckCtrl);
        }

        /// <summary>
        /// Null unless the resource lookup is OK; the value is then converted against the
        /// given default.
        /// </summary>
        private IValueAbstruct GetValue(IUCResources resources, IValueAbstruct defaultValue)
        {
            DefaultValueConverter defaultresource = new DefaultValueConverter();

            IUCKeyValue propData;
            IUCResourceResult result = resources.GetResourceProperty(defaultValue.GetID(), out propData);

            if (result.ResourceResult != EResourceResult.OK)
            {
                return null;
            }

            // The converter turns the resource property into a value shaped like the given
            // default.
            return defaultresource.ToValue(defaultValue, propData);

        }


        public override bool IsSilent()
        {
            return true;
        }
    }
}
