/*
 * Turns each RCResourceIdentifier into the text that RCPropertyHelper puts before '@' in CBM names
 * and uses as the key for its resource map.
 */
using System;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonDriver.DataHelper.RCImplementation
{
    public static class RCResourceIdentifierExt
    {
        public static string ToStringExt(this RCResourceIdentifier e)
        {
            switch (e)
            {
                case RCResourceIdentifier.Config: return "config";
                case RCResourceIdentifier.Method: return "method";
                case RCResourceIdentifier.Status: return "status";
                case RCResourceIdentifier.Pretreatment: return "pretreatment";
                case RCResourceIdentifier.SystemCheck: return "SystemCheck";
                case RCResourceIdentifier.NeedleStrokeSettings: return "NeedleStrokeSettings";
                case RCResourceIdentifier.SolventSetting: return "SolventSetting";
                case RCResourceIdentifier.SolventCalculator: return "SolventCalculator";
                // Any value not listed, such as an integer cast to the enum, throws instead of
                // producing a name, so each new enum member needs a case here.
                default: throw new ArgumentOutOfRangeException("e");
            }

        }
    }
}
