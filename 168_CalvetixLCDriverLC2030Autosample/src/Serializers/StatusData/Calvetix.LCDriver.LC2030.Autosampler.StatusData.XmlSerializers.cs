/*
 * Writes a StatusData object as XML under a root element named CombinedSamplerStatus, with one
 * child element per field in a fixed order. Write8_CombinedSamplerStatus is the entry point: it
 * starts the document, writes a nil root for null input, and otherwise hands the object to
 * Write7_StatusData. Write7_StatusData rejects subtypes unless a type annotation is requested,
 * then writes each field. The four enum fields pass through Write1 to Write4, which turn each
 * known member into its name and throw on any other value. Booleans, integers and doubles are
 * formatted with XmlConvert, so the text is culture-independent.
 */
namespace Calvetix.LCDriver.LC2030.Autosampler.Serializers.StatusData
{
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    using System.Xml;
using Calvetix.UniversalControl.Types;

    /// <remarks/>
    public class XmlSerializationWriterStatusData : System.Xml.Serialization.XmlSerializationWriter
    {


        /// <summary>
        /// Casts the incoming object to StatusData, so an object of an unrelated type fails with
        /// InvalidCastException at the cast. A subclass instance gets past the cast but is then
        /// rejected by the exact-type check in Write7_StatusData.
        /// </summary>
        public void Write8_CombinedSamplerStatus(object o)
        {
            // The document is started before the null check, so a null input still produces a
            // document holding a single root element.
            WriteStartDocument();
            if (o == null)
            {
                // For null input the root is written as an empty element marked xsi:nil="true",
                // and nothing else follows.
                WriteNullTagLiteral(@"CombinedSamplerStatus", @"");
                return;
            }
            // The arguments true and false mean a null here would also become a nil tag, and the
            // object must be exactly StatusData, with no xsi:type written.
            TopLevelElement();
            Write7_StatusData(@"CombinedSamplerStatus", @"", ((global::Calvetix.LCDriver.LC2030.Autosampler.StatusData)o), true, false);
        }

