using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml.Linq;

namespace Calvetix.GCDriver.GCDriverExtension {
	/// <summary>
	/// System check report having system information. 
	/// </summary>
	public class ExtSysCheckReportSystemInfo {
		/// <summary>
		/// default ID
		/// </summary>
		public static readonly string XML_ID = "GCSystemInfo";

		/// <summary>
		/// unified module info list
		/// </summary>
	    private List<ExtSysCheckReportUnifiedModuleInfo> _moduleInfoList = new List<ExtSysCheckReportUnifiedModuleInfo>();
		/// <summary>
		/// module id name collection
		/// </summary>
		private List<ExtSysCheckReportKeyValue> _moduleIDNameCollection = new List<ExtSysCheckReportKeyValue>();
		/// <summary>
		/// detector APC collection
		/// </summary>
		private List<ExtSysCheckReportKeyValue> _detAPCCollection = new List<ExtSysCheckReportKeyValue>();
		/// <summary>
		/// detector dual collection
		/// </summary>
		private List<ExtSysCheckReportKeyValue> _detDualCollection = new List<ExtSysCheckReportKeyValue>();
        /// <summary>
        /// injector dual collection
        /// </summary>
        private List<ExtSysCheckReportKeyValue> _injDualCollection = new List<ExtSysCheckReportKeyValue>();


        #region Constructor

        /// <summary>
        /// Constructor using module info list
        /// </summary>
        /// <param name="moduleInfoList">
        /// module info list
        /// </param>
	    public ExtSysCheckReportSystemInfo(List<ExtSysCheckReportUnifiedModuleInfo> moduleInfoList) {
	        // Contents are copied into a new list, so later changes to the caller's list do not
	        // show here; a null list throws.
	        this._moduleInfoList.AddRange(moduleInfoList);
	    }

		/// <summary>
		/// Constructor using multiple info list
		/// </summary>
		/// <param name="moduleInfoList">
		/// module info list
		/// </param>
		/// <param name="moduleIDNameCollection">
		/// module Id Name Collection
		/// </param>
		/// <param name="detAPCCollection">
		/// Det Apc Collection
		/// </param>
		public ExtSysCheckReportSystemInfo(List<ExtSysCheckReportUnifiedModuleInfo> moduleInfoList, List<ExtSysCheckReportKeyValue> moduleIDNameCollection, List<ExtSysCheckReportKeyValue> detAPCCollection)
        {
            this._moduleInfoList.AddRange(moduleInfoList);
            this._moduleIDNameCollection.AddRange(moduleIDNameCollection);
            this._detAPCCollection.AddRange(detAPCCollection);
		}
	    // Add GCsystemInfo - Version 4.6 
	    /// <summary>
	    /// Constructor using multiple info list
	    /// </summary>
	    /// <param name="moduleInfoList">
	    /// module info list
	    /// </param>
	    /// <param name="moduleIDNameCollection">
	    /// module Id Name Collection
	    /// </param>
	    /// <param name="detAPCCollection">
	    /// Det Apc Collection
	    /// </param>
	    /// <param name="detDualCollection">
	    /// Det Dual Collection
	    /// </param>
	    /// <param name="injDualCollection">
	    /// Inj Dual Collection
	    /// </param>
	    public ExtSysCheckReportSystemInfo(List<ExtSysCheckReportUnifiedModuleInfo> moduleInfoList, List<ExtSysCheckReportKeyValue> moduleIDNameCollection, List<ExtSysCheckReportKeyValue> detAPCCollection,
	        List<ExtSysCheckReportKeyValue> detDualCollection, List<ExtSysCheckReportKeyValue> injDualCollection) {
	        this._moduleInfoList.AddRange(moduleInfoList);
	        this._moduleIDNameCollection.AddRange(moduleIDNameCollection);
	        this._detAPCCollection.AddRange(detAPCCollection);
	        this._detDualCollection.AddRange(detDualCollection);
	        this._injDualCollection.AddRange(injDualCollection);
	    }

