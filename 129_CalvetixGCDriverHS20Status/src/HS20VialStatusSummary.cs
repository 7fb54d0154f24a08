/*
 * Reduces one vial's HS20 batch state to a single display status and a few flags. The constructor
 * takes the action phase, injection phase and oven-equilibration reason and maps them once through
 * CreateStatusSummary into EStatus. It also fixes the injecting and in-equilibration flags, and no
 * field is written anywhere else. GetTitle returns the display name. GetSummary looks up the
 * status text in StatusResource by the EStatus name and, during equilibration, formats the
 * equilibration time in minutes into that text.
 */
using Calvetix.GCDriver.HS20Definitions;
using Calvetix.GCGenericData;

namespace Calvetix.GCDriver.HS20Status
{
    /// <summary>
    /// HS20VialStatusSummary
    /// </summary>
    public class HS20VialStatusSummary
    {
        #region Types

        /// <summary>
        /// EStatus
        /// </summary>
        public enum EStatus
        {
            /// <summary>
            /// Idle is also the fallback for unlisted action phases and for unknown injection
            /// sub-phases, so it does not always mean the vial is really idle.
            /// </summary>
            Idle = 0,

            CarryIn = 1,
            CarryOut = 2,
            Wait = 3,
            Cool = 4,
            Return = 5,
            Equilib = 6,
            /// <summary>
            /// The four Equilib values come from the action phase Equilib, split by the reason
            /// flags checked in a fixed priority order.
            /// </summary>
            Equilib_GCNotReady = 7,
            Equilib_TrapNotReady = 8,
            Equilib_Carry = 9,

            /// <summary>
            /// Values 10–15 are produced only while the action phase is Inject, one for each
            /// injection sub-phase.
            /// </summary>
            Pressurize = 10,
            PressEquilib = 11,
            Loading = 12,
            LoadEquilib = 13,
            DryPurge = 14,
            Injecting = 15,

            /// <summary>
            /// MovingVial is reported when the action phase is Inject but the injection sub-phase
            /// is Idle.
            /// </summary>
            MovingVial = 16,
        }

        #endregion

        #region Private Members

        private string _summaryID = string.Empty;
        private string _displayName = string.Empty;

        private EStatus _statusSummary;
        private bool _isInjecting;

        /// <summary>
        /// This value is read only by GetSummary, and only when _isInEquilib is set.
        /// </summary>
        private double _equilibTimeInMin;
        private bool _isInEquilib;
        private bool _isEnabled;

        #endregion

        #region ctor

        /// <summary>
        /// ctor
        /// </summary>
        public HS20VialStatusSummary(
            string summaryID, string displayName, bool isEnabled, BatchActionPhase actionPhase, BatchInjectionPhase injPhase, OvenEquilExtendedReasons reason, double equilibTimeInMin)
        {
            _summaryID = summaryID;
            _isEnabled = isEnabled;
            _displayName = displayName;

            // The status is computed once here. A vial whose phase changes needs a new instance to
            // show the new status.
            _statusSummary = CreateStatusSummary(actionPhase, injPhase, reason);

            // The injecting flag follows only the injection phase, not the action phase, so it can
            // be true while the summary status is something else. PressEquilib, Pressurize and
            // Idle do not count as injecting.
            switch (injPhase)
            {
                case BatchInjectionPhase.Loading:
                case BatchInjectionPhase.LoadEquilib:
                case BatchInjectionPhase.DryPurge:
                case BatchInjectionPhase.Injecting:
                    _isInjecting = true;
                    break;
                default:
                    _isInjecting = false;
                    break;
            }

            _equilibTimeInMin = equilibTimeInMin;
            // The test uses the action phase only, so this flag is true for every Equilib variant,
            // including GCNotReady, TrapNotReady and Carry.
            _isInEquilib = (actionPhase == BatchActionPhase.Equilib);
        }
        #endregion

        #region Properties

        /// <summary>
        /// 初期化子：GetIDで取れる値に一致させてください
        /// </summary>
        public string GetSummaryID()
        {
            return _summaryID;
        }

        /// <summary>
        /// VialSummaryを使用可能な状態であるかを返します.
        /// enabled(true)か, analysis list選択外(false)を表すみたいです.
        /// </summary>
        public bool IsEnabled()
        {
            return _isEnabled;
        }

