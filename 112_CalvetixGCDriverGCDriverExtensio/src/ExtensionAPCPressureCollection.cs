using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Calvetix.GCDriver.GCDriverExtension {
	/// <summary>
	/// This class is changed name 'APCFlowCollection' into  'APCPressureCollection'.
	/// 
	/// Contain the set of setting for AFC parameters.
	/// </summary>
	public class ExtensionAPCPressureCollection : IEnumerable<ExtensionAPCPressure> {
		
		/// <summary>
		/// for XML Element ID. 
		/// </summary>
		private readonly string XMLID = "APCPressureList";

		/// <summary>
		/// for APC Flow Settings collection
		/// </summary>
		private List<ExtensionAPCPressure> _apcPressureCollection = new List<ExtensionAPCPressure>();
		

		#region Constructor
		/// <summary>
		/// Constructor 
		/// </summary>
		public ExtensionAPCPressureCollection() { }

		/// <summary>
		/// Constructor to reference from SystemSetting.xml  
		/// </summary>
		public ExtensionAPCPressureCollection(XElement element) {
			// An element with any other name yields an empty collection rather than an error.
			if(element.Name.LocalName != this.XMLID) {
				return;
			}

			foreach(XElement e in element.Elements())
			{
				// Entries that fail IsValid are dropped silently, so a reload can contain fewer
				// items than were saved.
				ExtensionAPCPressure eaps = new ExtensionAPCPressure(e);
				if(eaps.IsValid())
				{
					this._apcPressureCollection.Add(eaps);
				}
			}
		}
		#endregion

		#region Method
		/// <summary>
		/// add the set of settings
		/// </summary>
		/// <param name="pressureSettings">settings to be added</param>
		public void Add(ExtensionAPCPressure pressureSettings) {
			this._apcPressureCollection.Add(pressureSettings);
		}

		/// <summary>
		/// gets the XElement to save in Extension SystemSettings.xml.
		/// </summary>
		public XElement GetXElement() {

			List<XElement> childElems = new List<XElement>();
			this._apcPressureCollection.ForEach(one => childElems.Add(one.GetXElement()));

			// An empty collection still produces an empty APCPressureList element.
			XElement ret = new XElement(this.XMLID, childElems.ToArray());

			return ret;
		}
		
		#endregion

		#region IEnumerable<ExtensionAPCPressure> メンバ

		/// <summary>
		/// Enumerates the live list; calling Add during enumeration throws.
		/// </summary>
		public IEnumerator<ExtensionAPCPressure> GetEnumerator() { return this._apcPressureCollection.GetEnumerator(); }

		#endregion

		#region IEnumerable メンバ

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return this._apcPressureCollection.GetEnumerator(); }

		#endregion
	}
}
