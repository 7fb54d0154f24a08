/*
 * Keeps one record per module in a single plug-in data block, serialized as a list with
 * DataContractSerializer. Each record holds method XML and lists of failed and not-found IDs. The
 * block is keyed by driver ID, device name and "method". The constructor drops records for modules
 * the device no longer lists and writes the list back. Store then replaces this module's record,
 * and both paths read the whole list and write it all back.
 */
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.DataBlocks;
using Calvetix.ChromeleonDriver.DataHelper;
using Calvetix.ChromeleonDriver.Infrastructure;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;

namespace Calvetix.ChromeleonDriver.CMMethodUI
{
    class ThirdPartyData
    {
        /// <summary>
        /// Stays null when the constructor gets null device information or a null block set.
        /// </summary>
        private IPlugInDataBlocks _dataBlocks;

        private DriverLogger _logger;

        /// <summary>
        /// All three stay empty when device information is null. The first two form the block ID,
        /// and the third picks this module's record.
        /// </summary>
        private string _driverID = string.Empty;
        private string _deviceName = string.Empty;
        private string _moduleIDNo = string.Empty;

        /// <summary>
        /// Placeholder formatted data sent with every save; the records themselves travel only in
        /// the binary payload.
        /// </summary>
        private readonly string EMPTY_FORMATTED_XML = "<?xml version=\"1.0\" encoding=\"utf-8\"?><CmFormattedData xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"></CmFormattedData>";

        public ThirdPartyData(IPlugInDataBlocks dataBlocks, DeviceInformation deviceInformation)
        {
            // With no device information, no IDs, logger or data block are set and no pruning
            // happens.
            if (deviceInformation == null)
                return;

            this._driverID = deviceInformation.GetDriverID();
            this._deviceName = deviceInformation.GetSystemName();
            this._moduleIDNo = deviceInformation.GetModuleUID().GetUniqueIDString();

            var deviceSymbolProperty = deviceInformation.CreateDeviceSymbolProperty();
            var instrumentName = deviceSymbolProperty.GetInstrumentName();
            this._logger = new DriverLogger(this, instrumentName);

            // The logger is already created here, but pruning needs the block set, so it is
            // skipped.
            if (dataBlocks == null)
                return;

            _dataBlocks = dataBlocks;

            var deviceIDNoList = deviceInformation.GetModuleUIDStringList();

            var thirdpartyDataCollection = this.GetDataCollection();
            // For example, stored records for modules A and B with a current module list of only A
            // leave just A's record.
            thirdpartyDataCollection.RemoveAll(one => !deviceIDNoList.Contains(one.ModuleIDNo));

            // Writes back even when nothing was removed.
            this.SaveDataCollection(thirdpartyDataCollection);
        }

        /// <summary>
        /// Returns an empty list when the block, its binary data or deserialization is missing or
        /// fails, so callers always start from a list.
        /// </summary>
        private List<ThirdPartyDataContents> GetDataCollection()
        {
            var id = new PlugInDataBlockId(this._driverID, this._deviceName, "method");

            var plugInDataBlock = _dataBlocks.FindData(id);
            var xmlBinary = (plugInDataBlock == null) ? null : plugInDataBlock.BinaryData;

            var resultList = new List<ThirdPartyDataContents>();

            if (xmlBinary != null)
            {
                try
                {
                    // binaryデータをdataContractSerializerでデシリアライズ
                    var dataContractSerializer = new DataContractSerializer(typeof(List<ThirdPartyDataContents>));
                    using (var ms = new MemoryStream(xmlBinary))
                    {
                        resultList = dataContractSerializer.ReadObject(ms) as List<ThirdPartyDataContents>;
                    }
                }
                catch
                {
                    // Unreadable data is dropped silently, and the next save overwrites it.
                    resultList = new List<ThirdPartyDataContents>();
                }
            }

            return resultList;
        }

        /// <summary>
        /// Serializes the full list and replaces the block's data under the same ID that reading
        /// uses. Any exception from serialization or SetData is swallowed.
        /// </summary>
        private void SaveDataCollection(List<ThirdPartyDataContents> thirdpartyDataCollection)
        {
            // binaryデータを作成
            // <plugInDataBlockId>内に格納する情報を作成
            var id = new PlugInDataBlockId(this._driverID, this._deviceName, "method");

            try
            {
                var dataContractSerializer = new DataContractSerializer(typeof(List<ThirdPartyDataContents>));
                using (var ms = new MemoryStream())
                {
                    dataContractSerializer.WriteObject(ms, thirdpartyDataCollection);

                    _dataBlocks.SetData(id, ms.ToArray(), EMPTY_FORMATTED_XML,
                                            MessageResource.Uncorresponding,
                                            MessageResource.Uncorresponding);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removing every record with this module's ID before adding the new one leaves at most one
        /// record for this module.
        /// </summary>
        public void Store(string methodXML, List<string> ddkFailedIDs, List<string> ddkNotFoundIDs)
        {
            var resultList = GetDataCollection();

            resultList.RemoveAll(one => one.ModuleIDNo == this._moduleIDNo);

            var thirdPartyData = new ThirdPartyDataContents();
            thirdPartyData.MethodXML = methodXML;
            thirdPartyData.ModuleIDNo = this._moduleIDNo;
            thirdPartyData.NotFoundIDs = ddkNotFoundIDs;
            thirdPartyData.FaileIDs = ddkFailedIDs;

            resultList.Add(thirdPartyData);

            this.SaveDataCollection(resultList);
        }
    }
}