		/// <summary>
		/// Constructor using XElement selected in SavingResult.xml or SystemCheck.xml
		/// </summary>
		/// <param name="systemInfoElement">
		/// System Info Element in SystemCheck.xml or SavingResult.xml
		/// </param>
		public ExtSysCheckReportSystemInfo(XElement systemInfoElement) {
			// Each section is optional; a missing one leaves its list empty, so older files
			// without the dual arrays still load.
			XElement unifiedModuleInfoArrrayElement = systemInfoElement.Element("UnifiedModuleInfoCollection");
			if(unifiedModuleInfoArrrayElement != null) {
				// Only children named with the unified module info XML_ID are taken; other
				// children are ignored.
				List<XElement> elements = unifiedModuleInfoArrrayElement.Elements(ExtSysCheckReportUnifiedModuleInfo.XML_ID).ToList();

				elements.ForEach(one => this._moduleInfoList.Add(new ExtSysCheckReportUnifiedModuleInfo(one)));
			}
			// The element names are spelled with a tripled "r" and must match what Create and
			// CreateForViewer write.
			XElement modIDNameArrayElement = systemInfoElement.Element("IDNameArrray");
			if(modIDNameArrayElement != null) {
				foreach(XElement e in modIDNameArrayElement.Elements()) {
					this._moduleIDNameCollection.Add(new ExtSysCheckReportKeyValue(e));
				}
			}
			XElement detAPCArrayElement = systemInfoElement.Element("DetAPCArrray");
			if(detAPCArrayElement != null) {
				foreach(XElement e in detAPCArrayElement.Elements()) {
					this._detAPCCollection.Add(new ExtSysCheckReportKeyValue(e));
				}
			}
	        XElement detDualArrayElement = systemInfoElement.Element("DetDualArrray");
	        if (detDualArrayElement != null) {
	            foreach (XElement e in detDualArrayElement.Elements()) {
	                this._detDualCollection.Add(new ExtSysCheckReportKeyValue(e));
	            }
	        }
            XElement injDualArrayElement = systemInfoElement.Element("InjDualArrray");
            if (injDualArrayElement != null) {
                foreach (XElement e in injDualArrayElement.Elements()) {
                    this._injDualCollection.Add(new ExtSysCheckReportKeyValue(e));
                }
            }
		}


	    /// <summary>
		/// find module info list
		/// </summary>
		private List<XElement> FindModuleInfoList(XElement element) {
			// Returns null, not an empty list, when the collection element is absent.
			XElement modInfoArray = element.Element("UnifiedModuleInfoCollection");
			if(modInfoArray == null) {
				return null;
			}

			return modInfoArray.Elements(ExtSysCheckReportUnifiedModuleInfo.XML_ID).ToList();
		}

		
		#endregion

		#region Method
		/// <summary>
		/// create XElement for Viewer
		/// </summary>
		public XElement CreateForViewer(string pressureUnit) {
			XElement unitElement = new XElement("PressureUnit", pressureUnit);

			List<XElement> moduleInfoElemenets = new List<XElement>();
			foreach(ExtSysCheckReportUnifiedModuleInfo info in this._moduleInfoList) {
				moduleInfoElemenets.Add(info.CreateMetaDataAdded());
			}
			XElement moduleInfoArray = new XElement("UnifiedModuleInfoCollection", moduleInfoElemenets.ToArray());

			// Empty key-value lists give null here and are dropped below, so their elements are
			// omitted rather than written empty.
			XElement modIDNameArray = CreateArrayElement("IDNameArrray", this._moduleIDNameCollection);
			XElement detAPCArray = CreateArrayElement("DetAPCArrray", this._detAPCCollection);
			XElement detDualArray = CreateArrayElement("DetDualArrray", this._detDualCollection);
            XElement injDualArray = CreateArrayElement("InjDualArrray", this._injDualCollection);

            // The order here fixes the child order in the output; PressureUnit is written only for
            // the viewer form.
            List<XElement> childElements = new List<XElement> { modIDNameArray, detAPCArray, detDualArray, injDualArray, moduleInfoArray, unitElement };

            // The module info array is never null, so it is always written, even when it has no
            // modules.
            childElements.RemoveAll(one => one == null);

			return new XElement(XML_ID, childElements.ToArray());
		}
		/// <summary>
		/// create array element which has key and value in array element
		/// </summary>
		private XElement CreateArrayElement(string elementID, List<ExtSysCheckReportKeyValue> keyValueList) {
			// Null signals an empty list so callers can omit the element; keyValueList itself must
			// not be null.
			if(keyValueList.Count <= 0) {
				return null;
			}
			List<XElement> keyValueElements = new List<XElement>();
			keyValueList.ForEach(one => keyValueElements.Add(one.CreateMetaDataAdded(false)));
			return new XElement(elementID, keyValueElements.ToArray());
		}

