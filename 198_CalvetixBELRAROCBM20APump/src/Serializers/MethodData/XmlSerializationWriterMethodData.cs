/*
 * Writes a pump method object as XML by driving the XmlSerializationWriter base class.
 * Write156_PumpMethod opens the document and passes the root object to Write155_MethodData, which
 * writes a PumpMethod element with a Version attribute and a fixed sequence of child elements.
 * That sequence includes two list wrappers: FlowProgram, whose items go to Write4_FlowProgramData,
 * and TimeProgram, whose items go to Write154_TimeProgramData. Write154_TimeProgramData in turn
 * hands each entry's command to Write153_CommandBase. The order of child elements in the output is
 * exactly the order of the write calls, so reordering calls changes the XML layout.
 */
using FlowProgramData = Calvetix.LCDriver.CommonData.FlowProgramData;
namespace Calvetix.BELRARO.CBM20A.Pump.Serializers.MethodData
{
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    using System;
    using System.Xml;
    using Calvetix.BELRARO.CBM20A.Pump;
    using Calvetix.BELRARO.CBM20A.Pump.Serializers;
    
    public partial class XmlSerializationWriterMethodData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Public entry point. A null argument still produces a document, containing a single nil
        /// PumpMethod element; a non-null argument that is not a MethodData fails at the cast below
        /// before anything else is written.
        /// </summary>
        public void Write156_PumpMethod(object o) {
            this.WriteStartDocument();
            if ((o == null)) {
                this.WriteNullTagLiteral("PumpMethod", "");
                return;
            }
            // Marks the next element as the document's top-level element for the base writer, so
            // it must come after WriteStartDocument and before the root element is started.
            this.TopLevelElement();
            // isNullable is true and needType is false, so the root gets the exact-type check and
            // no xsi:type attribute.
            this.Write155_MethodData("PumpMethod", "", ((Calvetix.BELRARO.CBM20A.Pump.MethodData)(o)), true, false);
        }
        
