/*
 * Holds a pump flow program as a time-ordered collection of steps, each with flow, B/C/D
 * concentrations and B/C/D curves. One constructor reads a saved method XML, and another rebuilds
 * the steps from UC time-program property values. CreateMethodXMLElement writes the collection
 * back out as XML. When building from properties, entries at the same time (within 1e-10) fill one
 * step. Each new step starts as a copy of the previous one, so a property list only needs entries
 * for the fields that change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.GenericData;
using Calvetix.ChromeleonLCDriver.KeyValueMetaData;

namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
    /// <summary>
    /// The collection's value holds FlowProgramData steps; both constructors start from one default
    /// step template.
    /// </summary>
    public class FlowProgram : Calvetix.ChromeleonLCDriver.GenericData.CollectionData
    {
        /// <summary>
        /// Only property IDs starting with this prefix are read, and the rest of the ID must match
        /// a step field ID.
        /// </summary>
        readonly string FLOWPROGRAM_UC_ID_START = "@UCTime.";

        #region 初期化
        public FlowProgram(string xmlString)
            : base("FlowProgram", "Flow Program", new FlowProgramData(), true, false )
        {
            // XElement.Parse throws on malformed XML, so an invalid string fails construction.
            XElement xElement = XElement.Parse(xmlString);
            var fs = xElement.Element("FlowProgram");
            // Without a FlowProgram child element, the collection keeps its initial empty value
            // and no error is raised.
            if (fs == null) return;

            IValueAbstruct value;
            (this.GetValue() as IValueXelementCreator).TryCreateChanged(fs, out value);
            // Replaces the collection's value with the one built from the FlowProgram element.
            this.Update(value);
        }

        //from UC
        public FlowProgram(List<IPropertyValueInternal> propertyValues)
            : base("FlowProgram", "Flow Program", new FlowProgramData(), true, false)
        {
            var pvc = new PropertyValueToPrimitiveValue();

            FlowProgramData pre = null;
            // OrderBy is a stable sort, so entries with the same time keep their input order. A
            // later entry for the same field then overwrites an earlier one.
            var ordered = propertyValues.OrderBy
                (one => one.Time);
            foreach (var one in ordered)
            {
                if (one.ID.StartsWith(FLOWPROGRAM_UC_ID_START))
                {
                    double time;
                    // Entries without a time are skipped entirely.
                    if (one.TryGetTime(out time))
                    {
                        // A new step starts for the first entry or when the time moves by more
                        // than 1e-10: entries at 0.0, 0.0 and 5.0 give two steps.
                        if (pre == null || 1e-10 < Math.Abs(pre.Time.GetDoubleValue() - time))
                        {
                            var newData = new FlowProgramData();
                            newData.Time.UpdateByDoubleValue(time);
                            // The step is added first and then filled in through pre as later
                            // entries at the same time arrive.
                            this.Add(newData);

                            // Carry-forward keeps unchanged fields: if step 0.0 has Flow 1.0 and
                            // PercentB 20, a step at 5.0 with only PercentB 50 keeps Flow 1.0.
                            // Time is not copied, because it was set just above.
                            if (pre != null)
                            {
                                newData.Flow.UpdateByDoubleValue(pre.Flow.GetDoubleValue());
                                newData.PercentB.UpdateByDoubleValue(pre.PercentB.GetDoubleValue());
                                newData.PercentC.UpdateByDoubleValue(pre.PercentC.GetDoubleValue());
                                newData.PercentD.UpdateByDoubleValue(pre.PercentD.GetDoubleValue());
                                newData.CurveB.UpdateByIntValue(pre.CurveB.GetIntValue());
                                newData.CurveC.UpdateByIntValue(pre.CurveC.GetIntValue());
                                newData.CurveD.UpdateByIntValue(pre.CurveD.GetIntValue());
                            }
                            pre = newData;
                        }
                        // Removing the prefix leaves the field ID, so "@UCTime.Flow" becomes
                        // "Flow", which is then compared with the current step's field IDs.
                        var subid = one.ID.Substring(FLOWPROGRAM_UC_ID_START.Length);
                        if (subid == pre.Flow.GetID())
                        {
                            double value;
                            // A value of the wrong type leaves the field at its carried-over value
                            // without any error, and an unmatched field ID is ignored the same
                            // way.
                            if (one.TryGetValue<double>(out value))
                            {
                                pre.Flow.UpdateByDoubleValue( value );
                            }
                        }
                        else if (subid == pre.PercentB.GetID())
                        {
                            double value;
                            if (one.TryGetValue<double>(out value))
                            {
                                pre.PercentB.UpdateByDoubleValue(value);
                            }
                        }
                        else if (subid == pre.PercentC.GetID())
                        {
                            double value;
                            if (one.TryGetValue<double>(out value))
                            {
                                pre.PercentC.UpdateByDoubleValue(value);
                            }
                        }
                        else if (subid == pre.PercentD.GetID())
                        {
                            double value;
                            if (one.TryGetValue<double>(out value))
                            {
                                pre.PercentD.UpdateByDoubleValue(value);
                            }
                        }
                        else if (subid == pre.CurveB.GetID())
                        {
                            // Curve fields are read as int, while flow and concentrations are read
                            // as double.
                            int value;
                            if (one.TryGetValue<int>(out value))
                            {
                                pre.CurveB.UpdateByIntValue(value);
                            }
                        }
                        else if (subid == pre.CurveC.GetID())
                        {
                            int value;
                            if (one.TryGetValue<int>(out value))
                            {
                                pre.CurveC.UpdateByIntValue(value);
                            }
                        }
                        else if (subid == pre.CurveD.GetID())
                        {
                            int value;
                            if (one.TryGetValue<int>(out value))
                            {
                                pre.CurveD.UpdateByIntValue(value);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Writes the collection as an XML element for the method file.
        /// </summary>
        public XElement CreateMethodXMLElement()
        {
            var value = this.GetValue() as IValueXelementCreator;
            if (value == null)
            {
                // If the value cannot create XML, an element named after the collection ID is
                // returned with one empty FlowProgramData child.
                return new XElement(this.GetID(), new XElement("FlowProgramData"));
            }
            return value.CreateXElement();
        }
    }

    /// <summary>
    /// One step of a flow program: the time and the values that hold from that time on.
    /// </summary>
    public class FlowProgramData : StructDataBase<FlowProgramData>
    {
        /// <summary>
        /// Matches the ID passed to the base constructor below.
        /// </summary>
        public const string XML_ID = "FlowProgramData";

        public DoubleData Time
        {
            get;
            private set;
        }
        public DoubleData Flow
        {
            get;
            private set;
        }
        public DoubleData PercentB
        {
            get;
            private set;
        }
        public DoubleData PercentC
        {
            get;
            private set;
        }
        public DoubleData PercentD
        {
            get;
            private set;
        }
        public IntData CurveB
        {
            get;
            private set;
        }
        public IntData CurveC
        {
            get;
            private set;
        } 
        public IntData CurveD
        {
            get;
            private set;
        }


        public FlowProgramData()
            :base("FlowProgramData", "Flow Program Data", true,false)
        {
            // Each field gets an ID, a display name, a start value of zero, a unit, and bounds
            // with a step. Time runs from 0 to 9999.9 min by 0.01 and flow from 0 to 10 mL/min by
            // 0.0001. Concentrations run from 0 to 100 % by 0.1, and curves from -10 to 10 by 1.
            this.Time = new DoubleData("Time", "Time", 0.0, "min", 0.0, 9999.9, 0.01, true, false);
            this.Flow = new DoubleData("Flow", "Flow", 0.0, "mL/min", 0, 10, 0.0001, true, false);
            this.PercentB = new DoubleData("PercentB", "B.Conc", 0.0, "%", 0, 100, 0.1, true, false);
            this.PercentC = new DoubleData("PercentC", "C.Conc", 0.0, "%", 0, 100, 0.1, true, false);
            this.PercentD = new DoubleData("PercentD", "D.Conc", 0.0, "%", 0, 100, 0.1, true, false);
            this.CurveB = new IntData("CurveB", "B.Curve", 0, string.Empty, -10, 10, 1, true, false);
            this.CurveC = new IntData("CurveC", "C.Curve", 0, string.Empty, -10, 10, 1, true, false);
            this.CurveD = new IntData("CurveD", "D.Curve", 0, string.Empty, -10, 10, 1, true, false);
        }

    }
}