		/// <summary>
		/// create xElement
		/// </summary>
		public XElement Create() {
			// Same layout as CreateForViewer without the PressureUnit element, so the constructor
			// from XElement can read this output back.
			List<XElement> moduleInfoElemenets = new List<XElement>();
			foreach(ExtSysCheckReportUnifiedModuleInfo info in this._moduleInfoList) {
				moduleInfoElemenets.Add(info.CreateMetaDataAdded());
			}
			XElement moduleInfoArray = new XElement("UnifiedModuleInfoCollection", moduleInfoElemenets.ToArray());

			XElement modIDNameArray = CreateArrayElement("IDNameArrray", this._moduleIDNameCollection);
			XElement detAPCArray = CreateArrayElement("DetAPCArrray", this._detAPCCollection);
			XElement detDualArray = CreateArrayElement("DetDualArrray", this._detDualCollection);
            XElement injDualArray = CreateArrayElement("InjDualArrray", this._injDualCollection);

            List<XElement> childElements = new List<XElement> { modIDNameArray, detAPCArray, detDualArray, injDualArray, moduleInfoArray };

            childElements.RemoveAll(one => one == null);

			return new XElement(XML_ID, childElements.ToArray());
		}

		/// <summary>
		/// get module info list
		/// </summary>
		/// <returns>module info list</returns>
	    public List<ExtSysCheckReportUnifiedModuleInfo> GetModuleInfoList() {
	        // Returns a shallow copy so callers cannot alter the internal list, though the items
	        // are shared.
	        List<ExtSysCheckReportUnifiedModuleInfo> unfiedModuleInfoList = new List<ExtSysCheckReportUnifiedModuleInfo>();
	        unfiedModuleInfoList.AddRange(this._moduleInfoList);
	        return unfiedModuleInfoList;
	    }

	    /// <summary>
		/// merge this and other module info
		/// </summary>
		/// <param name="other">other module info</param>
		public ExtSysCheckReportSystemInfo CreateMerged(ExtSysCheckReportSystemInfo other) {

			// Lists are concatenated with no de-duplication, so a module present in both reports
			// appears twice; this report's items come first.
			List<ExtSysCheckReportUnifiedModuleInfo> moduleInfoList = new List<ExtSysCheckReportUnifiedModuleInfo>();
			moduleInfoList.AddRange(this._moduleInfoList);
			moduleInfoList.AddRange(other._moduleInfoList);

			List<ExtSysCheckReportKeyValue> moduleIDNameCollection = new List<ExtSysCheckReportKeyValue>();
			moduleIDNameCollection.AddRange(this._moduleIDNameCollection);
			moduleIDNameCollection.AddRange(other._moduleIDNameCollection);

			List<ExtSysCheckReportKeyValue> detAPCCollection = new List<ExtSysCheckReportKeyValue>();
			detAPCCollection.AddRange(this._detAPCCollection);
			detAPCCollection.AddRange(other._detAPCCollection);

            List<ExtSysCheckReportKeyValue> detDualCollection = new List<ExtSysCheckReportKeyValue>();
            detDualCollection.AddRange(this._detDualCollection);
            detDualCollection.AddRange(other._detDualCollection);

            List<ExtSysCheckReportKeyValue> injDualCollection = new List<ExtSysCheckReportKeyValue>();
            injDualCollection.AddRange(this._injDualCollection);
            injDualCollection.AddRange(other._injDualCollection);
			// The merged lists are copied again by the constructor, so neither source report is
			// changed.
			return new ExtSysCheckReportSystemInfo(moduleInfoList, moduleIDNameCollection, detAPCCollection,
                detDualCollection, injDualCollection);
		}
		#endregion
	}
}
