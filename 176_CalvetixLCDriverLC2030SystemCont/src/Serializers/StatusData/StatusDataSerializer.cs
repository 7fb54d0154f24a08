/*
 * Lets an XmlSerializer read and write StatusData through a custom reader and writer pair, using
 * CombinedSysconStatus as the root element. XmlSerializer1 supplies the reader and writer, and
 * StatusDataSerializer sends each call to the matching Read22 or Write22 method.
 * XmlSerializerContract maps the StatusData type to that serializer through lookup tables keyed by
 * one type key string. Every reader, writer and serializer it hands out is a new instance, but
 * each table is built once and then reused.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

using System.Diagnostics;
using System.Xml;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.LC2030.SystemController.Serializers.StatusData
{
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public abstract class XmlSerializer1 : System.Xml.Serialization.XmlSerializer {
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderStatusData();
        }
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterStatusData();
        }
    }

	public sealed class StatusDataSerializer : XmlSerializer1 {
		
		/// <summary>
		/// Only an element named CombinedSysconStatus in the empty namespace matches;
		/// IsStartElement first skips ahead to the next content node.
		/// </summary>
		public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
			return xmlReader.IsStartElement("CombinedSysconStatus", "");
		}
		
        /// <summary>
        /// The cast relies on the writer coming from CreateWriter above; a writer of any other type
        /// throws InvalidCastException.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
        	((XmlSerializationWriterStatusData)writer).Write22_CombinedSysconStatus(objectToSerialize);
        }
		
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderStatusData)reader).Read22_CombinedSysconStatus();
        }
	}
    

	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	public class XmlSerializerContract : System.Xml.Serialization.XmlSerializerImplementation {
		/// <summary>
		/// Filled the first time ReadMethods is read, then kept for the life of this contract.
		/// </summary>
		private System.Collections.Hashtable readMethods = null;
		
        public override System.Xml.Serialization.XmlSerializationReader Reader {
			get {
				return new XmlSerializationReaderStatusData();
			}
		}
		
        public override System.Xml.Serialization.XmlSerializationWriter Writer {
			get {
				return new XmlSerializationWriterStatusData();
			}
		}
		
        public override System.Collections.Hashtable ReadMethods {
			get {
				if ((readMethods == null)) {
					System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
					// WriteMethods and TypedSerializers use this same key string, so the three
					// tables line up for StatusData.
					_tmp["Calvetix.LCDriver.LC2030.SystemController.StatusData::CombinedSysconStatus:True:"] = "Read22_CombinedSysconStatus";
					if ((readMethods == null)) {
						readMethods = _tmp;
					}
				}
				return readMethods;
			}
		}
		
		private System.Collections.Hashtable writeMethods = null;
		
        public override System.Collections.Hashtable WriteMethods {
			get {
				if ((writeMethods == null)) {
					System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
					_tmp["Calvetix.LCDriver.LC2030.SystemController.StatusData::CombinedSysconStatus:True:"] = "Write22_CombinedSysconStatus";
					if ((writeMethods == null)) {
						writeMethods = _tmp;
					}
				}
				return writeMethods;
			}
		}
		
		private System.Collections.Hashtable typedSerializers = null;
		
        public override System.Collections.Hashtable TypedSerializers {
			get {
				if ((typedSerializers == null)) {
					System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
					// Add throws on a duplicate key, unlike the indexer used in the other two
					// tables; the table is new here, so its single entry cannot clash.
					_tmp.Add("Calvetix.LCDriver.LC2030.SystemController.StatusData::CombinedSysconStatus:True:", new StatusDataSerializer());
					if ((typedSerializers == null)) {
						typedSerializers = _tmp;
					}
				}
				return typedSerializers;
			}
		}
		
        public override System.Boolean CanSerialize(System.Type type) {
			// Exact type match only, so a class derived from StatusData is reported as not
			// serializable.
			if ((type == typeof(Calvetix.LCDriver.LC2030.SystemController.StatusData))) {
				return true;
			}
			return false;
		}
		
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
			if ((type == typeof(Calvetix.LCDriver.LC2030.SystemController.StatusData))) {
				return new StatusDataSerializer();
			}
			// Any other type gets null rather than an exception.
			return null;
		}
	}
}