        /// <summary>
        /// n and ns give the element name and namespace. isNullable decides whether null writes a
        /// nil tag or writes nothing at all. needType adds an xsi:type="StatusData" attribute and
        /// is also the only case where a derived type is not rejected.
        /// </summary>
        private void Write7_StatusData(string n, string ns, global::Calvetix.LCDriver.LC2030.Autosampler.StatusData o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable)
                    WriteNullTagLiteral(n, ns);
                return;
            }
            // The types are compared by reference, so a subclass fails whenever needType is false,
            // even though it would cast. This stops a derived object from being written as if it
            // were a plain StatusData.
            if (!needType && ((object)(o.GetType()) != (object)(typeof(global::Calvetix.LCDriver.LC2030.Autosampler.StatusData))))
                throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType)
                WriteXsiType(@"StatusData", @"");

            // Each enum is mapped to its member name before it is written. A value with no named
            // member throws partway through the element, so output written before the throw stays
            // in the writer as an unfinished element.
            WriteElementString(@"ConnectionState", @"", Write1_EDeviceConnectionStates(((global::Calvetix.UniversalControl.Types.EDeviceConnectionStates)o.@ConnectionState)));
            WriteElementString(@"ReadyState", @"", Write2_EDeviceReadyStates(((global::Calvetix.UniversalControl.Types.EDeviceReadyStates)o.@ReadyState)));
            WriteElementString(@"RunState", @"", Write3_EDeviceRunStates(((global::Calvetix.UniversalControl.Types.EDeviceRunStates)o.@RunState)));
            WriteElementString(@"ErrorState", @"", Write4_EDeviceErrorStates(((global::Calvetix.UniversalControl.Types.EDeviceErrorStates)o.@ErrorState)));
            // XmlConvert writes booleans as lowercase "true" or "false". The Raw writer is used
            // for these and the numeric fields because such text needs no escaping.
            WriteElementStringRaw(@"SystemIsReadyForRun", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@SystemIsReadyForRun)));
            WriteElementStringRaw(@"IsBusy", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@IsBusy)));
            WriteElementStringRaw(@"IsReady", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@IsReady)));
            WriteElementStringRaw(@"IsError", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@IsError)));
            WriteElementStringRaw(@"KeyLock", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@KeyLock)));
            // Byte fields are written as plain decimal, so a value of 200 becomes "200", not a hex
            // or bit form.
            WriteElementStringRaw(@"Status", @"", System.Xml.XmlConvert.ToString((System.Byte)((System.Byte)o.@Status)));
            WriteElementStringRaw(@"CbmStatus1", @"", System.Xml.XmlConvert.ToString((System.Byte)((System.Byte)o.@CbmStatus1)));
            WriteElementStringRaw(@"CbmStatus2", @"", System.Xml.XmlConvert.ToString((System.Byte)((System.Byte)o.@CbmStatus2)));
            WriteElementStringRaw(@"CbmStatus3", @"", System.Xml.XmlConvert.ToString((System.Byte)((System.Byte)o.@CbmStatus3)));
            WriteElementStringRaw(@"CbmStatus4", @"", System.Xml.XmlConvert.ToString((System.Byte)((System.Byte)o.@CbmStatus4)));
            WriteElementStringRaw(@"CbmStatus5", @"", System.Xml.XmlConvert.ToString((System.Byte)((System.Byte)o.@CbmStatus5)));
            WriteElementStringRaw(@"CbmStatus6", @"", System.Xml.XmlConvert.ToString((System.Byte)((System.Byte)o.@CbmStatus6)));
            // Vial is the only free-text field, so it goes through WriteElementString, which
            // escapes markup characters in the value.
            WriteElementString(@"Vial", @"", ((string)o.@Vial));
            // XmlConvert formats doubles in invariant round-trip form: 12.5 becomes "12.5" under
            // any culture, and positive infinity becomes "INF".
            WriteElementStringRaw(@"Volume", @"", System.Xml.XmlConvert.ToString((System.Double)o.@Volume));
            WriteElementStringRaw(@"MaximumInjectionVolume", @"", System.Xml.XmlConvert.ToString((System.Double)o.@MaximumInjectionVolume));
            // UInt16 rack codes are written as decimal numbers from 0 to 65535.
            WriteElementStringRaw(@"RackL_Code", @"", System.Xml.XmlConvert.ToString((System.UInt16)((System.UInt16)o.@RackL_Code)));
            WriteElementStringRaw(@"RackR_Code", @"", System.Xml.XmlConvert.ToString((System.UInt16)((System.UInt16)o.@RackR_Code)));
            WriteElementStringRaw(@"RackInf", @"", System.Xml.XmlConvert.ToString((System.Byte)((System.Byte)o.@RackInf)));
            WriteElementStringRaw(@"CoolerTemperature", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@CoolerTemperature)));
            WriteElementStringRaw(@"RackL_UseTemperatureControl", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@RackL_UseTemperatureControl)));
            WriteElementStringRaw(@"RackR_UseTemperatureControl", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@RackR_UseTemperatureControl)));
            WriteElementStringRaw(@"RackL_Temperature", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@RackL_Temperature)));
            WriteElementStringRaw(@"RackR_Temperature", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@RackR_Temperature)));
            WriteElementStringRaw(@"RinseSolutionR0_Remaining", @"", System.Xml.XmlConvert.ToString((System.UInt16)((System.UInt16)o.@RinseSolutionR0_Remaining)));
            // UInt32 counters are written as decimal up to 4294967295, with no thousands
            // separators.
            WriteElementStringRaw(@"Injections", @"", System.Xml.XmlConvert.ToString((System.UInt32)((System.UInt32)o.@Injections)));
            WriteElementStringRaw(@"HighPressureValveRotations", @"", System.Xml.XmlConvert.ToString((System.UInt32)((System.UInt32)o.@HighPressureValveRotations)));
            WriteElementStringRaw(@"HighPressureValveStatorUsed", @"", System.Xml.XmlConvert.ToString((System.Byte)((System.Byte)o.@HighPressureValveStatorUsed)));
            WriteElementStringRaw(@"LowPressureValveRotations", @"", System.Xml.XmlConvert.ToString((System.UInt32)((System.UInt32)o.@LowPressureValveRotations)));
            WriteElementStringRaw(@"LowPressureValveStatorUsed", @"", System.Xml.XmlConvert.ToString((System.Byte)((System.Byte)o.@LowPressureValveStatorUsed)));
            // Closes the element opened above, which is passed the same object. The child elements
            // between the two calls appear in exactly the order written here, so any reader that
            // expects a fixed sequence depends on this order.
            WriteEndElement(o);
        }

        /// <summary>
        /// Maps each of the three named members to its own identifier text. The match is exact, so
        /// any other numeric value, including combined bits, reaches the default branch. For
        /// example, (EDeviceErrorStates)7 throws with "7" in the message, formatted with the
        /// invariant culture.
        /// </summary>
        private string Write4_EDeviceErrorStates(Calvetix.UniversalControl.Types.EDeviceErrorStates v)
        {
            string s = null;
            switch (v)
            {
                case Calvetix.UniversalControl.Types.EDeviceErrorStates.@eUnknown: s = @"eUnknown"; break;
                case Calvetix.UniversalControl.Types.EDeviceErrorStates.@eError: s = @"eError"; break;
                case Calvetix.UniversalControl.Types.EDeviceErrorStates.@eNoError: s = @"eNoError"; break;
                default:
                    throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceErrorStates");
            }
            return s;
        }

        /// <summary>
        /// Handles nine named run states, each written under its own name, such as eRInjecting
        /// becoming "eRInjecting". Any value outside these nine throws in the same way as the other
        /// enum writers.
        /// </summary>
        private string Write3_EDeviceRunStates(Calvetix.UniversalControl.Types.EDeviceRunStates v)
        {
            string s = null;
            switch (v)
            {
                case Calvetix.UniversalControl.Types.EDeviceRunStates.@eUnknown: s = @"eUnknown"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.@eRStandby: s = @"eRStandby"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.@eRIdle: s = @"eRIdle"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.@eRPrerun: s = @"eRPrerun"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.@eRInjecting: s = @"eRInjecting"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.@eRRun: s = @"eRRun"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.@eRPostrun: s = @"eRPostrun"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.@eTune: s = @"eTune"; break;
                case Calvetix.UniversalControl.Types.EDeviceRunStates.@eTuneWithData: s = @"eTuneWithData"; break;
                default:
                    throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceRunStates");
            }
            return s;
        }

        /// <summary>
        /// Accepts only eUnknown, eReady and eNotReady. Any other value throws instead of being
        /// written as a number.
        /// </summary>
        private string Write2_EDeviceReadyStates(Calvetix.UniversalControl.Types.EDeviceReadyStates v)
        {
            string s = null;
            switch (v)
            {
                case Calvetix.UniversalControl.Types.EDeviceReadyStates.@eUnknown: s = @"eUnknown"; break;
                case Calvetix.UniversalControl.Types.EDeviceReadyStates.@eReady: s = @"eReady"; break;
                case Calvetix.UniversalControl.Types.EDeviceReadyStates.@eNotReady: s = @"eNotReady"; break;
                default:
                    throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceReadyStates");
            }
            return s;
        }

        /// <summary>
        /// Accepts four connection states, from eNotInitialized to eMonitor. Any other value
        /// throws, just as in the other three enum writers.
        /// </summary>
        private string Write1_EDeviceConnectionStates(Calvetix.UniversalControl.Types.EDeviceConnectionStates v)
        {
            string s = null;
            switch (v)
            {
                case Calvetix.UniversalControl.Types.EDeviceConnectionStates.@eNotInitialized: s = @"eNotInitialized"; break;
                case Calvetix.UniversalControl.Types.EDeviceConnectionStates.@eOnline: s = @"eOnline"; break;
                case Calvetix.UniversalControl.Types.EDeviceConnectionStates.@eOffline: s = @"eOffline"; break;
                case Calvetix.UniversalControl.Types.EDeviceConnectionStates.@eMonitor: s = @"eMonitor"; break;
                default:
                    throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceConnectionStates");
            }
            return s;
        }

        /// <summary>
        /// Left empty: this writer registers no extra type callbacks, because everything it writes
        /// is handled by the methods above.
        /// </summary>
        protected override void InitCallbacks()
        {
        }
    }
}
