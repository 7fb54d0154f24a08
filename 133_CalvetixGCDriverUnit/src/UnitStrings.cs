/*
 * Maps each Eid member to a unit text held in the UnitResource resources, in two ways. Get reads
 * the matching UnitResource property directly. GetInvariant instead hands a lambda naming that
 * property to an InvariantCultureStringGetter built over UnitResource.ResourceManager. Both
 * methods test the ids with an if/else chain in the same order, and each covers all 28 Eid
 * members. As a result, string.Empty comes back only for an Eid value outside the named members.
 * Adding a member to Eid needs a branch in both methods, otherwise that member yields an empty
 * string.
 */
using Calvetix.GCInfrastructureServices;
using System.Linq.Expressions;


namespace Calvetix.GCDriver.Unit
{
    /// <summary>
    /// Holds no state, so one instance can serve any number of calls.
    /// </summary>
    public class UnitStrings
    {
        /// <summary>
        /// Each branch compares with == and returns at once. Because the members are distinct,
        /// exactly one branch can match a named member.
        /// </summary>
        public string Get(Eid id)
        {
            if (Eid.Unit_Celsius == id)
            {
                return UnitResource.Unit_Celsius;
            }
            else if (Eid.Unit_KPa == id)
            {
                return UnitResource.Unit_KPa;
            }
            else if (Eid.Unit_min == id)
            {
                return UnitResource.Unit_min;
            }
            else if (Eid.Unit_mL == id)
            {
                return UnitResource.Unit_mL;
            }
            else if (Eid.Unit_uL == id)
            {
                return UnitResource.Unit_uL;
            }
            else if (Eid.Unit_Percent == id)
            {
                return UnitResource.Unit_Percent;
            }
            else if (Eid.Unit_Bar == id)
            {
                // Bar and Psi here are only text ids; nothing in this class links them to
                // EPressureUnit.
                return UnitResource.Unit_Bar;
            }
            else if (Eid.Unit_Psi == id)
            {
                return UnitResource.Unit_Psi;
            }
            else if (Eid.Unit_Hz == id)
            {
                return UnitResource.Unit_Hz;
            }
            else if (Eid.Unit_kHz == id)
            {
                return UnitResource.Unit_kHz;
            }
            else if (Eid.Unit_mm == id)
            {
                return UnitResource.Unit_mm;
            }
            else if (Eid.Unit_m == id)
            {
                return UnitResource.Unit_m;
            }
            else if (Eid.Unit_s == id)
            {
                return UnitResource.Unit_s;
            }
            else if (Eid.Unit_ms == id)
            {
                return UnitResource.Unit_ms;
            }
            else if (Eid.Unit_mL_min == id)
            {
                return UnitResource.Unit_mL_min;
            }
            else if (Eid.Unit_mL_min2 == id)
            {
                return UnitResource.Unit_mL_min2;
            }
            else if (Eid.Unit_C_min == id)
            {
                return UnitResource.Unit_C_min;
            }
            else if (Eid.Unit_kPa_min == id)
            {
                return UnitResource.Unit_kPa_min;
            }
            else if (Eid.Unit_bar_min == id)
            {
                return UnitResource.Unit_bar_min;
            }
            else if (Eid.Unit_psi_min == id)
            {
                return UnitResource.Unit_psi_min;
            }
            else if (Eid.Unit_um == id)
            {
                return UnitResource.Unit_um;
            }
            else if (Eid.Unit_mA == id)
            {
                return UnitResource.Unit_mA;
            }
            else if (Eid.Unit_nA == id)
            {
                return UnitResource.Unit_nA;
            }
            else if (Eid.Unit_pA == id)
            {
                return UnitResource.Unit_pA;
            }
            else if (Eid.Unit_cm_s == id)
            {
                return UnitResource.Unit_cm_s;
            }
            else if (Eid.Unit_cm_s_min == id)
            {
                return UnitResource.Unit_cm_s_min;
            }
            else if (Eid.Unit_uV == id)
            {
                return UnitResource.Unit_uV;
            }
            else if (Eid.Unit_mV == id)
            {
                return UnitResource.Unit_mV;
            }
            // Reached only for a numeric value cast to Eid that matches no member, for example
            // (Eid)99.
            return string.Empty;
        }

