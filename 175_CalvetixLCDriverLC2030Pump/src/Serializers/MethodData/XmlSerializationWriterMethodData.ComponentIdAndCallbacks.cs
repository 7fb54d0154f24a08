/*
 * Turns component identifiers into the text written into method XML by this writer class. Each
 * listed enum member becomes its exact member name, and any value outside the list stops
 * serialization with an exception instead of writing unknown text.
 */
using System;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.LC2030.Pump.Serializers.MethodData
{
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter
    {
        /// <summary>
        /// The result comes from an explicit switch rather than ToString, so the written text is
        /// fixed per listed member. For example, BINPUMP yields "BINPUMP".
        /// </summary>
        string Write1_EnumComponentID(Calvetix.LCDriver.CommonData.EnumComponentID v)
        {
            string s = null;
            switch (v)
            {
                case Calvetix.LCDriver.CommonData.EnumComponentID.Unknown: s = @"Unknown"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.SYSCON: s = @"SYSCON"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.ISO: s = @"ISO"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.BGE: s = @"BGE"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.TGE: s = @"TGE"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.LPGE: s = @"LPGE"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.BINPUMP: s = @"BINPUMP"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.SAMPLER: s = @"SAMPLER"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.OVEN: s = @"OVEN"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.UV: s = @"UV"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.RF: s = @"RF"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.RID: s = @"RID"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.AD: s = @"AD"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.SUBCON: s = @"SUBCON"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.SUBCONB: s = @"SUBCONB"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.PDA: s = @"PDA"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.IntegratedLC: s = @"IntegratedLC"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.PUMP: s = @"PUMP"; break;
                case Calvetix.LCDriver.CommonData.EnumComponentID.FRC: s = @"FRC"; break;
                // An undefined value such as (EnumComponentID)99 reaches here, and its number,
                // widened to Int64 and formatted with the invariant culture, goes into the
                // exception as "99" along with the enum's full type name.
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.LCDriver.CommonData.EnumComponentID");
            }
            return s;
        }

        /// <summary>
        /// XmlSerializationWriter requires this override, and leaving it empty registers no write
        /// callbacks, so no type gets custom handling.
        /// </summary>
        protected override void InitCallbacks()
        {
        }
    }
}
