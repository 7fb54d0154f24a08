using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Calvetix.GCDriver.GCDriverExtension {
	/// <summary>
	/// Module Info in SystemCheck.xml
	/// </summary>
	public class ExtSysCheckReportModuleInfo {
		/// <summary>
		/// ID of module info
		/// </summary>
		public static readonly string XML_ID = "SysChkReportModuleInfo";
		/// <summary>
		/// ID of module type
		/// </summary>
		private const string ID_MODULE_TYPE = "ModuleType";
        /// <summary>
		/// ID of module key value
		/// </summary>
        private const string ID_MODULE_KEY_VALUE = "ModuleKeyValue";
		/// <summary>
		/// ID of module key value array
		/// </summary>
        private const string ID_MODULE_KEY_VALUE_ARRAY = "ModuleKeyValueArray";

		/// <summary>
		/// module type
		/// </summary>
		private string _moduleType = string.Empty;
		/// <summary>
		/// module info key vaule list
		/// </summary>
		private List<ExtSysCheckReportKeyValue> _moduleInfoArray = new List<ExtSysCheckReportKeyValue>();

		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="moduleType">module type</param>
		/// <param name="moduleInfoList">module info key value list</param>
		public ExtSysCheckReportModuleInfo(string moduleType, List<KeyValuePair<string, string>> moduleInfoList) {
			this._moduleType = moduleType;
			// Every pair is wrapped with the ModuleKeyValue element name, so Create writes each
			// entry under that name.
			moduleInfoList.ForEach(one => this._moduleInfoArray.Add(new ExtSysCheckReportKeyValue(ID_MODULE_KEY_VALUE, one.Key, one.Value)));
		}
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="moduleType">module type</param>
		/// <param name="moduleInfoList">module info key value list</param>
		public ExtSysCheckReportModuleInfo(string moduleType, List<ExtSysCheckReportKeyValue> moduleInfoList) {
			this._moduleType = moduleType;
			moduleInfoList.ForEach(one => this._moduleInfoArray.Add(one));
		}
		/// <summary>
		/// Constructor
		/// </summary>
		public ExtSysCheckReportModuleInfo(XElement xelement) {
			// A wrong root name or a missing ModuleType leaves an empty type and no key values
			// instead of throwing.
			if(xelement.Name.LocalName != XML_ID) {
				return;
			}
			XElement moduleTypeElement = xelement.Element(ExtSysCheckReportModuleInfo.ID_MODULE_TYPE);
			if(moduleTypeElement == null) {
				return;
			}

			this._moduleType = moduleTypeElement.Value;

			// A missing key-value array keeps the module type already read, with an empty entry
			// list.
			XElement moduleInfoElement = xelement.Element(ID_MODULE_KEY_VALUE_ARRAY);
			if(moduleInfoElement == null) {
				return;
			}

			// Every child is read as a key value regardless of its element name.
			foreach(XElement e in moduleInfoElement.Elements()) {
				ExtSysCheckReportKeyValue info = new ExtSysCheckReportKeyValue(e);
				this._moduleInfoArray.Add(info);
			}
		}
		#endregion
		#region Method
		/// <summary>
		/// get module type
		/// </summary>
		public string GetModuleType() {
			return this._moduleType;
		}
		/// <summary>
		/// get module Info Key Value List
		/// </summary>
		public List<ExtSysCheckReportKeyValue> GetModuleInfoKeyValueList() {
			List<ExtSysCheckReportKeyValue> moduleInfoKeyValueList =  new List<ExtSysCheckReportKeyValue>();
			this._moduleInfoArray.ForEach(one => moduleInfoKeyValueList.Add(one));
			return moduleInfoKeyValueList;
		}

		/// <summary>
		/// create XElement
		/// </summary>
		public XElement Create() {
			// Create module key value element
			List<XElement> moduleKeyValueElements = new List<XElement>();
			this._moduleInfoArray.ForEach(one => moduleKeyValueElements.Add(one.Create()));
			// This form has no ModuleType or array wrapper, so the XElement constructor cannot
			// read it back; only CreateMetaDataAdded round-trips.
			return new XElement(XML_ID, moduleKeyValueElements.ToArray());
		}
		/// <summary>
		/// create XElement with Meta Data
		/// </summary>
		public XElement  CreateMetaDataAdded() {
			// Create module key value element
			List<XElement> moduleKeyValueElements = new List<XElement>();
			this._moduleInfoArray.ForEach(one => moduleKeyValueElements.Add(one.CreateMetaDataAdded(false)));

			// Layout read by the XElement constructor: ModuleType, then ModuleKeyValueArray
			// holding the entries.
			return new XElement(XML_ID,
					new XElement(ID_MODULE_TYPE, this._moduleType),
					new XElement(ID_MODULE_KEY_VALUE_ARRAY, moduleKeyValueElements.ToArray()));
		}
		#endregion
	}
}
