/*
 * Holds device serial numbers as a collection of string entries, each built from a read-only
 * "SerialNo" template whose default is empty. AddSerialNo derives a new entry from that template.
 * GetAllSerialNo reads the string values back. CreateXElement serializes the list, or an empty
 * collection when the current value cannot build XML.
 */
using System.Collections.Generic;
using System.Xml.Linq;

using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030DirectControl
{
    public class DeviceList : CollectionData<StringData>
    {
        public static readonly string ID = "DeviceList";
        public DeviceList(bool isReadOnly)
            : base(ID, DirectControlResource.DeviceList, 
                   new StringData("SerialNo", DirectControlResource.DeviceSerialNo, string.Empty, true, true), 
                   true, isReadOnly, new IIDData[0])
        {            
        }

        /// <summary>
        /// Builds a fresh list with the same read-only flag and applies the given value to it,
        /// leaving this instance unchanged.
        /// </summary>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            DeviceList data = new DeviceList(this.IsReadonly());
            data.Update(value);

            return data;
        }

        public List<string> GetAllSerialNo()
        {
            List<string> list = new List<string>();
            foreach (var item in this)
            {
                // Entries whose value is not a string value are skipped, so the returned list can
                // be shorter than the collection.
                var iVS = (item.GetValue() as IValueString);
                if (iVS != null)
                {
                    list.Add(iVS.GetValue());
                }
            }
            return list;
        }

        public void AddSerialNo(string serialNo)
        {
            // Each guard returns without signaling, so a missing template or a failed conversion
            // leaves the list unchanged.
            var iIDDataValue = this.GetEntryMetaData() as IIDData;
            if (iIDDataValue == null) return;

            var iVSDef = iIDDataValue.GetDefault() as IValueString;
            if (iVSDef == null) return;

            var iVSSerialNo = iVSDef.CreateChanged(serialNo) as IValueString;
            if (iVSSerialNo == null) return;

            base.Add( iIDDataValue.CreateChanged( iVSSerialNo ) );
        }

        public XElement CreateXElement()
        {
            IValueXelementCreator creator = GetValue() as IValueXelementCreator;

            var value = new CollectionValue(GetID(), 
                                            new StringValue("SerialNo", string.Empty),
                                            new List<IValueAbstruct>());

            if (creator == null)
                return value.CreateXElement();

            return creator.CreateXElement();
        }
    }
}
