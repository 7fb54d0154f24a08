/*
 * Turns a MethodData object into XML through the XmlSerializationWriter base. Write155_RFMethod is
 * the entry point: it starts the document and writes an RFMethod element. If the object is null,
 * it writes a nil literal instead; otherwise it hands off to Write154_MethodData.
 * Write154_MethodData writes a Version attribute and then one child element per setting, in a
 * fixed order. It ends with a TimeProgram wrapper, and each entry in that wrapper is written by
 * Write153_TimeProgramData, which writes Time, Command and Comment. All output goes to the writer
 * state held by the base class, so the calls must nest in this order.
 */
using Calvetix.BELRARO.CBM20A.LCBase;
using System;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Calvetix.BELRARO.CBM20A.FLD.Serializers.MethodData
{
    public partial class XmlSerializationWriterMethodData : XmlSerializationWriter
    {
        #region Write Methods
        public void Write155_RFMethod(object o)
        {
            // The document start has to come before any element, including the nil literal written
            // for a null input.
            WriteStartDocument();
            if (o == null) {
                base.WriteNullTagLiteral("RFMethod", "");
                return;
            }
            // Flags the coming element as the top-level one before Write154_MethodData opens it.
            base.TopLevelElement();
            // needType is false here, so the root never gets an xsi:type, and a subclass of
            // MethodData is rejected by the exact type check below.
            Write154_MethodData("RFMethod", "", ((Calvetix.BELRARO.CBM20A.FLD.MethodData)o), true, false);
        }

        private void Write154_MethodData(string n, string ns, Calvetix.BELRARO.CBM20A.FLD.MethodData o, bool isNullable, bool needType)
        {
            // With a null object and isNullable false, nothing at all is written, not even an
            // empty element.
            if (o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType)
            {
                // The exact-type comparison fails for derived types as well as unrelated ones, and
                // it throws instead of writing a partial element.
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.FLD.MethodData)) throw CreateUnknownTypeException(o);
            }

            WriteStartElement(n, ns, o, false, null);
            if (needType)  WriteXsiType("MethodData", "");

            // Version is cast to int, so the attribute holds the number itself, for example "3",
            // and not a name.
            WriteAttribute("Version", "", System.Xml.XmlConvert.ToString(((int)o.Version)));
            // Type and Model are written as the text returned by the two enum writer methods, not
            // as their numeric values.
            WriteElementString("Type", "", Write1_EnumComponentID(((Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID)o.Type)));
            WriteElementString("Model", "", Write2_EnumFldType(((Calvetix.BELRARO.CBM20A.CommonData.EnumFldType)o.Model)));
            WriteElementString("ConfigurationXml", "", ((string)o.ConfigurationXml));
            // The raw writer skips escaping, which these values don't need: XmlConvert gives
            // invariant-culture text such as "true", "false" or "1.5" for bools and doubles.
            WriteElementStringRaw("DataAcquisition", "", System.Xml.XmlConvert.ToString(((bool)o.DataAcquisition)));
            WriteElementStringRaw("UseAcquisitionStopTime", "", System.Xml.XmlConvert.ToString(((bool)o.UseAcquisitionStopTime)));
            WriteElementStringRaw("AcquisitionStopTime", "", System.Xml.XmlConvert.ToString(((double)o.AcquisitionStopTime)));
            // The int casts on these settings write them as plain numbers, so an enum-typed
            // property would come out as its underlying value.
            WriteElementStringRaw("Lamp", "", System.Xml.XmlConvert.ToString(((int)o.Lamp)));
            WriteElementStringRaw("WavelengthMode", "", System.Xml.XmlConvert.ToString(((int)o.WavelengthMode)));
            WriteElementStringRaw("EmissionWavelength1_ZeroOrder", "", System.Xml.XmlConvert.ToString(((bool)o.EmissionWavelength1_ZeroOrder)));
            WriteElementStringRaw("ExcitationWavelength1", "", System.Xml.XmlConvert.ToString(((double)o.ExcitationWavelength1)));
            WriteElementStringRaw("EmissionWavelength1", "", System.Xml.XmlConvert.ToString(((double)o.EmissionWavelength1)));
            WriteElementStringRaw("ExcitationWavelength2", "", System.Xml.XmlConvert.ToString(((double)o.ExcitationWavelength2)));
            WriteElementStringRaw("EmissionWavelength2", "", System.Xml.XmlConvert.ToString(((double)o.EmissionWavelength2)));
            WriteElementStringRaw("ExcitationWavelength3", "", System.Xml.XmlConvert.ToString(((double)o.ExcitationWavelength3)));
            WriteElementStringRaw("EmissionWavelength3", "", System.Xml.XmlConvert.ToString(((double)o.EmissionWavelength3)));
            WriteElementStringRaw("ExcitationWavelength4", "", System.Xml.XmlConvert.ToString(((double)o.ExcitationWavelength4)));
            WriteElementStringRaw("EmissionWavelength4", "", System.Xml.XmlConvert.ToString(((double)o.EmissionWavelength4)));
            WriteElementStringRaw("SamplingRateSelectMode", "", System.Xml.XmlConvert.ToString(((int)o.SamplingRateSelectMode)));
            WriteElementStringRaw("SamplingRate", "", System.Xml.XmlConvert.ToString(((int)o.SamplingRate)));
            WriteElementStringRaw("Response", "", System.Xml.XmlConvert.ToString(((int)o.Response)));
            WriteElementStringRaw("Gain", "", System.Xml.XmlConvert.ToString(((int)o.Gain)));
            WriteElementStringRaw("Sensitivity", "", System.Xml.XmlConvert.ToString(((int)o.Sensitivity)));
            WriteElementStringRaw("UseTemperatureControl", "", System.Xml.XmlConvert.ToString(((bool)o.UseTemperatureControl)));
            WriteElementStringRaw("CellTemperature", "", System.Xml.XmlConvert.ToString(((double)o.CellTemperature)));
            WriteElementStringRaw("AutoZero", "", System.Xml.XmlConvert.ToString(((bool)o.AutoZero)));
            WriteElementStringRaw("AnalogOutput1Mode", "", System.Xml.XmlConvert.ToString(((int)o.AnalogOutput1Mode)));
            WriteElementStringRaw("AnalogOutput1Range", "", System.Xml.XmlConvert.ToString(((int)o.AnalogOutput1Range)));
            WriteElementStringRaw("AnalogOutput2Mode", "", System.Xml.XmlConvert.ToString(((int)o.AnalogOutput2Mode)));
            // The order of these WriteElement calls is the order of the children in the output, so
            // moving a line changes the document layout.
            WriteElementStringRaw("AnalogOutput2Range", "", System.Xml.XmlConvert.ToString(((int)o.AnalogOutput2Range)));
            {
                System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData> a = (System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData>)o.TimeProgram;
                // A null list leaves out the TimeProgram element entirely. An empty list still
                // writes an empty TimeProgram wrapper.
                if (((System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData>)a) != null)
                {
                    WriteStartElement("TimeProgram", "", null, false);
                    for (int ia = 0; ia < ((System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData>)a).Count; ia++)
                    {
                        // isNullable is true, so a null entry in the list becomes a nil
                        // TimeProgramData element and keeps its position instead of being skipped.
                        Write153_TimeProgramData("TimeProgramData", "", ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData)((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData)((System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData>)a)[ia])), true, false);
                    }
                    WriteEndElement();
                }
            }
            WriteEndElement(o);
        }
        private void Write153_TimeProgramData(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData o, bool isNullable, bool needType)
        {
            // The cast to object makes this a reference check, so any == operator defined on
            // TimeProgramData plays no part.
            if ((object)o == null)
            {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType)
            {
                System.Type t = o.GetType();
                if (t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData)) throw CreateUnknownTypeException(o);
            }

            WriteStartElement(n, ns, o, false, null);
            if (needType)  WriteXsiType("TimeProgramData", "");

            // Time is written first, so it comes before Command and Comment inside every entry.
            WriteElementStringRaw("Time", "", System.Xml.XmlConvert.ToString(((double)o.Time)));
            // Command is passed with isNullable and needType both false, so Write152_CommandBase
            // decides what, if anything, a null or derived command produces.
            Write152_CommandBase("Command", "", ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.CommandBase)o.Command), false, false);
            WriteElementString("Comment", "", ((string)o.Comment));
            WriteEndElement(o);
        }
        #endregion
        /// <summary>
        /// This override registers no callbacks, so every type is written only through the explicit
        /// Write methods above.
        /// </summary>
        protected override void InitCallbacks() { }
    }
}