        /// <summary>
        /// Writes one MethodData as element n in namespace ns. When o is null, a nil tag is written
        /// only if isNullable is set; otherwise nothing is emitted. needType true adds an xsi:type
        /// attribute and skips the exact-type check.
        /// </summary>
        private void Write155_MethodData(string n, string ns, Calvetix.BELRARO.CBM20A.Pump.MethodData o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            System.Type t;
            // Only the exact MethodData type is accepted here. An instance of any derived type
            // throws through CreateUnknownTypeException, because there is no branch for writing
            // subclasses.
            if ((needType == false)) {
                t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.Pump.MethodData))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            // Passing o lets the base writer track this object while its element is open; it is
            // paired with WriteEndElement(o) at the end of the method.
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) {
                this.WriteXsiType("MethodData", "");
            }
            // The attribute has to be written before any child element. Moving this call below the
            // first WriteElementString would leave the writer unable to attach it to the start
            // tag.
            this.WriteAttribute("Version", "", System.Xml.XmlConvert.ToString(o.Version));
            // The enum values are turned into their XML text by helper writers and then written as
            // escaped element text.
            this.WriteElementString("Type", "", this.Write1_EnumComponentID(o.Type));
            this.WriteElementString("PressureUnit", "", this.Write2_EnumPressureUnitType(o.PressureUnit));
            this.WriteElementString("ConfigurationXml", "", o.ConfigurationXml);
            // The Raw variants skip escaping because XmlConvert already yields plain invariant
            // text. For example, true becomes "true" and 2.5 becomes "2.5", regardless of the
            // current culture.
            this.WriteElementStringRaw("UseAdvancedGradientSetting", "", System.Xml.XmlConvert.ToString(((bool)(o.UseAdvancedGradientSetting))));
            this.WriteElementStringRaw("StopTime", "", System.Xml.XmlConvert.ToString(((double)(o.StopTime))));
            // A null list produces no FlowProgram element at all. An empty list produces an empty
            // FlowProgram wrapper, and a list of two entries produces a wrapper with two
            // FlowProgramData children.
            global::System.Collections.Generic.List<FlowProgramData> flowPrograms = ((global::System.Collections.Generic.List<FlowProgramData>)(o.FlowProgram));
            int flowIndex;
            if ((flowPrograms != null)) {
                this.WriteStartElement("FlowProgram", "", null, false);
                for (flowIndex = 0; (flowIndex < ((global::System.Collections.ICollection)(flowPrograms)).Count); flowIndex = (flowIndex + 1)) {
                    // Items are written with isNullable true, so a null entry still appears as a
                    // nil FlowProgramData element and the remaining entries keep their positions.
                    this.Write4_FlowProgramData("FlowProgramData", "", ((FlowProgramData)(flowPrograms[flowIndex])), true, false);
                }
                // Closes the FlowProgram wrapper opened above; the start and end calls must stay
                // paired inside the null check.
                WriteEndElement();
            }
            this.WriteElementStringRaw("Flow", "", System.Xml.XmlConvert.ToString(((double)(o.Flow))));
            this.WriteElementStringRaw("PercentB", "", System.Xml.XmlConvert.ToString(((double)(o.PercentB))));
            this.WriteElementStringRaw("PercentC", "", System.Xml.XmlConvert.ToString(((double)(o.PercentC))));
            this.WriteElementStringRaw("PercentD", "", System.Xml.XmlConvert.ToString(((double)(o.PercentD))));
            // These values are passed to XmlConvert.ToString without a cast, so the overload, and
            // with it the text format, follows the declared type of each property.
            this.WriteElementStringRaw("CurveB", "", System.Xml.XmlConvert.ToString(o.CurveB));
            this.WriteElementStringRaw("CurveC", "", System.Xml.XmlConvert.ToString(o.CurveC));
            this.WriteElementStringRaw("CurveD", "", System.Xml.XmlConvert.ToString(o.CurveD));
            this.WriteElementStringRaw("MinimumPressureLimit", "", System.Xml.XmlConvert.ToString(((double)(o.MinimumPressureLimit))));
            this.WriteElementStringRaw("MaximumPressureLimit", "", System.Xml.XmlConvert.ToString(((double)(o.MaximumPressureLimit))));
            // Follows the same rules as the flow program list: null means no TimeProgram element,
            // and empty means an empty wrapper.
            global::System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData> timePrograms = ((global::System.Collections.Generic.List<Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData>)(o.TimeProgram));
            if ((timePrograms != null)) {
                this.WriteStartElement("TimeProgram", "", null, false);
                for (int timeIndex = 0; (timeIndex < ((global::System.Collections.ICollection)(timePrograms)).Count); timeIndex = (timeIndex + 1)) {
                    // Each entry is written as a TimeProgramData element, and a null entry becomes
                    // a nil tag.
                    this.Write154_TimeProgramData("TimeProgramData", "", ((Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData)(timePrograms[timeIndex])), true, false);
                }
                WriteEndElement();
            }
            this.WriteElementStringRaw("PumpA_MixingPercentB", "", System.Xml.XmlConvert.ToString(((double)(o.PumpA_MixingPercentB))));
            this.WriteElementStringRaw("PumpA_MixingPercentC", "", System.Xml.XmlConvert.ToString(((double)(o.PumpA_MixingPercentC))));
            this.WriteElementStringRaw("PumpA_MixingPercentD", "", System.Xml.XmlConvert.ToString(((double)(o.PumpA_MixingPercentD))));
            this.WriteElementStringRaw("PumpB_MixingPercentB", "", System.Xml.XmlConvert.ToString(((double)(o.PumpB_MixingPercentB))));
            this.WriteElementStringRaw("PumpB_MixingPercentC", "", System.Xml.XmlConvert.ToString(((double)(o.PumpB_MixingPercentC))));
            this.WriteElementStringRaw("PumpB_MixingPercentD", "", System.Xml.XmlConvert.ToString(((double)(o.PumpB_MixingPercentD))));
            this.WriteElementStringRaw("PumpC_MixingPercentB", "", System.Xml.XmlConvert.ToString(((double)(o.PumpC_MixingPercentB))));
            this.WriteElementStringRaw("PumpC_MixingPercentC", "", System.Xml.XmlConvert.ToString(((double)(o.PumpC_MixingPercentC))));
            this.WriteElementStringRaw("PumpC_MixingPercentD", "", System.Xml.XmlConvert.ToString(((double)(o.PumpC_MixingPercentD))));
            // The solenoid valve values are written as escaped text, so any markup characters in
            // them are stored as text.
            this.WriteElementString("SolenoidValveA", "", o.SolenoidValveA);
            this.WriteElementString("SolenoidValveB", "", o.SolenoidValveB);
            this.WriteElementString("SolenoidValveC", "", o.SolenoidValveC);
            this.WriteElementStringRaw("UseCompressibilitySetting", "", System.Xml.XmlConvert.ToString(((bool)(o.UseCompressibilitySetting))));
            // The compressibility settings are written as a value element followed by its mode
            // element, for each pump and each line A to D, in a fixed order.
            this.WriteElementStringRaw("PumpA_CompressA_Value", "", System.Xml.XmlConvert.ToString(((double)(o.PumpA_CompressA_Value))));
            this.WriteElementStringRaw("PumpA_CompressA_Mode", "", System.Xml.XmlConvert.ToString(((bool)(o.PumpA_CompressA_Mode))));
            this.WriteElementStringRaw("PumpA_CompressB_Value", "", System.Xml.XmlConvert.ToString(((double)(o.PumpA_CompressB_Value))));
            this.WriteElementStringRaw("PumpA_CompressB_Mode", "", System.Xml.XmlConvert.ToString(((bool)(o.PumpA_CompressB_Mode))));
            this.WriteElementStringRaw("PumpA_CompressC_Value", "", System.Xml.XmlConvert.ToString(((double)(o.PumpA_CompressC_Value))));
            this.WriteElementStringRaw("PumpA_CompressC_Mode", "", System.Xml.XmlConvert.ToString(((bool)(o.PumpA_CompressC_Mode))));
            this.WriteElementStringRaw("PumpA_CompressD_Value", "", System.Xml.XmlConvert.ToString(((double)(o.PumpA_CompressD_Value))));
            this.WriteElementStringRaw("PumpA_CompressD_Mode", "", System.Xml.XmlConvert.ToString(((bool)(o.PumpA_CompressD_Mode))));
            this.WriteElementStringRaw("PumpB_CompressA_Value", "", System.Xml.XmlConvert.ToString(((double)(o.PumpB_CompressA_Value))));
            this.WriteElementStringRaw("PumpB_CompressA_Mode", "", System.Xml.XmlConvert.ToString(((bool)(o.PumpB_CompressA_Mode))));
            this.WriteElementStringRaw("PumpB_CompressB_Value", "", System.Xml.XmlConvert.ToString(((double)(o.PumpB_CompressB_Value))));
            this.WriteElementStringRaw("PumpB_CompressB_Mode", "", System.Xml.XmlConvert.ToString(((bool)(o.PumpB_CompressB_Mode))));
            this.WriteElementStringRaw("PumpB_CompressC_Value", "", System.Xml.XmlConvert.ToString(((double)(o.PumpB_CompressC_Value))));
            this.WriteElementStringRaw("PumpB_CompressC_Mode", "", System.Xml.XmlConvert.ToString(((bool)(o.PumpB_CompressC_Mode))));
            this.WriteElementStringRaw("PumpB_CompressD_Value", "", System.Xml.XmlConvert.ToString(((double)(o.PumpB_CompressD_Value))));
            this.WriteElementStringRaw("PumpB_CompressD_Mode", "", System.Xml.XmlConvert.ToString(((bool)(o.PumpB_CompressD_Mode))));
            this.WriteElementStringRaw("PumpC_CompressA_Value", "", System.Xml.XmlConvert.ToString(((double)(o.PumpC_CompressA_Value))));
            this.WriteElementStringRaw("PumpC_CompressA_Mode", "", System.Xml.XmlConvert.ToString(((bool)(o.PumpC_CompressA_Mode))));
            this.WriteElementStringRaw("PumpC_CompressB_Value", "", System.Xml.XmlConvert.ToString(((double)(o.PumpC_CompressB_Value))));
            this.WriteElementStringRaw("PumpC_CompressB_Mode", "", System.Xml.XmlConvert.ToString(((bool)(o.PumpC_CompressB_Mode))));
            this.WriteElementStringRaw("PumpC_CompressC_Value", "", System.Xml.XmlConvert.ToString(((double)(o.PumpC_CompressC_Value))));
            this.WriteElementStringRaw("PumpC_CompressC_Mode", "", System.Xml.XmlConvert.ToString(((bool)(o.PumpC_CompressC_Mode))));
            this.WriteElementStringRaw("PumpC_CompressD_Value", "", System.Xml.XmlConvert.ToString(((double)(o.PumpC_CompressD_Value))));
            this.WriteElementStringRaw("PumpC_CompressD_Mode", "", System.Xml.XmlConvert.ToString(((bool)(o.PumpC_CompressD_Mode))));
            // The purge line and purge time fields use XmlConvert overloads chosen by their
            // property types, in the same way as the curve fields.
            this.WriteElementStringRaw("PurgeLine1st", "", System.Xml.XmlConvert.ToString(o.PurgeLine1st));
            this.WriteElementStringRaw("PurgeLine2nd", "", System.Xml.XmlConvert.ToString(o.PurgeLine2nd));
            this.WriteElementStringRaw("PurgeLine3rd", "", System.Xml.XmlConvert.ToString(o.PurgeLine3rd));
            this.WriteElementStringRaw("PurgeLine4th", "", System.Xml.XmlConvert.ToString(o.PurgeLine4th));
            this.WriteElementStringRaw("PurgeTime1st", "", System.Xml.XmlConvert.ToString(o.PurgeTime1st));
            this.WriteElementStringRaw("PurgeTime2nd", "", System.Xml.XmlConvert.ToString(o.PurgeTime2nd));
            this.WriteElementStringRaw("PurgeTime3rd", "", System.Xml.XmlConvert.ToString(o.PurgeTime3rd));
            this.WriteElementStringRaw("PurgeTime4th", "", System.Xml.XmlConvert.ToString(o.PurgeTime4th));
            this.WriteElementStringRaw("InitConcReplacement", "", System.Xml.XmlConvert.ToString(((bool)(o.InitConcReplacement))));
            this.WriteElementStringRaw("InitConcReplacementTime", "", System.Xml.XmlConvert.ToString(o.InitConcReplacementTime));
            // Closes PumpMethod and ends the base writer's tracking of o, which began when the
            // element was started.
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Uses the same contract as Write155_MethodData for null handling, isNullable, needType
        /// and the exact-type check, applied here to TimeProgramData.
        /// </summary>
        private void Write154_TimeProgramData(string n, string ns, Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if (needType) {
                this.WriteXsiType("TimeProgramData", "");
            }
            // Time is written first, so it precedes Command and Comment inside every
            // TimeProgramData element.
            this.WriteElementStringRaw("Time", "", System.Xml.XmlConvert.ToString(((double)(o.Time))));
            // isNullable is false here, so a null Command writes no Command element at all, unlike
            // null list items, which become nil tags.
            this.Write153_CommandBase("Command", "", ((Calvetix.BELRARO.CBM20A.LCBase.CommandBase)(o.Command)), false, false);
            this.WriteElementString("Comment", "", o.Comment);
            // Closes the TimeProgramData element and ends the tracking of o that WriteStartElement
            // began above.
            this.WriteEndElement(o);
        }
    }
}
