/*
 * Declares fixed-value enums: two pick the response when a vial can't be carried out or found, and
 * one gives numeric help IDs.
 */
using Calvetix.GCDriver.HS10Definitions.EnumDefinitions;

namespace Calvetix.GCDriver.HS10Definitions
{
    public enum VialCarryOutFailedActions : uint
    {
        Continue=0,
        Abort=1
    }

    public enum VialNotFoundActions : uint
    {
        /// <summary>
        /// Abort is 0 here but 1 in VialCarryOutFailedActions, so raw values aren't interchangeable
        /// between the two.
        /// </summary>
        Abort=0,
        Skip=1
    }
}

namespace Calvetix.GCDriver.HS10Definitions.EnumDefinitions
{
    public enum HS10HelpID
    {
        /// <summary>
        /// Only negative value, so it can't collide with an ID.
        /// </summary>
        None = -1,
        Introduction = 196609,
        AutoConfig = 262148,
        Config_Main = 262244,
        Config_ActionSettings = 262250,
        Config_SystemCheck = 262245,
        Config_SoftConfig = 262251,
        Method_Main = 1441818,
        Method_ActionSettings = 1441819,
        UnifiedStatus_Main = 327695,
        UnifiedStatus_Menus = 327725,
        UnifiedStatus_SystemCheck = 1245187
    }
}
