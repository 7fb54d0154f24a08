/*
 * Writes an AutoPurgeMethodData object as XML under a root element named AutoPurgeMethod.
 * Write3_AutoPurgeMethod opens the document and handles a null object, then
 * Write2_AutoPurgeMethodData emits the array members as wrapped item lists and each scalar as its
 * own element, in a fixed order.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.AutoPurgeMethodData {
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using System.Xml.Serialization.Configuration;
    using Calvetix.BELRARO.CBM20A.CommonData;
    
    
    public class XmlSerializationWriterAutoPurgeMethodData : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Top-level entry: a null object writes a nil root tag, and anything else must be exactly
        /// AutoPurgeMethodData.
        /// </summary>
        public void Write3_AutoPurgeMethod(object o) {
            WriteStartDocument();
            if ((o == null)) {
                WriteNullTagLiteral(@"AutoPurgeMethod", @"");
                return;
            }
            // Marks the next element as the document root before Write2 opens it.
            TopLevelElement();
            Write2_AutoPurgeMethodData(@"AutoPurgeMethod", @"", ((Calvetix.BELRARO.CBM20A.CommonData.AutoPurgeMethodData)(o)), true, false);
        }
        
        /// <summary>
        /// n and ns give the element name and namespace. needType false means no xsi:type is
        /// written, so the object's runtime type must equal AutoPurgeMethodData; a subclass throws.
        /// </summary>
        private void Write2_AutoPurgeMethodData(string n, string ns, Calvetix.BELRARO.CBM20A.CommonData.AutoPurgeMethodData o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.CommonData.AutoPurgeMethodData))) {
                    throw CreateUnknownTypeException(((object)(o)));
                }
            }
            WriteStartElement(n, ns, ((object)(o)), false, null);
            if (needType) {
                WriteXsiType(@"AutoPurgeMethodData", @"");
            }
            // Null arrays are left out entirely, while an empty array still writes an empty
            // <PurgeLine/> wrapper, so a reader can tell the two apart.
            int[] a_9 = ((int[])(o.PurgeLine));
            if ((a_9 != null)) {
                WriteStartElement(@"PurgeLine", @"", null, false);
                for (int ia_9 = 0; (ia_9 < a_9.Length); ia_9++) {
                    // Each value becomes an <int> child in invariant format; for example, {3, 5}
                    // writes <PurgeLine><int>3</int><int>5</int></PurgeLine>.
                    WriteElementStringRaw(@"int", @"", System.Xml.XmlConvert.ToString(((int)(a_9[ia_9]))));
                }
                WriteEndElement();
            }
            int[] a_11 = ((int[])(o.PurgeTime));
            if ((a_11 != null)) {
                WriteStartElement(@"PurgeTime", @"", null, false);
                for (int ia_11 = 0; (ia_11 < a_11.Length); ia_11++) {
                    WriteElementStringRaw(@"int", @"", System.Xml.XmlConvert.ToString(((int)(a_11[ia_11]))));
                }
                WriteEndElement();
            }
            // Scalars are always written, even at their default values; booleans come out as
            // "true" or "false".
            WriteElementStringRaw(@"PurgeSampler", @"", System.Xml.XmlConvert.ToString(((bool)(o.PurgeSampler))));
            // Both sampler settings are cast to byte before formatting, so their text is the
            // numeric value 0 through 255.
            WriteElementStringRaw(@"SamplerRinseType", @"", System.Xml.XmlConvert.ToString(((byte)(o.SamplerRinseType))));
            WriteElementStringRaw(@"SamplerRinsingPortSolution", @"", System.Xml.XmlConvert.ToString(((byte)(o.SamplerRinsingPortSolution))));
            double[] a_21 = ((double[])(o.SamplerPurgeTime));
            if ((a_21 != null)) {
                WriteStartElement(@"SamplerPurgeTime", @"", null, false);
                for (int ia_21 = 0; (ia_21 < a_21.Length); ia_21++) {
                    WriteElementStringRaw(@"double", @"", System.Xml.XmlConvert.ToString(((double)(a_21[ia_21]))));
                }
                WriteEndElement();
            }
            WriteElementStringRaw(@"InitConc", @"", System.Xml.XmlConvert.ToString(((bool)(o.InitConc))));
            // Doubles use XmlConvert's round-trip format; for example, 1.5 writes "1.5", and
            // positive infinity writes "INF".
            WriteElementStringRaw(@"InitConcTime", @"", System.Xml.XmlConvert.ToString(((double)(o.InitConcTime))));
            WriteElementStringRaw(@"WaitTime", @"", System.Xml.XmlConvert.ToString(((double)(o.WaitTime))));
            WriteElementStringRaw(@"Flow", @"", System.Xml.XmlConvert.ToString(((double)(o.Flow))));
            WriteElementStringRaw(@"FlowB", @"", System.Xml.XmlConvert.ToString(((double)(o.FlowB))));
            WriteElementStringRaw(@"FlowC", @"", System.Xml.XmlConvert.ToString(((double)(o.FlowC))));
            WriteElementStringRaw(@"FlowD", @"", System.Xml.XmlConvert.ToString(((double)(o.FlowD))));
            WriteElementStringRaw(@"PumpOnAfterPurge", @"", System.Xml.XmlConvert.ToString(((bool)(o.PumpOnAfterPurge))));
            WriteElementStringRaw(@"OvenOnAfterPurge", @"", System.Xml.XmlConvert.ToString(((bool)(o.OvenOnAfterPurge))));
            // Closes the root element opened above, after the last scalar.
            WriteEndElement(((object)(o)));
        }
        
        /// <summary>
        /// Registers nothing; this writer needs no type callbacks.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}
