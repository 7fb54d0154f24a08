namespace Calvetix.BELRARO.CBM20A.CommonData.Serializers.AutoPurgeMethodData
{
    using System.Xml.Serialization;
    
    public class XmlSerializationWriterAutoPurgeMethodData : System.Xml.Serialization.XmlSerializationWriter
    {
        public void Write3_AutoPurgeMethod(object o)
        {
            WriteStartDocument();
            if ((o == null))
            {
                WriteNullTagLiteral(@"AutoPurgeMethod", @"");
                return;
            }
            TopLevelElement();
            Write2_AutoPurgeMethodData(@"AutoPurgeMethod", @"", ((Calvetix.BELRARO.CBM20A.CommonData.AutoPurgeMethodData)(o)), true, false);
        }
        
        private void Write2_AutoPurgeMethodData(string n, string ns, Calvetix.BELRARO.CBM20A.CommonData.AutoPurgeMethodData o, bool isNullable, bool needType)
        {
            if ((o == null))
            {
                if (isNullable)
                {
                    WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false))
            {
                System.Type t = o.GetType();
                if ((t != typeof(Calvetix.BELRARO.CBM20A.CommonData.AutoPurgeMethodData)))
                {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if ((needType == true))
            {
                WriteXsiType(@"AutoPurgeMethodData", @"");
            }
            int[] a_0 = ((int[])(o.PurgeLine));
            if ((a_0 != null))
            {
                WriteStartElement(@"PurgeLine", @"", null, false);
                for (int ia_0 = 0; (ia_0 < a_0.Length); ia_0++)
                {
                    WriteElementStringRaw(@"int", @"", System.Xml.XmlConvert.ToString(((int)(a_0[ia_0]))));
                }
                WriteEndElement();
            }
            int[] a_1 = ((int[])(o.PurgeTime));
            if ((a_1 != null))
            {
                WriteStartElement(@"PurgeTime", @"", null, false);
                for (int ia_1 = 0; (ia_1 < a_1.Length); ia_1++)
                {
                    WriteElementStringRaw(@"int", @"", System.Xml.XmlConvert.ToString(((int)(a_1[ia_1]))));
                }
                WriteEndElement();
            }
            WriteElementStringRaw(@"PurgeSampler", @"", System.Xml.XmlConvert.ToString(((int)(o.PurgeSampler))));
            WriteElementStringRaw(@"SamplerRinseType", @"", System.Xml.XmlConvert.ToString(((int)(o.SamplerRinseType))));
            WriteElementStringRaw(@"SamplerRinsingPortSolution", @"", System.Xml.XmlConvert.ToString(((short)(o.SamplerRinsingPortSolution))));
            double[] a_2 = ((double[])(o.SamplerPurgeTime));
            if ((a_2 != null))
            {
                WriteStartElement(@"SamplerPurgeTime", @"", null, false);
                for (int ia_2 = 0; (ia_2 < a_2.Length); ia_2++)
                {
                    WriteElementStringRaw(@"double", @"", System.Xml.XmlConvert.ToString(((double)(a_2[ia_2]))));
                }
                WriteEndElement();
            }
            WriteElementStringRaw(@"InitConc", @"", System.Xml.XmlConvert.ToString(((int)(o.InitConc))));
            WriteElementStringRaw(@"InitConcTime", @"", System.Xml.XmlConvert.ToString(((int)(o.InitConcTime))));
            WriteElementStringRaw(@"WaitTime", @"", System.Xml.XmlConvert.ToString(((int)(o.WaitTime))));
            WriteElementStringRaw(@"Flow", @"", System.Xml.XmlConvert.ToString(((double)(o.Flow))));
            WriteElementStringRaw(@"FlowB", @"", System.Xml.XmlConvert.ToString(((double)(o.FlowB))));
            WriteElementStringRaw(@"FlowC", @"", System.Xml.XmlConvert.ToString(((double)(o.FlowC))));
            WriteElementStringRaw(@"FlowD", @"", System.Xml.XmlConvert.ToString(((double)(o.FlowD))));
            WriteElementStringRaw(@"PumpOnAfterPurge", @"", System.Xml.XmlConvert.ToString(((int)(o.PumpOnAfterPurge))));
            WriteElementStringRaw(@"OvenOnAfterPurge", @"", System.Xml.XmlConvert.ToString(((int)(o.OvenOnAfterPurge))));
            WriteEndElement(o);
        }
        
        protected override void InitCallbacks()
        {
        }
    }
}
