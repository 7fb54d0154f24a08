/*
 * Names the kinds of UC resources and maps each one to the string key used for it. The first four
 * map to lower-case words and the other four keep their Pascal-case names, so the keys can't be
 * produced by lower-casing ToString.
 */
using System;

namespace Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation
{
    public enum UCResourceIdentifier
    {
        Config,
        Method,
        Status,
        Pretreatment,
        SystemCheck,
        NeedleStrokeSettings,
        SolventSetting,
        SolventCalculator
    }

    public static class UCResourceIdentifierExt
    {
        /// <summary>
        /// Adding a member to the enum needs a matching case here; without one, this call throws
        /// for that member.
        /// </summary>
        public static string ToStringExt(this UCResourceIdentifier e)
        {
            switch (e)
            {
                case UCResourceIdentifier.Config:
                    return "config";
                case UCResourceIdentifier.Method:
                    return "method";
                case UCResourceIdentifier.Status:
                    return "status";
                case UCResourceIdentifier.Pretreatment:
                    return "pretreatment";
                case UCResourceIdentifier.SystemCheck:
                    return "SystemCheck";
                case UCResourceIdentifier.NeedleStrokeSettings:
                    return "NeedleStrokeSettings";
                case UCResourceIdentifier.SolventSetting:
                    return "SolventSetting";
                case UCResourceIdentifier.SolventCalculator:
                    return "SolventCalculator";
                default:
                    // Reached for values outside the declared members, for example
                    // (UCResourceIdentifier)99.
                    throw new ArgumentOutOfRangeException("e");
            }

        }
    }
}
