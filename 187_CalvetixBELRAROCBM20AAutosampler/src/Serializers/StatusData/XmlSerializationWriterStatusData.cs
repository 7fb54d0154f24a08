/*
 * Writes an autosampler StatusData snapshot as XML under the root element SamplerStatus, with one
 * child element per status value in a fixed order. Write8_SamplerStatus starts the document and
 * hands the object to Write7_StatusData, which checks its exact type and writes each field. The
 * four device-state enums go through the Write1 to Write4 helpers, which return the member name or
 * throw for any value without a case. The other values go through XmlConvert, and several numeric
 * fields are widened to double first. The writer keeps no fields of its own.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace Calvetix.BELRARO.CBM20A.Autosampler.Serializers.StatusData {
    public class XmlSerializationWriterStatusData : global::System.Xml.Serialization.XmlSerializationWriter {
        /// <summary>
        /// A null status gives a nil-marked SamplerStatus element and nothing else.
        /// </summary>
        public void Write8_SamplerStatus(object o) {
            WriteStartDocument();
            if ((o == null)) {
                WriteNullTagLiteral(@"SamplerStatus", @"");
                return;
            }

            TopLevelElement();
            // The root is written as nullable and without xsi:type, so the object must be exactly
            // StatusData.
            Write7_StatusData(@"SamplerStatus", @"", ((global::Calvetix.BELRARO.CBM20A.Autosampler.StatusData)o), true, false);
        }

        /// <summary>
        /// isNullable chooses between a nil-marked element and no output for null; needType adds
        /// xsi:type and skips the exact-type check.
        /// </summary>
        void Write7_StatusData(string n, string ns, Calvetix.BELRARO.CBM20A.Autosampler.StatusData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }

            if (!needType) {
                System.Type t = o.GetType();
                // Without xsi:type nothing in the output names a subclass, so any other runtime
                // type throws.
                if ((t != typeof(Calvetix.BELRARO.CBM20A.Autosampler.StatusData))) throw CreateUnknownTypeException(o);
            }

            WriteStartElement(n, ns, o, false, null);

            if (needType) WriteXsiType(@"StatusData", @"");

            // The enum helpers return member names, so EDeviceConnectionStates.eOnline is written
            // as the text eOnline. A value outside the listed members throws before its element is
            // written.
            WriteElementString(@"ConnectionState", @"", Write1_EDeviceConnectionStates(o.ConnectionState));
            WriteElementString(@"ReadyState", @"", Write2_EDeviceReadyStates(o.ReadyState));
            WriteElementString(@"RunState", @"", Write3_EDeviceRunStates(o.RunState));
            WriteElementString(@"ErrorState", @"", Write4_EDeviceErrorStates(o.ErrorState));
    
            // The raw variants skip escaping because XmlConvert output needs none; a bool is
            // written as true or false.
            WriteElementStringRaw(@"SystemIsReadyForRun", @"", System.Xml.XmlConvert.ToString(o.SystemIsReadyForRun));

            WriteElementStringRaw(@"Status", @"", System.Xml.XmlConvert.ToString(o.Status));
            WriteElementStringRaw(@"CbmStatus1", @"", System.Xml.XmlConvert.ToString(o.CbmStatus1));
            WriteElementStringRaw(@"CbmStatus2", @"", System.Xml.XmlConvert.ToString(o.CbmStatus2));
            WriteElementStringRaw(@"CbmStatus3", @"", System.Xml.XmlConvert.ToString(o.CbmStatus3));
            WriteElementStringRaw(@"CbmStatus4", @"", System.Xml.XmlConvert.ToString(o.CbmStatus4));
            WriteElementStringRaw(@"CbmStatus5", @"", System.Xml.XmlConvert.ToString(o.CbmStatus5));
            WriteElementStringRaw(@"CbmStatus6", @"", System.Xml.XmlConvert.ToString(o.CbmStatus6));
            // Unlike the numeric fields, Vial is escaped, and a null Vial produces no element.
            WriteElementString(@"Vial", @"", o.Vial);
            // Widened to double before formatting, so XmlConvert writes round-trip text, with NaN
            // and infinities written as NaN, INF and -INF. If the property is a float, 0.1 becomes
            // 0.10000000149011612 after widening.
            WriteElementStringRaw(@"Volume", @"", System.Xml.XmlConvert.ToString(((double)o.Volume)));
            WriteElementStringRaw(@"MaximumInjectionVolume", @"", System.Xml.XmlConvert.ToString(((double)o.MaximumInjectionVolume)));
            WriteElementStringRaw(@"ValveLoopVolume", @"", System.Xml.XmlConvert.ToString(((double)o.ValveLoopVolume)));
            WriteElementStringRaw(@"NeedleLoopVolume", @"", System.Xml.XmlConvert.ToString(((double)o.NeedleLoopVolume)));
            // The rack and stack codes and later integer-like fields use the XmlConvert overload
            // for each property's own type, without widening.
            WriteElementStringRaw(@"RackCode", @"", System.Xml.XmlConvert.ToString(o.RackCode));
            WriteElementStringRaw(@"RackL_Code", @"", System.Xml.XmlConvert.ToString(o.RackL_Code));
            WriteElementStringRaw(@"RackM_Code", @"", System.Xml.XmlConvert.ToString(o.RackM_Code));
            WriteElementStringRaw(@"RackR_Code", @"", System.Xml.XmlConvert.ToString(o.RackR_Code));
            WriteElementStringRaw(@"StackA_Code", @"", System.Xml.XmlConvert.ToString(o.StackA_Code));
            WriteElementStringRaw(@"StackB_Code", @"", System.Xml.XmlConvert.ToString(o.StackB_Code));
            WriteElementStringRaw(@"StackC_Code", @"", System.Xml.XmlConvert.ToString(o.StackC_Code));
            WriteElementStringRaw(@"StackD_Code", @"", System.Xml.XmlConvert.ToString(o.StackD_Code));
            WriteElementStringRaw(@"RackInf", @"", System.Xml.XmlConvert.ToString(o.RackInf));
            // The cooler flag and both cooler temperatures are written whether or not cooling is
            // in use.
            WriteElementStringRaw(@"CoolerTemperature_IsUsed", @"", System.Xml.XmlConvert.ToString(o.CoolerTemperature_IsUsed));
            WriteElementStringRaw(@"CoolerTemperature_Actual", @"", System.Xml.XmlConvert.ToString(((double)o.CoolerTemperature_Actual)));
            WriteElementStringRaw(@"CoolerTemperature", @"", System.Xml.XmlConvert.ToString(((double)o.CoolerTemperature)));
            WriteElementStringRaw(@"ChangerTemperature", @"", System.Xml.XmlConvert.ToString(((double)o.ChangerTemperature)));
            WriteElementStringRaw(@"RackL_UseTemperatureControl", @"", System.Xml.XmlConvert.ToString(o.RackL_UseTemperatureControl));
            WriteElementStringRaw(@"RackM_UseTemperatureControl", @"", System.Xml.XmlConvert.ToString(o.RackM_UseTemperatureControl));
            WriteElementStringRaw(@"RackR_UseTemperatureControl", @"", System.Xml.XmlConvert.ToString(o.RackR_UseTemperatureControl));
            WriteElementStringRaw(@"RackL_Temperature", @"", System.Xml.XmlConvert.ToString(((double)o.RackL_Temperature)));
            WriteElementStringRaw(@"RackM_Temperature", @"", System.Xml.XmlConvert.ToString(((double)o.RackM_Temperature)));
            WriteElementStringRaw(@"RackR_Temperature", @"", System.Xml.XmlConvert.ToString(((double)o.RackR_Temperature)));
            WriteElementStringRaw(@"RinseSolutionR0_Remaining", @"", System.Xml.XmlConvert.ToString(o.RinseSolutionR0_Remaining));
            WriteElementStringRaw(@"RinseSolutionR1_Remaining", @"", System.Xml.XmlConvert.ToString(o.RinseSolutionR1_Remaining));
            WriteElementStringRaw(@"RinseSolutionR2_Remaining", @"", System.Xml.XmlConvert.ToString(o.RinseSolutionR2_Remaining));
            WriteElementStringRaw(@"Injections", @"", System.Xml.XmlConvert.ToString(o.Injections));

            WriteElementStringRaw(@"HighPressureValveRotations", @"", System.Xml.XmlConvert.ToString(o.HighPressureValveRotations));
            WriteElementStringRaw(@"HighPressureValveStatorUsed", @"", System.Xml.XmlConvert.ToString(o.HighPressureValveStatorUsed));
            WriteElementStringRaw(@"LowPressureValveRotations", @"", System.Xml.XmlConvert.ToString(o.LowPressureValveRotations));
            WriteElementStringRaw(@"LowPressureValveStatorUsed", @"", System.Xml.XmlConvert.ToString(o.LowPressureValveStatorUsed));
            WriteElementStringRaw(@"RinsePumpOperatingTime", @"", System.Xml.XmlConvert.ToString(o.RinsePumpOperatingTime));

            WriteElementStringRaw(@"KeyLock", @"", System.Xml.XmlConvert.ToString(o.KeyLock));

            WriteEndElement(o);
        }

        /// <summary>
        /// Maps each EDeviceErrorStates member to its name. Any other number reaches default and
        /// throws with the value as invariant-culture digits; a value cast from 5 is reported as 5.
        /// </summary>
        string Write4_EDeviceErrorStates(Calvetix.UniversalControl.Types.EDeviceErrorStates v) {
            string s = null;
            switch (v)
            {
                // The same text eUnknown is used by several enums, and only the enclosing element
                // name tells them apart.
                case Calvetix.UniversalControl.Types.EDeviceErrorStates.eUnknown : 
                    s = @"eUnknown";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceErrorStates.eError : 
                    s = @"eError";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceErrorStates.eNoError : 
                    s = @"eNoError";
                    break;
                default:
                    throw this.CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceErrorStates");
            }
            return s;
        }

        /// <summary>
        /// The output text is fixed by these literals, not taken from the enum at run time, so the
        /// seven run states keep their spelling even if the XML is read elsewhere.
        /// </summary>
        string Write3_EDeviceRunStates(Calvetix.UniversalControl.Types.EDeviceRunStates v) {
            string s = null;
            switch (v)
            {
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eUnknown : 
                    s = @"eUnknown";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRStandby : 
                    s = @"eRStandby";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRIdle : 
                    s = @"eRIdle";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRPrerun : 
                    s = @"eRPrerun";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRInjecting : 
                    s = @"eRInjecting";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRRun : 
                    s = @"eRRun";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRPostrun : 
                    s = @"eRPostrun";
                    break;
                default:
                    throw this.CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceRunStates");
            }
            return s;
        }

        /// <summary>
        /// Three ready states are written by name; a combined or unlisted value throws rather than
        /// being written as a number.
        /// </summary>
        string Write2_EDeviceReadyStates(Calvetix.UniversalControl.Types.EDeviceReadyStates v) {
            string s = null;
            switch (v)
            {
                case Calvetix.UniversalControl.Types.EDeviceReadyStates.eUnknown : 
                    s = @"eUnknown";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceReadyStates.eReady : 
                    s = @"eReady";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceReadyStates.eNotReady : 
                    s = @"eNotReady";
                    break;
                default:
                    throw this.CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceReadyStates");
            }
            return s;
        }

        /// <summary>
        /// Four connection states are written by name and every other value throws, so a new member
        /// added to the enum needs a case here before a status holding it can be written.
        /// </summary>
        string Write1_EDeviceConnectionStates(Calvetix.UniversalControl.Types.EDeviceConnectionStates v) {
            string s = null;
            switch (v)
            {
                case Calvetix.UniversalControl.Types.EDeviceConnectionStates.eNotInitialized : 
                    s = @"eNotInitialized";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOnline : 
                    s = @"eOnline";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOffline : 
                    s = @"eOffline";
                    break;
                case Calvetix.UniversalControl.Types.EDeviceConnectionStates.eMonitor : 
                    s = @"eMonitor";
                    break;
                default:
                    throw this.CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceConnectionStates");
            }
            return s;
        }

        /// <summary>
        /// Left empty because this writer registers no type callbacks.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}
