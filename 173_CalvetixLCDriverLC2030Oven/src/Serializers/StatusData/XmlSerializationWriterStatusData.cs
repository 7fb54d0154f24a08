/*
 * Writes an oven StatusData object as a CombinedOvenStatus XML element. Write8_CombinedOvenStatus
 * starts the document and hands the object to Write7_StatusData. That method writes the four state
 * enums as member names through the WriteN_ converters, then the flags, temperatures and valve
 * values as culture-invariant text, always in the same order. A null status becomes a nil-marked
 * element, and an enum value outside the listed cases throws and stops the output.
 */
namespace Calvetix.LCDriver.LC2030.Oven.Serializers.StatusData {
    using System;
    using System.Xml.Serialization;
    using System.Xml;
    using System.Xml.Schema;
    using System.Globalization;
    using System.Windows.Forms;
    using Calvetix.UniversalControl.Types;
    
    
    public class XmlSerializationWriterStatusData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Top-level entry. A null argument writes one nil-marked CombinedOvenStatus element and
        /// returns. Any other object must be a StatusData, or the cast throws InvalidCastException.
        /// </summary>
        public void Write8_CombinedOvenStatus(object o) {
            WriteStartDocument();
            if (o == null) {
                WriteNullTagLiteral(@"CombinedOvenStatus", @"");
                return;
            }
            TopLevelElement();
            // needType is false, so no xsi:type attribute is written, and the exact-type check in
            // Write7_StatusData applies.
            Write7_StatusData(@"CombinedOvenStatus", @"", ((Calvetix.LCDriver.LC2030.Oven.StatusData)o), true, false);
        }
        
        void Write7_StatusData(string n, string ns, Calvetix.LCDriver.LC2030.Oven.StatusData s, bool isNullable, bool needType) {
            if ((object)s == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Without a type attribute, only an instance of exactly StatusData is accepted. A
            // derived class throws here before any output for this element.
            if (!needType && (s.GetType() != typeof(Calvetix.LCDriver.LC2030.Oven.StatusData))) throw CreateUnknownTypeException(s);
            WriteStartElement(n, ns, s, false, null);
            if (needType) WriteXsiType(@"StatusData", @"");
            // The enum members go through WriteElementString, which escapes text. The scalar
            // members below are written raw.
            WriteElementString(@"ConnectionState", @"", Write1_EDeviceConnectionStates(s.ConnectionState));
            WriteElementString(@"ReadyState", @"", Write2_EDeviceReadyStates(s.ReadyState));
            WriteElementString(@"RunState", @"", Write3_EDeviceRunStates(s.RunState));
            WriteElementString(@"ErrorState", @"", Write4_EDeviceErrorStates(s.ErrorState));
            // Raw output skips escaping. The XmlConvert text for booleans, doubles and integers is
            // true, false, digits, signs, points, exponents, NaN or INF, so it needs none.
            WriteElementStringRaw(@"SystemIsReadyForRun", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)s.SystemIsReadyForRun)));
            WriteElementStringRaw(@"IsBusy", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)s.IsBusy)));
            WriteElementStringRaw(@"IsReady", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)s.IsReady)));
            WriteElementStringRaw(@"IsError", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)s.IsError)));
            WriteElementStringRaw(@"KeyLock", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)s.KeyLock)));
            WriteElementStringRaw(@"UseTemperatureControl", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)s.UseTemperatureControl)));
            // XmlConvert formats doubles without the current culture, so 36.5 is written as 36.5
            // even where the comma is the decimal mark. Infinity is written as INF.
            WriteElementStringRaw(@"Temperature", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)s.Temperature)));
            WriteElementStringRaw(@"OvenOn", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)s.OvenOn)));
            WriteElementStringRaw(@"Temperature_Actual", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)s.Temperature_Actual)));
            WriteElementStringRaw(@"RoomTemp", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)s.RoomTemp)));
            WriteElementStringRaw(@"MaximumTemperatureLimit", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)s.MaximumTemperatureLimit)));
            WriteElementStringRaw(@"Valve_Position", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)s.Valve_Position)));
            WriteElementStringRaw(@"Valve_Rotations", @"", System.Xml.XmlConvert.ToString((System.Int32)((System.Int32)s.Valve_Rotations)));
            WriteEndElement(s);
        }
        
        /// <summary>
        /// Maps each of the three error states to its member name. Any other value, such as an
        /// integer cast to the enum, throws, and the exception names it as an invariant-culture
        /// number.
        /// </summary>
        string Write4_EDeviceErrorStates(Calvetix.UniversalControl.Types.EDeviceErrorStates v) {
            string s = null;
            switch (v) {
                case Calvetix.UniversalControl.Types.EDeviceErrorStates.eUnknown: s = @"eUnknown"; break;
                case Calvetix.UniversalControl.Types.EDeviceErrorStates.eError: s = @"eError"; break;
                case Calvetix.UniversalControl.Types.EDeviceErrorStates.eNoError: s = @"eNoError"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceErrorStates");
            }
            return s;
        }
        
        /// <summary>
        /// Nine run states are written by name. Any other value throws instead of being written as
        /// a number.
        /// </summary>
        string Write3_EDeviceRunStates(Calvetix.UniversalControl.Types.EDeviceRunStates v) {
            string s = null;
            switch (v) {
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eUnknown: s = @"eUnknown"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRStandby: s = @"eRStandby"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRIdle: s = @"eRIdle"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRPrerun: s = @"eRPrerun"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRInjecting: s = @"eRInjecting"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRRun: s = @"eRRun"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eRPostrun: s = @"eRPostrun"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eTune: s = @"eTune"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.eTuneWithData: s = @"eTuneWithData"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceRunStates");
            }
            return s;
        }
        
        /// <summary>
        /// Three ready states by name. Any other value throws.
        /// </summary>
        string Write2_EDeviceReadyStates(Calvetix.UniversalControl.Types.EDeviceReadyStates v) {
            string s = null;
            switch (v) {
                case Calvetix.UniversalControl.Types.EDeviceReadyStates.eUnknown: s = @"eUnknown"; break;
                case Calvetix.UniversalControl.Types.EDeviceReadyStates.eReady: s = @"eReady"; break;
                case Calvetix.UniversalControl.Types.EDeviceReadyStates.eNotReady: s = @"eNotReady"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceReadyStates");
            }
            return s;
        }
        
        /// <summary>
        /// Four connection states by name. Any other value throws.
        /// </summary>
        string Write1_EDeviceConnectionStates(Calvetix.UniversalControl.Types.EDeviceConnectionStates v) {
            string s = null;
            switch (v) {
                case Calvetix.UniversalControl.Types.EDeviceConnectionStates.eNotInitialized: s = @"eNotInitialized"; break;
                case Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOnline: s = @"eOnline"; break;
                case Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOffline: s = @"eOffline"; break;
                case Calvetix.UniversalControl.Types.EDeviceConnectionStates.eMonitor: s = @"eMonitor"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceConnectionStates");
            }
            return s;
        }
        
        protected override void InitCallbacks() {
        }
    }
}
