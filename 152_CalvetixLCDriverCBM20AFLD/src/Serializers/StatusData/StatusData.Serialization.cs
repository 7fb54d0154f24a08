/*
 * Writes a StatusData object as an XML element named FldStatus, in the empty namespace.
 * Write8_FldStatus is the public entry: it starts the document, then either writes a nil element
 * for null or hands off to Write7_StatusData. Write7_StatusData emits one child element per
 * property, in a fixed order. The four enum helpers turn each state value into its member name and
 * throw on any value they have no case for. Booleans, integers and doubles are formatted with
 * XmlConvert.ToString, so the text does not depend on the current culture.
 */
using System;
using System.Data;
using System.Xml.Schema;
using System.Xml.Serialization;


namespace Calvetix.LCDriver.CBM20A.FLD.Serializers.StatusData{
    using System.Xml.Serialization;
    /// <summary>
    /// The actual element and text output comes from the XmlSerializationWriter base class, through
    /// inherited methods such as WriteStartElement, WriteElementString and WriteEndElement.
    /// </summary>
    public class XmlSerializationWriterStatusData : System.Xml.Serialization.XmlSerializationWriter {
        /// <summary>
        /// A null argument still produces a root element: WriteNullTagLiteral writes FldStatus
        /// marked xsi:nil, and nothing else follows.
        /// </summary>
        public void Write8_FldStatus(object o) {
            WriteStartDocument();
            if (o == null) {
                WriteNullTagLiteral(@"FldStatus", @"");
                return;
            }
            // Marks the next element written as the top-level one, so the base writer can place
            // its namespace declarations on it.
            TopLevelElement();
            // Passes isNullable true and needType false, so the object must be exactly StatusData
            // and no xsi:type attribute is written.
            Write7_StatusData(@"FldStatus", @"", ((global::Calvetix.LCDriver.CBM20A.FLD.StatusData)o), true, false);
        }

