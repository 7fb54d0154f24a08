/*
 * Supplies an XmlSerializerImplementation that lets XmlSerializer handle the StatusData type
 * through a fixed reader and writer instead of building them at run time. The contract exposes
 * three lazily built tables that share one key and map it to a read method name, a write method
 * name and a serializer instance. StatusDataSerializer routes Serialize and Deserialize to the
 * CombinedPdaStatus write and read methods. Its abstract base creates the matching reader and
 * writer objects that those casts expect.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Collections;
using System.Xml.Serialization;


namespace Calvetix.LCDriver.LC2030.PDA.Serializers.StatusData {
    using System;
    
    
    /// <summary>
    ///XmlSerializerContract の一連のメソッドを表します。
    ///</summary>
    public class XmlSerializerContract : global::System.Xml.Serialization.XmlSerializerImplementation {
        
        /// <summary>
        /// Stays null until ReadMethods is first read, then holds the single-entry table built
        /// there.
        /// </summary>
        private System.Collections.Hashtable readMethods = null;

        /// <summary>
        /// Filled on first access to WriteMethods, in the same way as readMethods.
        /// </summary>
        private System.Collections.Hashtable writeMethods = null;

        /// <summary>
        /// Filled on first access to TypedSerializers with one StatusDataSerializer instance that
        /// is kept for later calls.
        /// </summary>
        private System.Collections.Hashtable typedSerializers = null;
        
        /// <summary>
        ///System.Xml.Serialization.XmlSerializer の <see cref="System.Xml.Serialization.XmlSerializationReader"/> コントラクトを取得します。
        ///</summary>
        public override global::System.Xml.Serialization.XmlSerializationReader Reader {
            // Each access builds a new reader, so callers never share reader state.
            get {
                return new XmlSerializationReaderStatusData();
            }
        }
        
        /// <summary>
        ///System.Xml.Serialization.XmlSerializer の <see cref="System.Xml.Serialization.XmlSerializationWriter"/> コントラクトを取得します。
        ///</summary>
        public override global::System.Xml.Serialization.XmlSerializationWriter Writer {
            // As with Reader, each access returns a fresh writer instance.
            get {
                return new XmlSerializationWriterStatusData();
            }
        }
        
        /// <summary>
        ///ReadXmlSerializer クラスの System.Collections.Hashtable のディクショナリを取得します。
        ///</summary>
        public override System.Collections.Hashtable ReadMethods {
            get {
                // The table is built only on the first call, and later calls return the stored
                // instance.
                if ((this.readMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // The key is the same string used in WriteMethods and TypedSerializers, so
                    // lookups for one type line up across all three tables.
                    _tmp["Calvetix.LCDriver.LC2030.PDA.StatusData::CombinedPdaStatus:True:"] = "Read20_CombinedPdaStatus";
                    // No lock is taken, and this second check keeps a table that was stored after
                    // the first check rather than overwriting it.
                    if ((this.readMethods == null)) {
                        this.readMethods = _tmp;
                    }
                }
                // After the first call this is never null, because the branch above always assigns
                // a non-null table when the field is empty.
                return this.readMethods;
            }
        }
        
        /// <summary>
        ///WriteXmlSerializer クラスの System.Collections.Hashtable のディクショナリを取得します。
        ///</summary>
        public override System.Collections.Hashtable WriteMethods {
            get {
                if ((this.writeMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // Names the writer method that StatusDataSerializer.Serialize calls for the
                    // same key.
                    _tmp["Calvetix.LCDriver.LC2030.PDA.StatusData::CombinedPdaStatus:True:"] = "Write20_CombinedPdaStatus";
                    if ((this.writeMethods == null)) {
                        this.writeMethods = _tmp;
                    }
                }
                return this.writeMethods;
            }
        }
        
        /// <summary>
        ///このクラスに対して定義されている TypedSerializer の System.Collections.Hashtable のディクショナリを取得します。
        ///</summary>
        public override System.Collections.Hashtable TypedSerializers {
            get {
                if ((this.typedSerializers == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // Add is safe here because the table is new and holds only this one key.
                    _tmp.Add("Calvetix.LCDriver.LC2030.PDA.StatusData::CombinedPdaStatus:True:", new StatusDataSerializer());
                    if ((this.typedSerializers == null)) {
                        this.typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        /// <summary>
        ///指定された System.Type をシリアライズできるかどうかを示す値を取得します。
        ///</summary>
        public override System.Boolean CanSerialize(System.Type type) {
            // The check is exact type equality, so a type derived from StatusData returns false.
            if ((type == typeof(global::Calvetix.LCDriver.LC2030.PDA.StatusData))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        ///System.Xml.Serialization.XmlSerializer をこのコントラクトのクラスに変更します。
        ///</summary>
        public override global::System.Xml.Serialization.XmlSerializer GetSerializer(global::System.Type type) {
            // Returns a new serializer on each call, unlike the single cached instance in
            // TypedSerializers.
            if ((type == typeof(global::Calvetix.LCDriver.LC2030.PDA.StatusData))) {
                return new StatusDataSerializer();
            }
            // Any type other than StatusData gets null here, matching CanSerialize returning
            // false.
            return null;
        }
    }
    
    /// <summary>
    ///XmlSerializer の実装を表します。このクラスは継承できません。
    ///</summary>
    public sealed class StatusDataSerializer : XmlSerializer1 {
        
        /// <summary>
        ///XmlSerializer は、指定した <see cref="System.Xml.XmlReader"/> のインスタンスをシリアライズ解除できるかどうか。
        ///</summary>
        /// <param name="xmlReader">
        ///<see cref="System.Xml.XmlReader"/> は、予想されるファイルをシリアライズ解除を確認する。
        ///</param>
        /// <returns>
        ///<see cref="System.Boolean"/> はオブジェクトがシリアライズ解除できるかどうかを示す値を取得する。
        ///</returns>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            // True only when the reader sits on a CombinedPdaStatus start element in the empty
            // namespace. For example, a different root element or a namespaced CombinedPdaStatus
            // returns false.
            return xmlReader.IsStartElement(@"CombinedPdaStatus", @"");
        }
        
        /// <summary>
        ///Overrides Serialize method.
        ///</summary>
        protected override void Serialize(object objectToSerialize, global::System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterStatusData)(writer)).Write20_CombinedPdaStatus(objectToSerialize);
        }
        
        /// <summary>
        ///Overrides Deserialize method.
        ///</summary>
        protected override object Deserialize(global::System.Xml.Serialization.XmlSerializationReader reader) {
            // The cast depends on CreateReader in XmlSerializer1 having produced an
            // XmlSerializationReaderStatusData. A reader of any other type throws
            // InvalidCastException.
            return ((XmlSerializationReaderStatusData)(reader)).Read20_CombinedPdaStatus();
        }
    }
    
    /// <summary>
    ///XmlSerializer の実装でスタティック コードを生成するために XmlSerializer によって使用される基本クラスを表します。
    ///</summary>
    public abstract class XmlSerializer1 : global::System.Xml.Serialization.XmlSerializer {
        
        /// <summary>
        ///XmlSerializer の派生クラス用に XmlSerializationReader を作成します。
        ///</summary>
        protected override global::System.Xml.Serialization.XmlSerializationReader CreateReader() {
            // Supplies the reader type that Deserialize casts to, so the two overrides must stay
            // matched.
            return new XmlSerializationReaderStatusData();
        }
        
        /// <summary>
        ///XmlSerializer の派生クラス用に XmlSerializationWriter を作成します。
        ///</summary>
        protected override global::System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            // Supplies the writer type that Serialize casts to, so a different writer here would
            // make that cast fail.
            return new XmlSerializationWriterStatusData();
        }
    }
}