        private EStatus CreateStatusSummary(BatchActionPhase actionPhase, BatchInjectionPhase injPhase, OvenEquilExtendedReasons reason)
        {
            switch (actionPhase)
            {
                case BatchActionPhase.CarryIn:
                    return EStatus.CarryIn;
                case BatchActionPhase.CarryOut:
                    return EStatus.CarryOut;
                case BatchActionPhase.Cool:
                    return EStatus.Cool;
                case BatchActionPhase.Idle:
                    return EStatus.Idle;
                case BatchActionPhase.Return:
                    return EStatus.Return;
                case BatchActionPhase.Wait:
                    return EStatus.Wait;
                case BatchActionPhase.Equilib:
                    // NotExtended is matched by exact equality. Any other reason value goes
                    // through the bit tests below.
                    if (reason == OvenEquilExtendedReasons.NotExtended)
                    {
                        return EStatus.Equilib;
                    }

                    // GCがレディにならずEquilibrate待ち -> Equilib_GCNotReady
                    if ((ushort)(reason & OvenEquilExtendedReasons.GCNotReady) == (ushort)OvenEquilExtendedReasons.GCNotReady)
                    {
                        // Because this test runs first, a reason carrying both the GCNotReady and
                        // TrapNotReady bits reports Equilib_GCNotReady.
                        return EStatus.Equilib_GCNotReady;
                    }

                    // Inject待ち  -> Equilib_Carry
                    if ((ushort)(reason & OvenEquilExtendedReasons.CarryInVial) == (ushort)OvenEquilExtendedReasons.CarryInVial ||
                        (ushort)(reason & OvenEquilExtendedReasons.CarryOutVial) == (ushort)OvenEquilExtendedReasons.CarryOutVial)
                    {
                        // Either the carry-in bit or the carry-out bit is enough to
                        // report a carrier wait.
                        return EStatus.Equilib_Carry;
                    }

                    // Trap冷却待ち -> Equilib_TrapNotReady
                    if ((ushort)(reason & OvenEquilExtendedReasons.TrapNotReady) == (ushort)OvenEquilExtendedReasons.TrapNotReady)
                    {
                        // Trap is tested last, so it is reported only when neither the GC bit nor
                        // either carry bit is set.
                        return EStatus.Equilib_TrapNotReady;
                    }

                    // A reason that is not NotExtended but has none of the tested bits set falls
                    // back to plain Equilib.
                    return EStatus.Equilib;
                case BatchActionPhase.Inject:
                    // The injection sub-phase refines the status only while the action phase is
                    // Inject; an unknown sub-phase shows as Idle.
                    switch (injPhase)
                    {
                        case BatchInjectionPhase.DryPurge:
                            return EStatus.DryPurge;
                        case BatchInjectionPhase.Injecting:
                            return EStatus.Injecting;
                        case BatchInjectionPhase.LoadEquilib:
                            return EStatus.LoadEquilib;
                        case BatchInjectionPhase.Loading:
                            return EStatus.Loading;
                        case BatchInjectionPhase.PressEquilib:
                            return EStatus.PressEquilib;
                        case BatchInjectionPhase.Pressurize:
                            return EStatus.Pressurize;
                        case BatchInjectionPhase.Idle:
                            return EStatus.MovingVial;
                        default:
                            return EStatus.Idle;
                    }
                default:
                    // Any action phase not listed above, including values outside the enum, shows
                    // as Idle.
                    return EStatus.Idle;
            }
        }

        /// <summary>
        /// HS20VialStatusPresenterで使用する「ステータスのタイトル」を返します.
        /// </summary>
        /// <returns></returns>
        public string GetTitle()
        {
            return _displayName;
        }

        /// <summary>
        /// HS20VialStatusPresenterで使用する「ステータスの説明」を返します.
        /// </summary>
        /// <returns></returns>
        public string GetSummary()
        {
            DefaultEnumResourceProvider resourceProvider = new DefaultEnumResourceProvider(StatusResource.ResourceManager);
            // The resource key is the enum member's name in the "EStatus" group; for example,
            // Equilib_Carry is looked up as "Equilib_Carry". A new EStatus member needs an entry
            // under that name for its text to be found.
            string summary = resourceProvider.Get("EStatus", _statusSummary.ToString());
            if (!_isInEquilib)
            {
                return summary;
            }
            else
            {
                // During equilibration the text is used as a format string with the time as
                // argument {0}. For example, 12.5 replaces {0} with "12.5". Text without a
                // placeholder comes back unchanged, without the time.
                return string.Format(summary, _equilibTimeInMin);
            }
        }

        /// <summary>
        /// Injecting状態であるか
        /// </summary>
        /// <returns></returns>
        public bool IsInjecting()
        {
            // This follows the injection phase only. For example, action phase Equilib with
            // injection phase Loading gives status Equilib, yet IsInjecting returns true.
            return _isInjecting;
        }

        #endregion
    }
}
