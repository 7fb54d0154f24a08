/*
 * Derives a vial status from the HS20's action phase, injection phase and oven equilibration
 * reason, and translates it for the host. GetVialStatus compares the phase strings against enum
 * names in a fixed order. It consults the oven reason only in the Equilib phase and the injection
 * phase only in the Inject phase, falling back to Idle. ConvertVialStatus reduces the result to
 * injecting or not, GetVialStatusString gives its display text, GetStringMaxLength sizes that
 * text, and GetPossibleValues lists the DDK vial states.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.HS20.Driver.DDKProperty
{
    public class VialStatusCalculator
    {
        /// <summary>
        /// Display text indexed by the integer value of RCVialStatus, so its order must match that
        /// enum's numbering; a new vial status needs its text at the same position.
        /// </summary>
        private static readonly List<string> _vialStatusStringList = new List<string>(){
            "Idle",
            "Carry in",
            "Carry out",
            "Waiting to carry out",
            "Vial cooling",
            "Vial returning",
            "Equilibrating",
            "Ext. Thermostatting (for GC ready)",
            "Ext. Thermostatting (for Trap Cooling)",
            "Ext. Thermostatting (for Vial)",
            "Pressurizing",
            "Pressure equilib.",
            "Loading",
            "Load equilib.",
            "Dry purging",
            "Injecting",
            "Vial transferring",
        };

        public const int VialNum = 12;

        public static RCVialStatus GetVialStatus(string actionPhase, string injectionPhase, string ovenReason)
        {
            // Inputs are compared with enum member names exactly and case-sensitively, so a string
            // such as "carryin" matches nothing and ends as Idle.
            if (actionPhase == ActionPhaseStatus.CarryIn.ToString()) // Carry in
            {
                return RCVialStatus.CarryIn;
            }
            else if (actionPhase == ActionPhaseStatus.CarryOut.ToString()) // carry out
            {
                return RCVialStatus.CarryOut;
            }
            else if (actionPhase == ActionPhaseStatus.Cool.ToString()) //Cool
            {
                return RCVialStatus.VialCooling;
            }
            else if (actionPhase == ActionPhaseStatus.Idle.ToString()) //Idle
            {
                return RCVialStatus.Idle;
            }
            else if (actionPhase == ActionPhaseStatus.Return.ToString()) //Return
            {
                return RCVialStatus.VialReturning;
            }
            else if (actionPhase == ActionPhaseStatus.Wait.ToString()) //Wait
            {
                return RCVialStatus.WaitToCarryOut;
            }
            else if (actionPhase == ActionPhaseStatus.Equilib.ToString()) //Equilib
            {
                // Both carry directions share Equilib_Carry; an unknown or null reason falls back
                // to plain Equilib.
                if (ovenReason == OvenEquilReason.NotExtended.ToString()) //NotExtended
                {
                    return RCVialStatus.Equilib;
                }
                else if (ovenReason == OvenEquilReason.GCNotReady.ToString()) //GC not ready
                {
                    return RCVialStatus.Equilib_GCReady;
                }
                else if (ovenReason == OvenEquilReason.CarryOutVial.ToString()) //Exec Carry out Vial
                {
                    return RCVialStatus.Equilib_Carry;
                }
                else if (ovenReason == OvenEquilReason.CarryInVial.ToString()) //Exec Carry in Vial
                {
                    return RCVialStatus.Equilib_Carry;
                }
                else if (ovenReason == OvenEquilReason.TrapNotReady.ToString()) //Trap not ready
                {
                    return RCVialStatus.Equilib_TrapNotReady;
                }
                return RCVialStatus.Equilib;
            }
            else if (actionPhase == ActionPhaseStatus.Inject.ToString()) //Inject
            {
                if (injectionPhase == InjectionPhaseStatus.DryPurge.ToString()) //Dry Purging
                {
                    return RCVialStatus.DryPurge;
                }
                else if (injectionPhase == InjectionPhaseStatus.Injecting.ToString()) //Injecting
                {
                    return RCVialStatus.Injecting;
                }
                else if (injectionPhase == InjectionPhaseStatus.LoadEquilib.ToString()) //Load Equilib
                {
                    return RCVialStatus.LoadEquilib;
                }
                else if (injectionPhase == InjectionPhaseStatus.Loading.ToString()) //Loading
                {
                    return RCVialStatus.Loading;
                }
                else if (injectionPhase == InjectionPhaseStatus.PressEquilib.ToString()) //Press Equilib
                {
                    return RCVialStatus.PressurizeEquilib;
                }
                else if (injectionPhase == InjectionPhaseStatus.Pressurize.ToString()) //Pressurizing
                {
                    return RCVialStatus.Pressurize;
                }
                else if (injectionPhase == InjectionPhaseStatus.Idle.ToString()) //Vial transferring
                {
                    return RCVialStatus.VialTransferring;
                }

                // An unrecognised or null injection phase during Inject reports Idle.
                return RCVialStatus.Idle;
            }
            else
            {
                // Any unlisted action phase, including null, also reports Idle.
                return RCVialStatus.Idle;
            }

        }

        public static DDKVialStatus ConvertVialStatus(RCVialStatus rcStatus)
        {
            DDKVialStatus state = DDKVialStatus.NotInjecting;

            // Only Injecting counts as injecting; every other vial status, including Loading and
            // DryPurge, reports NotInjecting.
            switch (rcStatus)
            {
                case RCVialStatus.Injecting:
                    state = DDKVialStatus.Injecting;
                    break;

                default:
                    state = DDKVialStatus.NotInjecting;
                    break;
            }

            return state;
        }

        public static string GetVialStatusString(RCVialStatus status)
        {
            // Casts the status to its number and indexes the list; with the current ordering,
            // index 0 gives "Idle" and index 15 gives "Injecting".
            return _vialStatusStringList[(int)status];
        }

        public static int GetStringMaxLength()
        {
            // The longest entry wins, and ties keep the earlier one because the comparison is
            // strict; with the current list the result is 38, from "Ext. Thermostatting (for Trap
            // Cooling)".
            int max = 0;
            foreach (string lineName in _vialStatusStringList)
            {
                if (max < lineName.Length)
                {
                    max = lineName.Length;
                }
            }
            return max;
        }

        public static System.Collections.Generic.Dictionary<string, int> GetPossibleValues()
        {
            Dictionary<string, int> possibles = new Dictionary<string, int>();
            // Keys are enum member names and values their numbers, one entry per DDK vial status.
            foreach (DDKVialStatus status in Enum.GetValues(typeof(DDKVialStatus)))
            {
                possibles.Add(status.ToString(), (int)status);
            }

            return possibles;
        }
    }
}
