/*
 * Connects the XmlSerializer machinery to the MobilePhaseSettings type, and to no other type. The
 * contract maps a single type key to the names of the read and write methods and to a typed
 * serializer instance. The serializer casts whatever reader or writer it receives to the
 * MobilePhaseSettings-specific classes and calls their Read4 or Write4 method. Because of these
 * casts, the reader and writer must come from the contract's Reader and Writer properties.
 */
using System;
using System.Xml.Serialization;
using Calvetix.LCDriver.CBM20A.CommonData;

namespace Calvetix.LCDriver.CBM20A.Autosampler.Serializers.MobilePhaseSettings {

public sealed class MobilePhaseSettingsSerializer : XmlSerializer1 {

    public override Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
        // Accepts input only when the next start element is named SamplerMobilePhaseSettings and
        // has an empty namespace URI; any other root returns false.
        return xmlReader.IsStartElement(@"SamplerMobilePhaseSettings", @"");
    }

    protected override void Serialize(Object objectToSerialize, XmlSerializationWriter writer) {
        ((XmlSerializationWriterMobilePhaseSettings)writer).Write4_SamplerMobilePhaseSettings(objectToSerialize);
    }

    protected override Object Deserialize(XmlSerializationReader reader) {
        return ((XmlSerializationReaderMobilePhaseSettings)reader).Read4_SamplerMobilePhaseSettings();
    }
}

public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
    private System.Collections.Hashtable _readMethods = null;

    public override System.Collections.Hashtable ReadMethods {
        get {
            // The table is built lazily and assigned only if the field is still null, so one of
            // the two tables from concurrent first calls wins. Both tables hold identical entries.
            if ((this._readMethods == null)) {
                System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                // This key must stay identical to the keys in WriteMethods and TypedSerializers,
                // because they describe the same mapping.
                _tmp[@"Calvetix.LCDriver.CBM20A.Autosampler.MobilePhaseSettings::SamplerMobilePhaseSettings:True:"] = @"Read4_SamplerMobilePhaseSettings";
                if ((this._readMethods == null)) {
                    this._readMethods = _tmp;
                }
            }
            return this._readMethods;
        }
    }

    private System.Collections.Hashtable _writeMethods = null;

    public override System.Collections.Hashtable WriteMethods {
        get {
            if ((this._writeMethods == null)) {
                System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                _tmp[@"Calvetix.LCDriver.CBM20A.Autosampler.MobilePhaseSettings::SamplerMobilePhaseSettings:True:"] = @"Write4_SamplerMobilePhaseSettings";
                if ((this._writeMethods == null)) {
                    this._writeMethods = _tmp;
                }
            }
            return this._writeMethods;
        }
    }

    private System.Collections.Hashtable _typedSerializers = null;

    public override System.Collections.Hashtable TypedSerializers {
        get {
            if ((this._typedSerializers == null)) {
                System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                _tmp.Add(@"Calvetix.LCDriver.CBM20A.Autosampler.MobilePhaseSettings::SamplerMobilePhaseSettings:True:", new MobilePhaseSettingsSerializer());
                if ((this._typedSerializers == null)) {
                    this._typedSerializers = _tmp;
                }
            }
            return this._typedSerializers;
        }
    }

    public override Boolean CanSerialize(System.Type type) {
        // Compares exact type identity, so a subclass of MobilePhaseSettings returns false.
        if ((type == typeof(Calvetix.LCDriver.CBM20A.Autosampler.MobilePhaseSettings))) {
            return true;
        }
        return false;
    }

    public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
        if ((type == typeof(Calvetix.LCDriver.CBM20A.Autosampler.MobilePhaseSettings))) {
            return new MobilePhaseSettingsSerializer();
        }
        // Returns null for any type other than MobilePhaseSettings.
        return null;
    }

    public override System.Xml.Serialization.XmlSerializationReader Reader {
        get {
            // Each access returns a new reader, so no reader instance is shared between
            // deserialization calls.
            return new XmlSerializationReaderMobilePhaseSettings();
        }
    }

    public override System.Xml.Serialization.XmlSerializationWriter Writer {
        get {
            return new XmlSerializationWriterMobilePhaseSettings();
        }
    }
}

}