        /// <summary>
        /// Returns the text for id by asking the getter rather than reading the property, passing a
        /// lambda that says which property is wanted.
        /// </summary>
        public string GetInvariant(Eid id)
        {
            // The getter is created on every call, before the id is checked, including for ids
            // with no branch.
            var getter = new InvariantCultureStringGetter(UnitResource.ResourceManager);

            if (Eid.Unit_Celsius == id)
            {
                // The lambda is handed over instead of the property value, so the getter decides
                // how the Unit_Celsius entry is read.
                return getter.Get(() => UnitResource.Unit_Celsius);
            }
            else if (Eid.Unit_KPa == id)
            {
                return getter.Get(() => UnitResource.Unit_KPa);
            }
            else if (Eid.Unit_min == id)
            {
                return getter.Get(() => UnitResource.Unit_min);
            }
            else if (Eid.Unit_mL == id)
            {
                return getter.Get(() => UnitResource.Unit_mL);
            }
            else if (Eid.Unit_uL == id)
            {
                return getter.Get(() => UnitResource.Unit_uL);
            }
            else if (Eid.Unit_Percent == id)
            {
                return getter.Get(() => UnitResource.Unit_Percent);
            }
            else if (Eid.Unit_Bar == id)
            {
                return getter.Get(() => UnitResource.Unit_Bar);
            }
            else if (Eid.Unit_Psi == id)
            {
                return getter.Get(() => UnitResource.Unit_Psi);
            }
            else if (Eid.Unit_Hz == id)
            {
                return getter.Get(() => UnitResource.Unit_Hz);
            }
            else if (Eid.Unit_kHz == id)
            {
                return getter.Get(() => UnitResource.Unit_kHz);
            }
            else if (Eid.Unit_mm == id)
            {
                return getter.Get(() => UnitResource.Unit_mm);
            }
            else if (Eid.Unit_m == id)
            {
                return getter.Get(() => UnitResource.Unit_m);
            }
            else if (Eid.Unit_s == id)
            {
                return getter.Get(() => UnitResource.Unit_s);
            }
            else if (Eid.Unit_ms == id)
            {
                return getter.Get(() => UnitResource.Unit_ms);
            }
            else if (Eid.Unit_mL_min == id)
            {
                return getter.Get(() => UnitResource.Unit_mL_min);
            }
            else if (Eid.Unit_mL_min2 == id)
            {
                return getter.Get(() => UnitResource.Unit_mL_min2);
            }
            else if (Eid.Unit_C_min == id)
            {
                return getter.Get(() => UnitResource.Unit_C_min);
            }
            else if (Eid.Unit_kPa_min == id)
            {
                return getter.Get(() => UnitResource.Unit_kPa_min);
            }
            else if (Eid.Unit_bar_min == id)
            {
                return getter.Get(() => UnitResource.Unit_bar_min);
            }
            else if (Eid.Unit_psi_min == id)
            {
                return getter.Get(() => UnitResource.Unit_psi_min);
            }
            else if (Eid.Unit_um == id)
            {
                return getter.Get(() => UnitResource.Unit_um);
            }
            else if (Eid.Unit_mA == id)
            {
                return getter.Get(() => UnitResource.Unit_mA);
            }
            else if (Eid.Unit_nA == id)
            {
                return getter.Get(() => UnitResource.Unit_nA);
            }
            else if (Eid.Unit_pA == id)
            {
                return getter.Get(() => UnitResource.Unit_pA);
            }
            else if (Eid.Unit_cm_s == id)
            {
                return getter.Get(() => UnitResource.Unit_cm_s);
            }
            else if (Eid.Unit_cm_s_min == id)
            {
                return getter.Get(() => UnitResource.Unit_cm_s_min);
            }
            else if (Eid.Unit_uV == id)
            {
                return getter.Get(() => UnitResource.Unit_uV);
            }
            else if (Eid.Unit_mV == id)
            {
                return getter.Get(() => UnitResource.Unit_mV);
            }
            // The same empty-string fallback as in Get, for values outside the named members.
            return string.Empty;
        }

        /// <summary>
        /// Nested in UnitStrings, so callers write UnitStrings.Eid. The members get implicit values
        /// 0 to 27 in declaration order.
        /// </summary>
        public enum Eid
        {
            /// <summary>
            /// Value 0, which is also the default of an unset Eid field, so such a field maps to
            /// the Celsius text in both methods.
            /// </summary>
            Unit_Celsius,

            Unit_KPa,

            Unit_min,

            Unit_mL,

            Unit_uL,

            Unit_Percent,

            Unit_Bar,

            Unit_Psi,

            Unit_Hz,

            Unit_kHz,

            Unit_mm,

            Unit_m,

            Unit_s,

            Unit_ms,

            Unit_mL_min,

            /// <summary>
            /// A separate member from Unit_mL_min, with its own resource entry in both methods.
            /// </summary>
            Unit_mL_min2,

            Unit_C_min,

            Unit_kPa_min,

            Unit_bar_min,

            Unit_psi_min,

            Unit_um,

            Unit_mA,

            Unit_nA,

            Unit_pA,

            Unit_cm_s,

            Unit_cm_s_min,

            Unit_uV,

            /// <summary>
            /// Last member, value 27. Inserting a member earlier would shift the numbers of every
            /// member after it.
            /// </summary>
            Unit_mV
        }
    }
}
