/*
 * Converts each of the eight UCResourceIdentifier values to the text that UCPropertyHelper places
 * before '@' in the names it builds.
 */
using System;
using Calvetix.UniversalControl;

namespace Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation
{
    public static class UCResourceIdentifierExt
    {
        public static string ToStringExt(this UCResourceIdentifier e)
        {
            switch(e)
            {
                
                // The first four values map to lower-case text and the last four keep mixed case.
                // Built names carry exactly this spelling, and UCPropertyHelper compares path IDs
                // with ordinal string equality.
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
                // Any other value, such as an undefined integer cast to the enum, throws
                // ArgumentOutOfRangeException naming "e", so CreateName and CreateNameForProcess
                // fail for it.
                default:
                    throw new ArgumentOutOfRangeException("e");
            }
        }
    }
}