        /// <summary>
        /// n and ns give the element name and namespace. isNullable decides whether a null object
        /// writes a nil element or nothing at all. needType adds an xsi:type attribute naming
        /// StatusData.
        /// </summary>
        void Write7_StatusData(string n, string ns, global::Calvetix.LCDriver.CBM20A.FLD.StatusData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // When needType is false, any runtime type other than StatusData itself, including a
            // subclass, throws instead of being written.
            if (!needType && o.GetType() != typeof(global::Calvetix.LCDriver.CBM20A.FLD.StatusData)) { throw CreateUnknownTypeException(o); }
            
            // Opens the element without a forced prefix and without extra namespace declarations.
            // Every child below is written inside it, in the order of these lines.
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"StatusData", @"");
            // Each enum is written as its member name, not its number. For example, a
            // ConnectionState of eOnline becomes <ConnectionState>eOnline</ConnectionState>.
            WriteElementString(@"ConnectionState", @"", Write1_EDeviceConnectionStates(((global::Calvetix.UniversalControl.Types.EDeviceConnectionStates)o.@ConnectionState)));
            WriteElementString(@"ReadyState", @"", Write2_EDeviceReadyStates(((global::Calvetix.UniversalControl.Types.EDeviceReadyStates)o.@ReadyState)));
            WriteElementString(@"RunState", @"", Write3_EDeviceRunStates(((global::Calvetix.UniversalControl.Types.EDeviceRunStates)o.@RunState)));
            WriteElementString(@"ErrorState", @"", Write4_EDeviceErrorStates(((global::Calvetix.UniversalControl.Types.EDeviceErrorStates)o.@ErrorState)));
            // The Raw variant writes the text without escaping it. That is fine here because
            // XmlConvert gives a boolean as just "true" or "false".
            WriteElementStringRaw(@"SystemIsReadyForRun", @"", System.Xml.XmlConvert.ToString(((System.Boolean)o.@SystemIsReadyForRun)));
            WriteElementStringRaw(@"IsBusy", @"", System.Xml.XmlConvert.ToString(((System.Boolean)o.@IsBusy)));
            WriteElementStringRaw(@"IsReady", @"", System.Xml.XmlConvert.ToString(((System.Boolean)o.@IsReady)));
            WriteElementStringRaw(@"IsError", @"", System.Xml.XmlConvert.ToString(((System.Boolean)o.@IsError)));
            WriteElementStringRaw(@"KeyLock", @"", System.Xml.XmlConvert.ToString(((System.Boolean)o.@KeyLock)));
            WriteElementStringRaw(@"DataAcquisition", @"", System.Xml.XmlConvert.ToString(((System.Boolean)o.@DataAcquisition)));
            // Integers are written as invariant digits. For example, a Lamp value of -5 becomes
            // <Lamp>-5</Lamp>, with no culture grouping or symbols.
            WriteElementStringRaw(@"Lamp", @"", System.Xml.XmlConvert.ToString(((System.Int32)o.@Lamp)));
            WriteElementStringRaw(@"WavelengthMode", @"", System.Xml.XmlConvert.ToString(((System.Int32)o.@WavelengthMode)));
            WriteElementStringRaw(@"EmissionWavelength1_ZeroOrder", @"", System.Xml.XmlConvert.ToString(((System.Boolean)o.@EmissionWavelength1_ZeroOrder)));
            // Doubles go through XmlConvert. For example, 350.5 is written as "350.5" whatever the
            // current culture's decimal mark, and infinity becomes "INF".
            WriteElementStringRaw(@"ExcitationWavelength1", @"", System.Xml.XmlConvert.ToString(((System.Double)o.@ExcitationWavelength1)));
            WriteElementStringRaw(@"EmissionWavelength1", @"", System.Xml.XmlConvert.ToString(((System.Double)o.@EmissionWavelength1)));
            WriteElementStringRaw(@"ExcitationWavelength2", @"", System.Xml.XmlConvert.ToString(((System.Double)o.@ExcitationWavelength2)));
            WriteElementStringRaw(@"EmissionWavelength2", @"", System.Xml.XmlConvert.ToString(((System.Double)o.@EmissionWavelength2)));
            WriteElementStringRaw(@"ExcitationWavelength3", @"", System.Xml.XmlConvert.ToString(((System.Double)o.@ExcitationWavelength3)));
            WriteElementStringRaw(@"EmissionWavelength3", @"", System.Xml.XmlConvert.ToString(((System.Double)o.@EmissionWavelength3)));
            WriteElementStringRaw(@"ExcitationWavelength4", @"", System.Xml.XmlConvert.ToString(((System.Double)o.@ExcitationWavelength4)));
            WriteElementStringRaw(@"EmissionWavelength4", @"", System.Xml.XmlConvert.ToString(((System.Double)o.@EmissionWavelength4)));
            WriteElementStringRaw(@"SampleEnergy", @"", System.Xml.XmlConvert.ToString(((System.Double)o.@SampleEnergy)));
            WriteElementStringRaw(@"ReferenceEnergy", @"", System.Xml.XmlConvert.ToString(((System.Double)o.@ReferenceEnergy)));
            WriteElementStringRaw(@"Response", @"", System.Xml.XmlConvert.ToString(((System.Int32)o.@Response)));
            WriteElementStringRaw(@"Gain", @"", System.Xml.XmlConvert.ToString(((System.Int32)o.@Gain)));
            WriteElementStringRaw(@"Sensitivity", @"", System.Xml.XmlConvert.ToString(((System.Int32)o.@Sensitivity)));
            WriteElementStringRaw(@"UseTemperatureControl", @"", System.Xml.XmlConvert.ToString(((System.Boolean)o.@UseTemperatureControl)));
            // The actual and set cell temperature are written as two separate elements, both as
            // invariant doubles.
            WriteElementStringRaw(@"CellTemperature_Actual", @"", System.Xml.XmlConvert.ToString(((System.Double)o.@CellTemperature_Actual)));
            WriteElementStringRaw(@"CellTemperature", @"", System.Xml.XmlConvert.ToString(((System.Double)o.@CellTemperature)));
            WriteElementStringRaw(@"XeLampIgnitionCount", @"", System.Xml.XmlConvert.ToString(((System.Int32)o.@XeLampIgnitionCount)));
            WriteElementStringRaw(@"XeLampOperatingTime", @"", System.Xml.XmlConvert.ToString(((System.Int32)o.@XeLampOperatingTime)));
            WriteElementStringRaw(@"Signal1", @"", System.Xml.XmlConvert.ToString(((System.Double)o.@Signal1)));
            WriteElementStringRaw(@"Signal2", @"", System.Xml.XmlConvert.ToString(((System.Double)o.@Signal2)));
            WriteElementStringRaw(@"Signal3", @"", System.Xml.XmlConvert.ToString(((System.Double)o.@Signal3)));
            WriteElementStringRaw(@"Signal4", @"", System.Xml.XmlConvert.ToString(((System.Double)o.@Signal4)));
            // Closes the element opened above. Adding a property means adding its line before this
            // call, and its position sets its place in the XML.
            WriteEndElement(o);
        }

