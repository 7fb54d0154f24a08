/*
 * Holds the data shapes exchanged with the server as XML: typed ID/value property records, a
 * command-plus-data request, resource requests and responses, and an AutoPurge cancel argument.
 * ResourceRequest and ResourceResponse keep two parallel arrays, one of values and one of
 * EnumPropertyType tags. XmlSerializer uses the tag at each position to choose the element name
 * for the value at that position. The AddRequest overloads grow both arrays together, one typed
 * entry per call, and CancelAutoPurgeRequest serializes itself into the string argument used to
 * cancel every column's purge.
 */
namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKCommands
{
    /// <summary>
    /// DDKプロパティのデータの基本クラス
    /// </summary>
    public class PropertyBase
    {
        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }
    }

    /// <summary>
    /// bool型のDDKプロパティのデータ
    /// </summary>
    public class PropertyBool : PropertyBase
    {
        /// <summary>
        /// 値
        /// </summary>
        public bool Value { get; set; }
    }

    /// <summary>
    /// int型のDDKプロパティのデータ
    /// </summary>
    public class PropertyInt : PropertyBase
    {
        /// <summary>
        /// 値
        /// </summary>
        public int Value { get; set; }
    }

    /// <summary>
    /// double型のDDKプロパティのデータ
    /// </summary>
    public class PropertyDouble : PropertyBase
    {
        /// <summary>
        /// 値
        /// </summary>
        public double Value { get; set; }
    }

    /// <summary>
    /// string型のDDKプロパティのデータ
    /// </summary>
    public class PropertyString : PropertyBase
    {
        /// <summary>
        /// 値
        /// </summary>
        public string Value { get; set; }
    }

    /// <summary>
    /// サーバーにリクエストを送るデータ
    /// </summary>
    public class ControlRequest
    {
        /// <summary>
        /// DDKコマンド
        /// </summary>
        public string Command { get; set; }

        /// <summary>
        /// データ
        /// </summary>
        public string Data { get; set; }
    }

    /// <summary>
    /// サーバーにリクエストを送るリソースデータ
    /// </summary>
    public class ResourceRequest
    {
        /// <summary>
        /// リソースID
        /// </summary>
        public string ResourceID { get; set; }

        /// <summary>
        /// プロパティの値
        /// </summary>
        [System.Xml.Serialization.XmlChoiceIdentifier("PropertyTypes")]
        [System.Xml.Serialization.XmlElement("PropertyBool", typeof(PropertyBool))]
        [System.Xml.Serialization.XmlElement("PropertyInt", typeof(PropertyInt))]
        [System.Xml.Serialization.XmlElement("PropertyDouble", typeof(PropertyDouble))]
        [System.Xml.Serialization.XmlElement("PropertyString", typeof(PropertyString))]
        public PropertyBase[] PropertyValue { get; set; }

        /// <summary>
        /// プロパティのタイプ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public EnumPropertyType[] PropertyTypes { get; set; }

        /// <summary>
        /// リクエストの追加(bool)
        /// </summary>
        /// <param name="id">value id</param>
        /// <param name="value">value</param>
        public void AddRequest(string id, bool value)
        {
            // Arrays are fixed-size, so each overload rebuilds both arrays instead of appending in
            // place. AddPropertyList replaces these empty lists with copies of the current
            // contents.
            var inumPropertyTypes = new System.Collections.Generic.List<EnumPropertyType>();
            var requestList = new System.Collections.Generic.List<PropertyBase>();

            // Earlier entries are carried over by this copy, so this call's item always lands
            // last, after everything added before.
            AddPropertyList(out inumPropertyTypes, out requestList);

            //bool型を追加
            var boolItem = new PropertyBool();
            // A new record is created on every call; repeating an ID adds a second entry rather
            // than replacing the first one.
            boolItem.ID = id;
            boolItem.Value = value;
            // Tag and value are appended together so index i of PropertyTypes describes index i of
            // PropertyValue; XmlChoiceIdentifier relies on that pairing to write a PropertyBool
            // element.
            inumPropertyTypes.Add(EnumPropertyType.PropertyBool);
            requestList.Add(boolItem);

            //設定
            this.PropertyTypes = inumPropertyTypes.ToArray();
            // Example: on a new request, AddRequest("A", true) then AddRequest("B", 5) leaves
            // PropertyTypes = [PropertyBool, PropertyInt] and PropertyValue = [PropertyBool
            // A=true, PropertyInt B=5], serialized in that order.
            this.PropertyValue = requestList.ToArray();
        }

        /// <summary>
        /// リクエストの追加(int)
        /// </summary>
        /// <param name="id">value id</param>
        /// <param name="value">value</param>
        public void AddRequest(string id, int value)
        {
            var inumPropertyTypes = new System.Collections.Generic.List<EnumPropertyType>();
            var requestList = new System.Collections.Generic.List<PropertyBase>();

            AddPropertyList(out inumPropertyTypes, out requestList);

            //int型を追加
            var intItem = new PropertyInt();
            intItem.ID = id;
            intItem.Value = value;
            // Same pattern as the bool overload, tagged PropertyInt so the serializer writes a
            // PropertyInt element for this value.
            inumPropertyTypes.Add(EnumPropertyType.PropertyInt);
            requestList.Add(intItem);

            //設定
            this.PropertyTypes = inumPropertyTypes.ToArray();
            this.PropertyValue = requestList.ToArray();
        }

        /// <summary>
        /// リクエストの追加(double)
        /// </summary>
        /// <param name="id">value id</param>
        /// <param name="value">value</param>
        public void AddRequest(string id, double value)
        {
            var inumPropertyTypes = new System.Collections.Generic.List<EnumPropertyType>();
            var requestList = new System.Collections.Generic.List<PropertyBase>();

            AddPropertyList(out inumPropertyTypes, out requestList);

            //double型を追加
            var doubleItem = new PropertyDouble();
            doubleItem.ID = id;
            doubleItem.Value = value;
            // The enum member names must match the XmlElement names on PropertyValue for the
            // choice mapping to resolve, which is why the tag reads PropertyDouble.
            inumPropertyTypes.Add(EnumPropertyType.PropertyDouble);
            requestList.Add(doubleItem);

            //設定
            this.PropertyTypes = inumPropertyTypes.ToArray();
            this.PropertyValue = requestList.ToArray();
        }

        /// <summary>
        /// リクエストの追加(string)
        /// </summary>
        /// <param name="id">value id</param>
        /// <param name="value">value</param>
        public void AddRequest(string id, string value)
        {
            var inumPropertyTypes = new System.Collections.Generic.List<EnumPropertyType>();
            var requestList = new System.Collections.Generic.List<PropertyBase>();

            AddPropertyList(out inumPropertyTypes, out requestList);

            //string型を追加
            var stringItem = new PropertyString();
            stringItem.ID = id;
            stringItem.Value = value;
            // Tagged PropertyString; the string is stored exactly as given, including null or
            // empty.
            inumPropertyTypes.Add(EnumPropertyType.PropertyString);
            requestList.Add(stringItem);

            //設定
            this.PropertyTypes = inumPropertyTypes.ToArray();
            this.PropertyValue = requestList.ToArray();
        }

        /// <summary>
        /// プロパティのリストを作成
        /// </summary>
        /// <param name="typeList"></param>
        /// <param name="valueList"></param>
        private void AddPropertyList(out System.Collections.Generic.List<EnumPropertyType> typeList, out System.Collections.Generic.List<PropertyBase> valueList)
        {
            // A null PropertyTypes is the state of a new request, so both lists start empty.
            // Otherwise each list is a copy of the current array, and the old arrays stay
            // untouched until the caller assigns the new ones.
            if (this.PropertyTypes == null)
            {
                typeList = new System.Collections.Generic.List<EnumPropertyType>();
            }
            else
            {
                typeList = new System.Collections.Generic.List<EnumPropertyType>(this.PropertyTypes);
            }

            if (this.PropertyTypes == null)
            {
                valueList = new System.Collections.Generic.List<PropertyBase>();
            }
            else
            {
                // This copy needs PropertyValue to be non-null whenever PropertyTypes is. Setting
                // PropertyTypes alone from outside would make this List constructor throw
                // ArgumentNullException.
                valueList = new System.Collections.Generic.List<PropertyBase>(this.PropertyValue);
            }
        }
    }

    /// <summary>
    /// リソースの結果
    /// </summary>
    public class ResultData
    {
        /// <summary>
        /// リソースの結果
        /// </summary>
        public string ResourceResult { get; set; }

        /// <summary>
        /// 結果文字列
        /// </summary>
        public string ResultString { get; set; }
    }

    /// <summary>
    /// サーバーから返送されるリソースのデータ
    /// </summary>
    public class ResourceResponse
    {
        /// <summary>
        /// リソースID
        /// </summary>
        public string ResourceID { get; set; }

        /// <summary>
        /// リソースの結果
        /// </summary>
        public ResultData[] Result { get; set; }

        /// <summary>
        /// プロパティの値
        /// </summary>
        [System.Xml.Serialization.XmlChoiceIdentifier("PropertyTypes")]
        [System.Xml.Serialization.XmlElement("PropertyInt", typeof(PropertyInt))]
        [System.Xml.Serialization.XmlElement("PropertyDouble", typeof(PropertyDouble))]
        [System.Xml.Serialization.XmlElement("PropertyString", typeof(PropertyString))]
        public PropertyBase[] PropertyValue { get; set; }

        /// <summary>
        /// プロパティのタイプ
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public EnumPropertyType[] PropertyTypes { get; set; }
    }

    /// <summary>
    /// 分注オートサンプラのAutoPurgeリソースをキャンセルする時にサーバに渡す引数に対応するクラス
    /// 現行のバージョンでは分注オートサンプラのAutoPurgeリソースのキャンセルは単一のカラムの全パージキャンセルのみに対応している。
    /// ここでは、CancelLineプロパティが-2の時は全てのカラムをキャンセルする、そうでない時はCancelLineプロパティで指定されたポートのカラムをキャンセルするという仕様にしている。
    /// この仕様は将来変更される可能性がある。
    /// </summary>
    public class CancelAutoPurgeRequest
    {
        /// <summary>
        /// 全てのAutoPurgeをキャンセルすることを表す。
        /// </summary>
        private const int CancelAll = -2;

        /// <summary>
        /// AutoPurgeをキャンセルするカラムの番号。
        /// </summary>
        public int CancelLine { get; set; }

        /// <summary>
        /// 全カラムのAutoPurgeをキャンセルするための引数を生成する。
        /// </summary>
        /// <returns></returns>
        public static string CreateArgumentForCancelAllData()
        {
            // A fresh instance is built on each call, so the static method shares no state and can
            // be called repeatedly.
            CancelAutoPurgeRequest request = new CancelAutoPurgeRequest();
            request.CancelLine = CancelAll;
            // Only the public CancelLine property is written; the private constant is not
            // serialized, so the output carries just the -2 value under a CancelAutoPurgeRequest
            // root element.
            System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(CancelAutoPurgeRequest));
            System.IO.StringWriter sw = new System.IO.StringWriter();
            xs.Serialize(sw, request);

            // StringWriter reports UTF-16 as its encoding, so the returned text begins with an XML
            // declaration naming utf-16.
            return sw.ToString();
        }
    }
}
