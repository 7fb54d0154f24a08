/*
 * Works out which property IDs a device's method settings involve, starting from the report XML
 * the process interface formats and then adding IDs from its time program and flow program. The
 * private overload walks the XML recursively and turns each Parameter or Table element into one or
 * more IDs, often through PropertyIDCreator.CreateUCID. Some element IDs expand into fixed groups.
 * Wavelength channel settings expand into one ID per entry of a "method" resource collection. Two
 * lists passed down the recursion record which wavelength channels have already been expanded, so
 * each one is expanded only once per call of the public overload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
	public class IDResolver : IIDResolverKeyValue
	{
		// keyをID値、valueをType値にしてます
		Dictionary<string, string> _compressValueTypeTable = new Dictionary<string, string>();
		/// <summary>
		/// Looked up by GetInternalName: a report ID found here as a key is replaced by its value
		/// before any other matching, so later checks see the short name.
		/// </summary>
		readonly Dictionary<string, string> _mobilePhasenameReportValueTable =
		new Dictionary<string, string>
		{
			{ "MobilePhaseSettings_MobilePhaseA1Name", "MobilePhaseA1Name" },
			{ "MobilePhaseSettings_MobilePhaseA2Name", "MobilePhaseA2Name" },
			{ "MobilePhaseSettings_MobilePhaseB1Name", "MobilePhaseB1Name" },
			{ "MobilePhaseSettings_MobilePhaseB2Name", "MobilePhaseB2Name" },
			{ "MobilePhaseSettings_MobilePhaseC1Name", "MobilePhaseC1Name" },
			{ "MobilePhaseSettings_MobilePhaseC2Name", "MobilePhaseC2Name" },
			{ "MobilePhaseSettings_MobilePhaseD1Name", "MobilePhaseD1Name" },
			{ "MobilePhaseSettings_MobilePhaseD2Name", "MobilePhaseD2Name" }

		};

		public IDResolver()
		{
			// The channel order only affects the order in which entries are added; lookups are by
			// key.
			List<string> channel = new List<string>();
			channel.Add("A1");
			channel.Add("A2");
			channel.Add("B1");
			channel.Add("B2");
			channel.Add("C1");
			channel.Add("C2");
			channel.Add("D1");
			channel.Add("D2");
			foreach (string ch in channel)
			{
				_compressValueTypeTable.Add("Compress" + ch + "_Value", "Compress" + ch + "_Type");
			}
		}


		/// <summary>
		/// Returns the IDs for one report element and its subtree. Elements other than Parameter
		/// and Table are containers: their children are processed recursively and the results
		/// merged without duplicates. A Parameter or Table is matched against special element IDs
		/// in order, and the first match returns; anything left over becomes a single UC ID. The
		/// two list arguments are shared with the caller and are changed here.
		/// </summary>
		private List<string> CreatePropertyValueIDs(IDeviceSettings deviceSettings, XElement reportElement,
		                                            IUCProcessIFBase processIF, 
													List<string> created2DList, List<string> createdAnalogList)
		{
			//スタックはされるが、トップレベルはnameがない項目もあるようだ。Ignoreしてよし。
			// <ReportSettings DriverVersion="3.9.21">
			//  <Table ID="EventTable">

			if (reportElement.Name.LocalName != "Parameter" &&
				reportElement.Name.LocalName != "Table")
			{
                // A container with no children, such as an empty leaf, adds no IDs.
                if (reportElement.Elements().Count() <= 0)
                { return new List<string>(); }

			    var retIDs = new List<string>();

			    foreach (XElement e in reportElement.Elements())
                {
                    List<string> add = CreatePropertyValueIDs(deviceSettings, e, processIF, created2DList, createdAnalogList);
                    foreach (string ai in add)
                    {
                        // Removes duplicates across sibling subtrees, so an ID produced under two
                        // branches appears once, in the order it was first met.
                        if (!retIDs.Contains(ai))
                        {
                            retIDs.Add(ai);
                        }
                    }
                }
                return retIDs;
			}

			// Empty when the element has no ID child; that case is handled only after the fixed
			// SelectedPort and RecycleMode checks.
			string elementID = GetInternalName(reportElement);

            // These port IDs are returned as they are, without CreateUCID.
            if (elementID == "SelectedPort")
            {
                return new List<string>(){"MobilePhasePort", 
                "MobilePhasePort", "PortA_ValvePosition", "PortB_ValvePosition", "PortC_ValvePosition", "PortD_ValvePosition"};
            }

            if (elementID == "RecycleMode")
            {
                List<string> returns = new List<string>();
                returns.Add(PropertyIDCreator.CreateUCID(elementID, false));
                returns.Add(PropertyIDCreator.CreateUCID("RecycleThresholdLevel", false));
                return returns;
            }

			if (String.IsNullOrEmpty(elementID))
			{ return new List<string>(); }

			// These names inside a Row are column cells of a table rather than settings, so they
			// add no IDs.
			if (elementID == "ID" || elementID == "Command" || elementID == "Value" || elementID == "Comment")
			{
				if (reportElement.Parent != null)
				{
					if (reportElement.Parent.Name.LocalName == "Row") { return new List<string>(); }
				}
			}

			// The DAD variant TimeConstant_NoFilter and plain TimeConstant give the same three
			// IDs, so a report that has either gets value, type and no-filter together.
			if (elementID == "TimeConstant" ||
				elementID == "TimeConstant_NoFilter" // For DAD
				)
			{
				string ddkValue = PropertyIDCreator.CreateUCID("TimeConstant", false);
				string ddkType = PropertyIDCreator.CreateUCID("TimeConstantType", false);
				string ddkNoFilter = PropertyIDCreator.CreateUCID("TimeConstant_NoFilter", false);
				return new List<string>() { ddkValue, ddkType, ddkNoFilter };
			}

			if (elementID == "GradientAdjustment")
			{
				string ddkValue = PropertyIDCreator.CreateUCID("GradientAdjustmentMode", false);
				string ddkNoFilter = PropertyIDCreator.CreateUCID("GradientAdjustmentValue_Volume", false);
				return new List<string>() { ddkValue, ddkNoFilter };
			}

			if (elementID == "Pretreat_Reagent_ReagentSettings")
			{
				List<string> one = new List<string>();
				// Runs for i = 1, 2 and 3 and adds four IDs each time, 12 IDs in all, such as the
				// UC IDs of Pretreat_Reagent_Reagent1Use through Pretreat_Reagent_Reagent3Volume.
				for (int i = 1; i < 4; i++)
				{
					one.Add(PropertyIDCreator.CreateUCID(String.Format("Pretreat_Reagent_Reagent{0}Use", i), false));
					one.Add(PropertyIDCreator.CreateUCID(String.Format("Pretreat_Reagent_Reagent{0}Tray", i), false));
					one.Add(PropertyIDCreator.CreateUCID(String.Format("Pretreat_Reagent_Reagent{0}Vial", i), false));
					one.Add(PropertyIDCreator.CreateUCID(String.Format("Pretreat_Reagent_Reagent{0}Volume", i), false));
				}
				return one;
			}

			if (elementID == "Pretreat_CoInjection_ReagentVolume")
			{
				List<string> lists = new List<string>();
				lists.Add(PropertyIDCreator.CreateUCID("Pretreat_CoInjection_ReagentVolume", false));
				lists.Add(PropertyIDCreator.CreateUCID("Pretreat_CoInjection_UseSourceVolume", false));

				return lists;
			}

			if (elementID == "Pretreat_CoInjection_AspirationSettings")
			{
				List<string> lists = new List<string>();
				lists.Add(PropertyIDCreator.CreateUCID("Pretreat_CoInjection_VialSettings", false));
				return lists;
			}

			// Matched by prefix, so each channel suffix is a separate element ID; created2DList is
			// filled here so that a channel seen again anywhere in the same walk adds nothing.
			if (elementID.StartsWith("WavelengthSetting2D_Ch"))
			{
                if (created2DList.Contains(elementID)) { return new List<string>(); }
                created2DList.Add(elementID);
			    return CreateWavelength2DSettings(elementID, processIF); 
			}

            if (elementID.StartsWith("WavelengthSettingAnalog_Ch"))
            {
                if (createdAnalogList.Contains(elementID)) { return new List<string>(); }
                createdAnalogList.Add(elementID);
                return CreateWavelengthAnalogSettings(elementID, processIF);
            }

			// For a Table the raw internal names of every descendant ID element are added, not
			// passed through CreateUCID, and duplicates are not removed here.
			if (reportElement.Name.LocalName == "Table")
			{
				List<string> result = new List<string>();
			    foreach (var descen in reportElement.Descendants("ID"))
			    {
			        var id = GetInternalName(descen);
                    result.Add(id);
                    // Only PUMP units get the paired type ID; for other units a Compress value ID
                    // is added alone.
                    if (_compressValueTypeTable.ContainsKey(id) && "PUMP" == deviceSettings.UnitID)
                    {
                        result.Add(_compressValueTypeTable[id]);
                    }
			    }
                return result;
			}

			return new List<string>() { PropertyIDCreator.CreateUCID(elementID, false) };
		}

		/// <summary>
		/// Entry point: returns an empty list when the process interface cannot format method
		/// settings XML. Report IDs come first, then time program command IDs that are not yet
		/// present, then seven flow program IDs.
		/// </summary>
		public List<string> CreatePropertyValueIDs(IDeviceSettings deviceSettings, IUCProcessIFBase processIF)
		{
		    var asXML = processIF as IUCProcessIFFormatMethodSettingsXML;
            if (null == asXML) { return new List<string>(); }


            // XElement.Parse throws on malformed XML; nothing here catches that.
            XElement reportSetting = XElement.Parse(asXML.FormatMethodSettingsXML());

		    // Created fresh for each call, so wavelength channels are deduplicated within one
		    // resolution and not across calls.
		    List<string> created2D = new List<string>();
		    List<string> createdAnalog = new List<string>();

			//report
			var returns = CreatePropertyValueIDs(deviceSettings, reportSetting, processIF, created2D, createdAnalog);

			// Methodも読む
			IUCProcessIFMethod asMethod = processIF as IUCProcessIFMethod;
			// Without the method interface only the report-derived IDs are returned.
			if (null != asMethod)
			{
				string strMethod;
				asMethod.GetMethodSettings(out strMethod);
				TimeProgramList timeProgram = new TimeProgramList(strMethod);
				FlowProgram flowProgram = new FlowProgram(strMethod);

				foreach (var one in timeProgram.Lines)
				{
					// Time program commands are created with the second CreateUCID argument set to
					// true, where report IDs use false.
					string ddkID = PropertyIDCreator.CreateUCID(one.CommandType.GetStringValue(), true);
					if (!returns.Contains(ddkID))
					{
						returns.Add(ddkID);
					}
				}

				// Only the first flow program entry is read, and only when it is a
				// FlowProgramData; its seven IDs are added without checking for duplicates.
				if (0 < flowProgram.Count())
				{
					FlowProgramData one = flowProgram.First() as FlowProgramData;
					if (null != one)
					{
						returns.Add(PropertyIDCreator.CreateUCID(one.Flow.GetID(), true));
						returns.Add(PropertyIDCreator.CreateUCID(one.PercentB.GetID(), true));
						returns.Add(PropertyIDCreator.CreateUCID(one.PercentC.GetID(), true));
						returns.Add(PropertyIDCreator.CreateUCID(one.PercentD.GetID(), true));
						returns.Add(PropertyIDCreator.CreateUCID(one.CurveB.GetID(), true));
						returns.Add(PropertyIDCreator.CreateUCID(one.CurveC.GetID(), true));
						returns.Add(PropertyIDCreator.CreateUCID(one.CurveD.GetID(), true));
					}
				}
			}
			return returns;
		}


		/// <summary>
		/// Takes the element's own value when the element itself is named ID, otherwise the value
		/// of its ID child, and returns an empty string when neither exists. The mobile phase table
		/// is then applied, so "MobilePhaseSettings_MobilePhaseA1Name" comes back as
		/// "MobilePhaseA1Name".
		/// </summary>
		private string GetInternalName(XElement element)
		{
            var eID = element.Name.LocalName == "ID" ? element :element.Element("ID");
			string elementName = null != eID && null != eID.Value ? eID.Value : string.Empty;

            // Chromeleon側で変更になるリスクありだが・・・共通化したら読まない前提になるのでクラスはつくらない
			if (_mobilePhasenameReportValueTable.ContainsKey(elementName))
			{
				elementName = _mobilePhasenameReportValueTable[elementName];
			}

			return elementName;
		}


		/// <summary>
		/// Builds one ID for each entry of the channel's resource collection in the form
		/// "&lt;id&gt;.&lt;entryID&gt;"; it returns an empty list when the collection cannot be
		/// obtained.
		/// </summary>
		private List<string> CreateWavelength2DSettings(string id, IUCProcessIFBase processIF)
		{
			List<string> ret = new List<string>();
			IUCKeyValueCollection retCollection = GetResourceCollection(processIF, id);
		    if (null == retCollection) { return ret; }

            var unitKey = "";

		    foreach (var one in retCollection.Entries)
            {
                unitKey = string.Format("{0}.{1}", id, one.ID);

                ret.Add(unitKey);
            }
            return ret;
		}

        /// <summary>
        /// Same expansion as the 2D variant, for analog wavelength channels.
        /// </summary>
        private List<string> CreateWavelengthAnalogSettings(string id, IUCProcessIFBase processIF)
        {
            List<string> ret = new List<string>();
            IUCKeyValueCollection retCollection = GetResourceCollection(processIF, id);
            if (null == retCollection) { return ret; }

            var unitKey = "";

            foreach (var one in retCollection.Entries)
            {
                unitKey = string.Format("{0}.{1}", id, one.ID);

                ret.Add(unitKey);
            }
            return ret;
        }



        /// <summary>
        /// Returns null when the process interface provides no resources, when there is no "method"
        /// resource interface, or when the property is missing or is not a key-value collection;
        /// the result code of GetResourceProperty is not checked.
        /// </summary>
        private IUCKeyValueCollection GetResourceCollection(IUCProcessIFBase processIF, string id)
		{
			IUCResourcesProvider ifResources = processIF as IUCResourcesProvider;
			if (null == ifResources)
			{ return null; }
			IUCResources res = null;
			ifResources.GetResourceInterface("method", out res);
			if (null == res)
			{ return null; }

			IUCKeyValue returnUCResource = null;
			res.GetResourceProperty(id, out returnUCResource);
			return returnUCResource as IUCKeyValueCollection;
		}
	}
}
