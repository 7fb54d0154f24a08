/*
 * Builds the property values of one module from a method XML in up to four passes that all add to
 * one list. First come the default factory's resource values, then, for the pump, the compression
 * type of each solvent line. Next comes one value per time program line, then seven timed values
 * per flow program row. Each time program line goes to the first injected PGM factory that accepts
 * its command type. The resource descriptions those factories need come from loading the XML into
 * the process IF for a moment. The returned list follows the order of these passes.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.LCiCustomConverters;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Calvetix.ChromeleonLCDriver.LCiSeriesMethodOperator
{
    /// <summary>
    /// Reads a method XML back into internal property values: the resource values, the pump
    /// compression types, the time program lines (through the IPropertyValueFactoryPGM given)
    /// and the flow program rows.
    /// </summary>
    public class PropertyValueFactory : IPropertyValueFactoryUC
    {
        /// <summary>
        /// Always runs first; its values both start the result and decide which compression types
        /// are read.
        /// </summary>
        private DefaultPropertyValueFactoryUC _default = new DefaultPropertyValueFactoryUC();
        /// <summary>
        /// Order matters, because the earliest factory that accepts a command type wins. The
        /// caller's list is kept by reference, so later changes to it show here.
        /// </summary>
        private List<IPropertyValueFactoryPGM> _propertyFactories;

        /// <summary>
        /// With no factories, time program lines add nothing to the result.
        /// </summary>
        public PropertyValueFactory()
            : this(new List<IPropertyValueFactoryPGM>())
        {
        }

        /// <summary>
        /// The first factory whose CheckCommandType accepts a time program line builds its value.
        /// </summary>
        public PropertyValueFactory(List<IPropertyValueFactoryPGM> propertyFactories)
        {
            _propertyFactories = propertyFactories;
        }

        public List<IPropertyValueInternal> CreateByResources(ModuleUniqueID uID, IUCProcessIFMethod processIF, string methodXML, List<string> ucIDCollection)
        {
            List<IPropertyValueInternal> results = new List<IPropertyValueInternal>();
            List<IPropertyValueInternal> values = _default.CreateByResources(uID, processIF, methodXML, ucIDCollection);
            results.AddRange(values);
            // Nothing here catches parse errors, so a malformed method XML throws out of this
            // method.
            XElement methodElement = XElement.Parse(methodXML);
            if (uID.GetUnitID() == "PUMP")
            {
                // 圧縮率の値がある送液ラインのみ、そのタイプをXMLから読む。
                foreach (var line in new string[] { "A1", "A2", "B1", "B2", "C1", "C2", "D1", "D2" })
                {
                    XElement typeElement = methodElement.Element("Compress" + line + "_Type");
                    // A type is added only when its line has a value among the default values. For
                    // example, with values for A1 and B1 only, at most CompressA1_Type and
                    // CompressB1_Type are added, and a type element without a value is skipped.
                    if (typeElement != null && values.Exists(one => one.ID == "Compress" + line + "_Value"))
                    {
                        // The ID is the element name itself, such as CompressA1_Type, and the
                        // value is the raw element text.
                        results.Add(new PropertyValue<string>(typeElement.Name.LocalName, typeElement.Value));
                    }
                }
            }
            if (methodElement.Element("TimeProgram") != null)
            {
                // Fetched once before the loop because it swaps the process IF's method settings.
                // It may be null, and the factories then receive null.
                IUCResourceDescriptions descriptions = GetMethodDescriptions(processIF, methodXML);
                foreach (var oneLine in new TimeProgramList(methodXML).Lines)
                {
                    IPropertyValueFactoryPGM factory = _propertyFactories.FirstOrDefault(one => one.CheckCommandType(oneLine.CommandType.GetStringValue()));
                    // Lines that no factory accepts, or whose factory returns null, are skipped
                    // without notice.
                    IPropertyValueInternal value = factory == null ? null : factory.Create(descriptions, oneLine);
                    if (value != null)
                    {
                        results.Add(value);
                    }
                }
            }
            if (methodElement.Element("FlowProgram") != null)
            {
                foreach (var item in new FlowProgram(methodXML).OfType<FlowProgramData>())
                {
                    // Every value of a row shares the row's time, so one row gives seven timed
                    // entries: flow, %B, %C, %D and the B, C and D curves; %A isn't added.
                    double time = item.Time.GetDoubleValue();
                    results.Add(new PropertyValue<double>(PropertyIDCreator.CreateUCID(item.Flow.GetID(), true), time, item.Flow.GetDoubleValue()));
                    results.Add(new PropertyValue<double>(PropertyIDCreator.CreateUCID(item.PercentB.GetID(), true), time, item.PercentB.GetDoubleValue()));
                    results.Add(new PropertyValue<double>(PropertyIDCreator.CreateUCID(item.PercentC.GetID(), true), time, item.PercentC.GetDoubleValue()));
                    results.Add(new PropertyValue<double>(PropertyIDCreator.CreateUCID(item.PercentD.GetID(), true), time, item.PercentD.GetDoubleValue()));
                    results.Add(new PropertyValue<int>(PropertyIDCreator.CreateUCID(item.CurveB.GetID(), true), time, item.CurveB.GetIntValue()));
                    results.Add(new PropertyValue<int>(PropertyIDCreator.CreateUCID(item.CurveC.GetID(), true), time, item.CurveC.GetIntValue()));
                    results.Add(new PropertyValue<int>(PropertyIDCreator.CreateUCID(item.CurveD.GetID(), true), time, item.CurveD.GetIntValue()));
                }
            }
            return results;
        }

        /// <summary>
        /// The "method" resource descriptions for the given XML; the process IF gets its own
        /// settings back afterwards.
        /// </summary>
        private static IUCResourceDescriptions GetMethodDescriptions(IUCProcessIFMethod processIF, string methodXML)
        {
            string original;
            // The current settings are saved first, so the finally block can put them back even
            // when reading the resources throws.
            processIF.GetMethodSettings(out original);
            try
            {
                processIF.SetMethodSettings(methodXML);
                IUCResourcesProvider provider = processIF as IUCResourcesProvider;
                IUCResources resources = null;
                if (provider != null)
                {
                    // Resources are requested only when the process IF also provides them.
                    // Otherwise, or when the result isn't a descriptions object, null is returned.
                    provider.GetResourceInterface("method", out resources);
                }
                return resources as IUCResourceDescriptions;
            }
            finally
            {
                // Runs after the return value is taken, so the returned descriptions were read
                // while the method XML was loaded.
                processIF.SetMethodSettings(original);
            }
        }
    }
}
