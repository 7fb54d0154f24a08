/*
 * Holds a list of device serial numbers as a collection of string entries, where each entry is
 * built from a "SerialNo" StringData template. New entries are added by copying the template's
 * default value with a new serial number. Reads skip any entry whose value is not a string.
 * CreateChanged rebuilds a whole list from a value while keeping the read-only flag. The XML
 * output falls back to an empty "SerialNo" collection when the current value cannot produce an
 * element.
 */
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericData;
using System.Xml.Linq;
using System.Collections.Generic;

namespace Calvetix.GCDriver.HS20DirectControl
{
    /// <summary>
    /// デバイスのシリアル番号のリスト
    /// </summary>
    public class DeviceList : CollectionData<StringData>
    {
        /// <summary>
        /// This ID names the collection, and CreateXElement also uses it as the element name of the
        /// empty fallback.
        /// </summary>
        public static readonly string ID = "DeviceList";


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceList( bool isReadOnly )
            : base( ID,
                    DirectControlResource.DeviceList,
                    new StringData( "SerialNo", DirectControlResource.DeviceSerialNo, string.Empty, true, true ),
                    true,
                    isReadOnly )
        {
        }

        #region IIDData implementation
        /// <summary>
        /// 値を指定して新規に作成し、すべてのデータをコピーします
        /// </summary>
        /// <param name="value">コピー先の値</param>
        /// <returns>作成したデータ</returns>
        public override IIDData CreateChanged( IValueAbstruct value )
        {
            // The copy keeps this list's read-only flag. Update then fills it from the given value
            // instead of from this list's entries.
            DeviceList created = new DeviceList( this.IsReadonly() );

            created.Update( value );

            return created;
        }
        #endregion

        /// <summary>
        /// シリアル番号の文字列リストを取得する
        /// </summary>
        /// <returns>シリアル番号の文字列リスト</returns>
        public List<string> GetAllSerialNo()
        {
            List<string>    list    = new List<string>();
            // Entries are read in the order the collection enumerates them. An empty list gives an
            // empty result, not null.
            foreach ( IIDData idData in this )
            {
                // An entry whose value is not an IValueString is skipped, so the result can have
                // fewer items than the collection.
                IValueString    value   = idData.GetValue() as IValueString;
                if ( value == null )
                {
                    continue;
                }

                list.Add( value.GetValue() );
            }

            return list;
        }

        /// <summary>
        /// シリアル番号を追加する
        /// </summary>
        /// <param name="serialNo">追加するシリアル番号</param>
        public void AddSerialNo( string serialNo )
        {
            // The entry template is the StringData given to the base constructor. Each step below
            // returns without adding anything when a cast or creation gives null, so a failed add
            // makes no sound.
            IIDData    entryData   = this.GetEntryMetaData() as IIDData;
            if ( entryData == null )
            {
                return;
            }

            IValueString    defaultValue    = ( entryData as IIDMetaData ).GetDefault() as IValueString;
            if ( defaultValue == null )
            {
                return;
            }

            // Only the string changes; the rest of the new value is taken from the template's
            // default.
            IValueString    createdValue    = defaultValue.CreateChanged( serialNo );
            if ( createdValue == null )
            {
                return;
            }

            // The new entry is created from the template rather than built directly, so it gets
            // the template's ID and metadata.
            this.Add( entryData.CreateChanged( createdValue ) );
        }


        /// <summary>
        /// このデータのXMLを取得する
        /// </summary>
        /// <returns>このデータのXML</returns>
        new public XElement CreateXElement()
        {
            IValueXelementCreator value = this.GetValue() as IValueXelementCreator;
            // The fallback is built on every call, even when it is not used. It is an empty
            // collection that has this list's ID and a "SerialNo" item template.
            CollectionValue defaultValue = new CollectionValue(
                                    this.GetID(),
                                    new StringValue( "SerialNo", string.Empty ),
                                    new List<IValueAbstruct>() );

            if ( value == null )
            {
                return defaultValue.CreateXElement();
            }

            return value.CreateXElement();
        }
    }
}
