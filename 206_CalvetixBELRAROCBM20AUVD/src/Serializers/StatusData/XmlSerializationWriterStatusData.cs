/*
 * Turns a StatusData snapshot into an XML document whose root element is UvdStatus.
 * Write9_UvdStatus starts the document and hands the object to Write8_StatusData, which writes one
 * child element per status field in a fixed order. Enum fields go through the Write1–Write4 and
 * Write7 mappers to their member names. Booleans, doubles and unsigned counts are formatted with
 * XmlConvert. A null input produces a nil root element instead of content.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Globalization;
using Calvetix.UniversalControl.Types;

namespace Calvetix.BELRARO.CBM20A.UVD.Serializers.StatusData
{
    public class XmlSerializationWriterStatusData : System.Xml.Serialization.XmlSerializationWriter
    {

        /// <summary>
        /// Entry point for a whole document. A null o writes an empty UvdStatus element marked as
        /// nil and returns before TopLevelElement. Otherwise o is cast to StatusData, so passing
        /// any other object type throws InvalidCastException here, not inside Write8.
        /// </summary>
        public void Write9_UvdStatus(System.Object o)
        {
            WriteStartDocument();
            if (o == null)
            {
                WriteNullTagLiteral(@"UvdStatus", @"");
                return;
            }
            TopLevelElement();
            Write8_StatusData(@"UvdStatus", @"", ((global::Calvetix.BELRARO.CBM20A.UVD.StatusData)o), true, false);
        }

        /// <summary>
        /// n and ns give the element name and namespace. isNullable decides whether a null object
        /// leaves a nil element or writes nothing at all. With needType false, the object must be
        /// exactly StatusData, and a derived type gets CreateUnknownTypeException, since no
        /// xsi:type would mark it. With needType true, an xsi:type of StatusData is written right
        /// after the start tag.
        /// </summary>
        void Write8_StatusData(string n, string ns, global::Calvetix.BELRARO.CBM20A.UVD.StatusData o, bool isNullable, bool needType)
        {
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType)
            {
                System.Type t = o.GetType();
                if (t != typeof(global::Calvetix.BELRARO.CBM20A.UVD.StatusData)) throw CreateUnknownTypeException(o);
            }

            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"StatusData", @"");
            // Enum fields go through WriteElementString, which escapes text. Each mapper throws
            // for a value that is none of its named members. The throw happens after
            // WriteStartElement, so the output is left with an open element.
            WriteElementString(@"ConnectionState", @"", Write1_EDeviceConnectionStates(((global::Calvetix.UniversalControl.Types.EDeviceConnectionStates)o.@ConnectionState)));
            WriteElementString(@"ReadyState", @"", Write2_EDeviceReadyStates(((global::Calvetix.UniversalControl.Types.EDeviceReadyStates)o.@ReadyState)));
            WriteElementString(@"RunState", @"", Write3_EDeviceRunStates(((global::Calvetix.UniversalControl.Types.EDeviceRunStates)o.@RunState)));
            WriteElementString(@"ErrorState", @"", Write4_EDeviceErrorStates(((global::Calvetix.UniversalControl.Types.EDeviceErrorStates)o.@ErrorState)));
            // XmlConvert writes booleans as lowercase true or false and formats numbers in the
            // invariant culture, so the output never depends on the current culture. For example,
            // 254.5 is written as 254.5, never 254,5, and infinities become INF and -INF. None of
            // these strings needs escaping, which is why the raw writer is used.
            WriteElementStringRaw(@"SystemIsReadyForRun", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@SystemIsReadyForRun)));
            WriteElementStringRaw(@"KeyLock", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@KeyLock)));
            WriteElementStringRaw(@"DataAcquisition", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@DataAcquisition)));
            WriteElementStringRaw(@"Lamp", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@Lamp)));
            WriteElementStringRaw(@"WavelengthMode", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@WavelengthMode)));
            WriteElementStringRaw(@"Wavelength1", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@Wavelength1)));
            WriteElementStringRaw(@"Wavelength2", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@Wavelength2)));
            WriteElementStringRaw(@"Signal1", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@Signal1)));
            WriteElementStringRaw(@"Signal2", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@Signal2)));
            WriteElementStringRaw(@"SampleEnergy", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@SampleEnergy)));
            WriteElementStringRaw(@"ReferenceEnergy", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@ReferenceEnergy)));
            WriteElementStringRaw(@"Response", @"", System.Xml.XmlConvert.ToString((System.Double)((double)o.@Response)));
            // Polarity uses the EnumPolarity type nested in MethodData, so the status output
            // shares its value names with the method settings.
            WriteElementString(@"Polarity", @"", Write7_EnumPolarity(((global::Calvetix.BELRARO.CBM20A.UVD.MethodData.EnumPolarity)o.@Polarity)));
            WriteElementStringRaw(@"UseTemperatureControl", @"", System.Xml.XmlConvert.ToString((System.Boolean)((System.Boolean)o.@UseTemperatureControl)));
            WriteElementStringRaw(@"CellTemperature_Actual", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@CellTemperature_Actual)));
            WriteElementStringRaw(@"CellTemperature", @"", System.Xml.XmlConvert.ToString((System.Double)((System.Double)o.@CellTemperature)));
            // Both operating-time counts are uint values written as plain decimal digits, from 0
            // up to 4294967295.
            WriteElementStringRaw(@"D2LampOperatingTime", @"", System.Xml.XmlConvert.ToString((System.UInt32)((uint)o.@D2LampOperatingTime)));
            WriteElementStringRaw(@"WLampOperatingTime", @"", System.Xml.XmlConvert.ToString((System.UInt32)((uint)o.@WLampOperatingTime)));
            WriteEndElement(o);
        }

        /// <summary>
        /// Only Reversed and Positive are accepted. Any other numeric value, such as
        /// (EnumPolarity)7, throws an exception whose message carries "7" and the enum's full name.
        /// </summary>
        string Write7_EnumPolarity(global::Calvetix.BELRARO.CBM20A.UVD.MethodData.EnumPolarity v)
        {
            string s = null;
            switch (v)
            {
                case global::Calvetix.BELRARO.CBM20A.UVD.MethodData.EnumPolarity.@Reversed: s = @"Reversed"; break;
                case global::Calvetix.BELRARO.CBM20A.UVD.MethodData.EnumPolarity.@Positive: s = @"Positive"; break;
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.BELRARO.CBM20A.UVD.MethodData.EnumPolarity");
            }
            return s;
        }

        /// <summary>
        /// Maps the three named error states to their member names. Any other value throws with its
        /// number, just as the Polarity mapper does.
        /// </summary>
        string Write4_EDeviceErrorStates(global::Calvetix.UniversalControl.Types.EDeviceErrorStates v)
        {
            string s = null;
            switch (v)
            {
                case global::Calvetix.UniversalControl.Types.EDeviceErrorStates.@eUnknown: s = @"eUnknown"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceErrorStates.@eError: s = @"eError"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceErrorStates.@eNoError: s = @"eNoError"; break;
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceErrorStates");
            }
            return s;
        }

        /// <summary>
        /// Maps the seven run states one by one to their own names. An undefined number throws
        /// rather than being written.
        /// </summary>
        string Write3_EDeviceRunStates(global::Calvetix.UniversalControl.Types.EDeviceRunStates v)
        {
            string s = null;
            switch (v)
            {
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.@eUnknown: s = @"eUnknown"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.@eRStandby: s = @"eRStandby"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.@eRIdle: s = @"eRIdle"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.@eRPrerun: s = @"eRPrerun"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.@eRInjecting: s = @"eRInjecting"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.@eRRun: s = @"eRRun"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceRunStates.@eRPostrun: s = @"eRPostrun"; break;
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceRunStates");
            }
            return s;
        }

        /// <summary>
        /// Covers eUnknown, eReady and eNotReady; every other value throws.
        /// </summary>
        string Write2_EDeviceReadyStates(global::Calvetix.UniversalControl.Types.EDeviceReadyStates v)
        {
            string s = null;
            switch (v)
            {
                case global::Calvetix.UniversalControl.Types.EDeviceReadyStates.@eUnknown: s = @"eUnknown"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceReadyStates.@eReady: s = @"eReady"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceReadyStates.@eNotReady: s = @"eNotReady"; break;
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceReadyStates");
            }
            return s;
        }

        /// <summary>
        /// Covers the four connection states; an unlisted value throws
        /// CreateInvalidEnumValueException.
        /// </summary>
        string Write1_EDeviceConnectionStates(global::Calvetix.UniversalControl.Types.EDeviceConnectionStates v)
        {
            string s = null;
            switch (v)
            {
                case global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.@eNotInitialized: s = @"eNotInitialized"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.@eOnline: s = @"eOnline"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.@eOffline: s = @"eOffline"; break;
                case global::Calvetix.UniversalControl.Types.EDeviceConnectionStates.@eMonitor: s = @"eMonitor"; break;
                default: throw CreateInvalidEnumValueException(((long)v).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Calvetix.UniversalControl.Types.EDeviceConnectionStates");
            }
            return s;
        }

        /// <summary>
        /// The body is empty because this writer registers no callbacks. The override has to exist
        /// because the base class declares InitCallbacks abstract.
        /// </summary>
        protected override void InitCallbacks()
        {
        }
    }
}
