/*
 * Holds a table of descriptor entries, each with a key, a name and two integer fields. One shared
 * VPStrTblSerializer turns the table into XML and back.
 */
using System;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CbmNet.Serializers.VPStrTbl;


namespace Calvetix.BELRARO.CBM20A.CbmNet
{

	//----- VP stringtable Data classes

	/// <summary>stringtable</summary>
	[Serializable]
	public class VPStrTbl {
		
		static XmlSerializer _xmlSerializer;
		
		public static XmlSerializer Serializer { get { return _xmlSerializer; } }
		
		/// <summary>
		/// Builds the serializer once per process, before Serializer is first read.
		/// </summary>
		static VPStrTbl()
		{
			_xmlSerializer = new VPStrTblSerializer();
		}
		
		public VPStrTbl() { }
		
		
		/// <summary>
		/// Stays null when the XML has no Desc element. An empty Desc element gives an empty array.
		/// </summary>
		public VPStrDesc[] Desc { get; set; }
	}

	/// <summary>VPStrDesc</summary>
	public class VPStrDesc {
		
		/// <summary>Value Key</summary>
		public string Key { get; set; }
		
        /// <summary>Name </summary>
		public string Name { get; set; }
		
		/// <summary>Type </summary>
		public Int32 Type { get; set; }
		
        /// <summary>Attr</summary>
        public Int32 Attr { get; set; }
        
	}
	
}
