/*
 * Lists command names sent as the Command text of control requests and matched against replies.
 * The system check item compares DoSystemCheck, CancelSystemCheck, GetCBMName and KeepAlive by
 * their ToString text, so renaming a member changes the text sent and matched.
 */
#region Using Directives

using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.SystemController.Action;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.UniversalControl.Types;
using System.Xml.Serialization;
using Calvetix.UniversalControl.GenericInterfaces;

#endregion

namespace Calvetix.LCDriver.LC2030.SystemController
{
    internal enum EnumActionCommand
    {
        None,
        ClearError,
        ActOn,
        ActOff,
        LCStop,
        OvenOn,
        OvenOff,
        PumpOn,
        PumpOff,
        Connect,
        Disconnect,

        DoAutoPurge,
        CancelAutoPurge,

        DoSystemCheck,
        CancelSystemCheck,
        GetCBMName,
        KeepAlive,

        ADZero,
        ADFree,

        InstrumentOn,
        InstrumentOff,
    }
}
