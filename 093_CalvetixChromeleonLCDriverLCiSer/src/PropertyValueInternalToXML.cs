/*
 * Builds the XML for a method from a list of internal property values. Properties with no time are
 * first rendered by the default converter, and the resulting XML is then edited in place. Timed
 * properties are split by ID: flow and gradient IDs go to a FlowProgram, and all other IDs go to a
 * TimeProgramList. Each builder's child elements replace the children of the matching TimeProgram
 * or FlowProgram element. For the PUMP unit, string Compress*_Type values also overwrite the
 * matching top-level elements. Any target element that is missing is skipped without error.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.LCiCustomConverters;
using Calvetix.UniversalControl.ProcessInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Calvetix.ChromeleonLCDriver.LCiSeriesMethodOperator
{
    public class PropertyValueInternalToXML : IPropertyValueInternalToXML
    {
        /// <summary>
        /// A timed flow-program entry is kept only if its absolute time exceeds this value. A flow
        /// step at time 0 (or 0.000005) is therefore dropped, while timed non-flow entries have no
        /// such limit.
        /// </summary>
        private const double TIME_DELTA = 0.00001;

        private DefaultPropertyValueInternalToXML _default = new DefaultPropertyValueInternalToXML();

        /// <summary>
        /// Membership in this list decides whether a timed property belongs to the flow program or
        /// to the general time program.
        /// </summary>
        private List<string> _flowProgramIDs = new List<string>()
        {
            PropertyIDCreator.CreateUCID("Flow", true),
            PropertyIDCreator.CreateUCID("PercentB", true),
            PropertyIDCreator.CreateUCID("PercentC", true),
            PropertyIDCreator.CreateUCID("PercentD", true),
            PropertyIDCreator.CreateUCID("CurveB", true),
            PropertyIDCreator.CreateUCID("CurveC", true),
            PropertyIDCreator.CreateUCID("CurveD", true),
        };

        public string GetMethodXML(IDeviceSettings deviceSettings, IUCProcessIFMethod processIF, List<IPropertyValueInternal> propertyValues, DriverLogger logger)
        {
            double time;
            // One shared variable receives each lambda's out value. Its contents matter only
            // within a single predicate call.
            List<IPropertyValueInternal> propertyValuesWithoutTime = propertyValues.FindAll(one => one.TryGetTime(out time) == false);
            string xmlStr = _default.GetMethodXML(deviceSettings, processIF, propertyValuesWithoutTime, logger);

            List<IPropertyValueInternal> timeProgram = propertyValues.FindAll(one => one.TryGetTime(out time) && _flowProgramIDs.Contains(one.ID) == false);
            // Because && short-circuits, TryGetTime sets time before Math.Abs reads it in the same
            // call. Flow IDs at time 0 end up in none of the three lists.
            List<IPropertyValueInternal> flowProgram = propertyValues.FindAll(one => one.TryGetTime(out time) && (TIME_DELTA < Math.Abs(time) && _flowProgramIDs.Contains(one.ID)));

            // ポンプユニットであればコンプレスタイプを更新
            XElement xml = XElement.Parse(xmlStr);

            // Compressタイプ処理
            if (deviceSettings.UnitID == "PUMP")
            {
                List<string> pumpsolutions = new List<string>();
                pumpsolutions.Add("A1");
                pumpsolutions.Add("A2");
                pumpsolutions.Add("B1");
                pumpsolutions.Add("B2");
                pumpsolutions.Add("C1");
                pumpsolutions.Add("C2");
                pumpsolutions.Add("D1");
                pumpsolutions.Add("D2");

                foreach (var pumpsolution in pumpsolutions)
                {
                    string ucID = string.Format("Compress{0}_Type", pumpsolution);
                    // If the ID appears more than once, only the first match is used.
                    var destProperty = propertyValues.FirstOrDefault(one => one.ID == ucID);

                    string value;
                    // Only values readable as string are applied; any other value type leaves the
                    // element as the default converter wrote it.
                    if (destProperty != null && destProperty.TryGetValue<string>(out value))
                    {
                        // Element looks only at direct children of the root.
                        XElement destXmlElement = xml.Element(ucID);
                        if (destXmlElement != null)
                        {
                            destXmlElement.Value = value;
                        }
                    }
                }
            }

            // ＴｉｍｅＰｒｏｇｒａｍ化
            TimeProgramList timeProgramInstance = new TimeProgramList(timeProgram);
            XElement timeProgramElement = timeProgramInstance.CreateMethodXMLElement();

            XElement timeProgramDestElement = xml.Element("TimeProgram");
            if (timeProgramDestElement != null)
            {
                // ReplaceAll removes both the existing children and the attributes of TimeProgram
                // before adding the new elements.
                timeProgramDestElement.ReplaceAll(timeProgramElement.Elements().ToArray());
            }

            // ＦｌｏｗＰｒｏｇｒａｍ化
            FlowProgram flowProgramInstance = new FlowProgram(flowProgram);
            XElement flowProgramElement = flowProgramInstance.CreateMethodXMLElement();

            XElement flowProgramDestElement = xml.Element("FlowProgram");
            if (flowProgramDestElement != null)
            {
                flowProgramDestElement.ReplaceAll(flowProgramElement.Elements().ToArray());
            }

            // Returns the reformatted XML, indented by XElement.ToString.
            return xml.ToString();
        }
    }
}
