/*
 * Serializes a RID method-data object to XML. The public entry point opens the document and writes
 * the RIDMethod root. Write211_MethodData puts Version on that root as an attribute, writes the
 * settings as child elements in a fixed order, and then writes a TimeProgram wrapper. Inside the
 * wrapper, each entry goes to Write210_TimeProgramData, which hands its command to
 * Write209_CommandBase. Enum-typed settings are turned into text by the Write1 to Write5 helpers.
 */
namespace Calvetix.LCDriver.CBM20A.RID.Serializers.MethodData {
    using System.Xml.Serialization;

    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Entry point for the whole document. WriteStartDocument runs before the null check, so a
        /// null argument still produces a complete document holding one nil RIDMethod element. Any
        /// non-null argument that is not a MethodData makes the cast throw InvalidCastException.
        /// </summary>
        public void Write212_RIDMethod(object o) {
            WriteStartDocument();
            if (o == null) {
                WriteNullTagLiteral(@"RIDMethod", @"");
                return;
            }
            // Marks the next element as the top-level one before the root is written.
            TopLevelElement();
            Write211_MethodData(@"RIDMethod", @"", ((global::Calvetix.LCDriver.CBM20A.RID.MethodData)o), true, false);
        }
        
        private void Write211_MethodData(string n, string ns, global::Calvetix.LCDriver.CBM20A.RID.MethodData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // needType is false on every call in this class, so only the exact type is accepted
            // and a derived subclass throws.
            if (!needType && ((object)o.GetType() != typeof(global::Calvetix.LCDriver.CBM20A.RID.MethodData))) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"MethodData", @"");
            // Version has to be written here, while the start tag is still open, because
            // attributes cannot follow child content.
            WriteAttribute(@"Version", @"", ((string)global::System.Xml.XmlConvert.ToString((o.Version))));
            WriteElementString(@"Type", @"", Write1_EnumComponentID(o.@Type));
            WriteElementString(@"Model", @"", Write2_EnumRidType(o.@Model));
            WriteElementString(@"ConfigurationXml", @"", ((string)o.@ConfigurationXml));
            // Raw writes skip escaping, which XmlConvert output does not need. Strings that may
            // hold markup, such as ConfigurationXml, go through WriteElementString instead.
            WriteElementStringRaw(@"DataAcquisition", @"", ((string)global::System.Xml.XmlConvert.ToString((o.@DataAcquisition))));
            WriteElementStringRaw(@"UseAcquisitionStopTime", @"", ((string)global::System.Xml.XmlConvert.ToString((o.@UseAcquisitionStopTime))));
            // XmlConvert formats with invariant rules whatever the current culture: 12.5 becomes
            // "12.5" and never "12,5", and positive infinity becomes "INF".
            WriteElementStringRaw(@"AcquisitionStopTime", @"", ((string)global::System.Xml.XmlConvert.ToString((double)(o.@AcquisitionStopTime))));
            WriteElementString(@"Mode", @"", Write3_EnumMode(o.@Mode));
            WriteElementStringRaw(@"SamplingRateSelectMode", @"", ((string)global::System.Xml.XmlConvert.ToString((o.@SamplingRateSelectMode))));
            WriteElementStringRaw(@"SamplingRate", @"", ((string)global::System.Xml.XmlConvert.ToString((o.@SamplingRate))));
            WriteElementStringRaw(@"Response", @"", ((string)global::System.Xml.XmlConvert.ToString((o.@Response))));
            WriteElementStringRaw(@"Sensitivity", @"", ((string)global::System.Xml.XmlConvert.ToString((o.@Sensitivity))));
            WriteElementString(@"Polarity", @"", Write4_EnumPolarity(o.@Polarity));
            WriteElementStringRaw(@"UseTemperatureControl", @"", ((string)global::System.Xml.XmlConvert.ToString((o.@UseTemperatureControl))));
            WriteElementStringRaw(@"CellTemperature", @"", ((string)global::System.Xml.XmlConvert.ToString((double)(o.@CellTemperature))));
            WriteElementStringRaw(@"AutoZero", @"", ((string)global::System.Xml.XmlConvert.ToString((o.@AutoZero))));
            WriteElementStringRaw(@"IntensityUnit", @"", ((string)global::System.Xml.XmlConvert.ToString((o.@IntensityUnit))));
            WriteElementStringRaw(@"AuxRange", @"", ((string)global::System.Xml.XmlConvert.ToString((o.@AuxRange))));
            WriteElementString(@"RecycleMode", @"", Write5_EnumRecycleMode(o.@RecycleMode));
            WriteElementStringRaw(@"RecycleThresholdLevel", @"", ((string)global::System.Xml.XmlConvert.ToString((double)(o.@RecycleThresholdLevel))));
            WriteElementStringRaw(@"RecycleValveDelayTime", @"", ((string)global::System.Xml.XmlConvert.ToString((double)(o.@RecycleValveDelayTime))));
            WriteElementStringRaw(@"RecorderSyncWithIntegratorRange", @"", ((string)global::System.Xml.XmlConvert.ToString((o.@RecorderSyncWithIntegratorRange))));
            WriteElementStringRaw(@"RecorderOutputRange", @"", ((string)global::System.Xml.XmlConvert.ToString((double)(o.@RecorderOutputRange))));
            WriteElementStringRaw(@"DetectorPurgeTime", @"", ((string)global::System.Xml.XmlConvert.ToString((o.@DetectorPurgeTime))));
            WriteElementStringRaw(@"ExecuteDetectorPurge", @"", ((string)global::System.Xml.XmlConvert.ToString((o.@ExecuteDetectorPurge))));
            // A null list writes no TimeProgram element at all, while an empty list writes an
            // empty TimeProgram element, so a reader can tell the two cases apart.
            System.Collections.Generic.List<global::Calvetix.LCDriver.CommonData.TimeProgramData> timeProgram = o.@TimeProgram;
            if (timeProgram != null) {
                WriteStartElement(@"TimeProgram", @"", null, false);
                for (int index = 0; index < ((System.Collections.ICollection)timeProgram).Count; index++) {
                    // isNullable is true, so a null entry becomes a nil TimeProgramData element
                    // instead of being dropped, and every entry keeps its position in the list.
                    Write210_TimeProgramData(@"TimeProgramData", @"", ((global::Calvetix.LCDriver.CommonData.TimeProgramData)timeProgram[index]), true, false);
                }
                WriteEndElement();
            }
            // Closes the MethodData element opened above, after all children including
            // TimeProgram.
            WriteEndElement(o);
        }
        
        private void Write210_TimeProgramData(string n, string ns, global::Calvetix.LCDriver.CommonData.TimeProgramData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType && ((object)o.GetType() != typeof(global::Calvetix.LCDriver.CommonData.TimeProgramData))) throw CreateUnknownTypeException(o);
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType(@"TimeProgramData", @"");
            // Time comes first inside each entry, written with the same invariant double
            // formatting as the method settings.
            WriteElementStringRaw(@"Time", @"", ((string)global::System.Xml.XmlConvert.ToString((double)(o.@Time))));
            // isNullable is false here, so a null Command adds nothing and the entry goes straight
            // from Time to Comment.
            Write209_CommandBase(@"Command", @"", o.@Command, false, false);
            WriteElementString(@"Comment", @"", ((string)o.@Comment));
            WriteEndElement(o);
        }
    }
}