        /// <summary>
        /// Maps EDeviceErrorStates to its three member names. Any value with no case, such as one
        /// cast from an unlisted integer, goes to the default branch.
        /// </summary>
        string Write4_EDeviceErrorStates(global::Calvetix.UniversalControl.Types.EDeviceErrorStates v) {
            string s = null;
            switch (v) {
                case global::Calvetix.UniversalControl.Types.EDeviceErrorStates.@eUnknown: s = @"eUnknown"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceErrorStates.@eError: s = @"eError"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceErrorStates.@eNoError: s = @"eNoError"; break;
                // The value is widened to Int64 before being formatted, so the exception text
                // shows its number whatever the enum's underlying type.
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceErrorStates");
            }
            return s;
        }

        /// <summary>
        /// Covers nine run states, from eUnknown through eTuneWithData. Any other value throws,
        /// exactly as in the error-state helper.
        /// </summary>
        string Write3_EDeviceRunStates(global::Calvetix.UniversalControl.Types.EDeviceRunStates v) {
            string s = null;
            switch (v) {
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.@eUnknown: s = @"eUnknown"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.@eRStandby: s = @"eRStandby"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.@eRIdle: s = @"eRIdle"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.@eRPrerun: s = @"eRPrerun"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.@eRInjecting: s = @"eRInjecting"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.@eRRun: s = @"eRRun"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.@eRPostrun: s = @"eRPostrun"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.@eTune: s = @"eTune"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.@eTuneWithData: s = @"eTuneWithData"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceRunStates");
            }
            return s;
        }

        /// <summary>
        /// Maps the three ready states to their names and throws on any other value.
        /// </summary>
        string Write2_EDeviceReadyStates(global::Calvetix.UniversalControl.Types.EDeviceReadyStates v) {
            string s = null;
            switch (v) {
                case global::Calvetix.UniversalControl.Types.EDeviceReadyStates.@eUnknown: s = @"eUnknown"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceReadyStates.@eReady: s = @"eReady"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceReadyStates.@eNotReady: s = @"eNotReady"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceReadyStates");
            }
            return s;
        }

        /// <summary>
        /// Maps the four connection states, eNotInitialized, eOnline, eOffline and eMonitor, to
        /// their names and throws on any other value.
        /// </summary>
        string Write1_EDeviceConnectionStates(global::Calvetix.UniversalControl.Types.EDeviceConnectionStates v) {
            string s = null;
            switch (v) {
                case global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.@eNotInitialized: s = @"eNotInitialized"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.@eOnline: s = @"eOnline"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.@eOffline: s = @"eOffline"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.@eMonitor: s = @"eMonitor"; break;
                default: throw CreateInvalidEnumValueException(((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceConnectionStates");
            }
            return s;
        }

        /// <summary>
        /// Left empty, so no callbacks for other types are registered with this writer.
        /// </summary>
        protected override void InitCallbacks() {
        }
        
        public XmlSerializationWriterStatusData()
        {
        }

    }

}
