/*
 * Builds one acquisition entry per device channel from two inputs. Each channel's trace run info
 * comes from the config converter for the given method XML, and its acquisition flag comes from
 * whether an acquisition-on property value exists for that channel. The channel list is read from
 * the device symbols twice: first to gather control channel IDs for the converter, then to match
 * each channel against the converter's result.
 */
using Dionex.Chromeleon.Symbols;
using Dionex.DDKProperties.SymbolLibrary;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.CMDriverDevice;
using Calvetix.ChromeleonGCDriver.CMDriverProperty;
using Calvetix.ChromeleonGCDriver.DriverEngine;
using Calvetix.UniversalControl.DataInterfaces;
using System.Collections.Generic;
using System.Linq;
namespace Calvetix.ChromeleonGCDriver.CMDriverData
{
    class AcquisitionFlagsFactory : IAcqFlagsFactory
    {
        IConfigMethodConverter _config;
        DDKDeviceControlSymbol _ddkDeviceSymbols;

        public AcquisitionFlagsFactory(IConfigMethodConverter config, DDKDeviceControlSymbol ddkDeviceSymbols)
        {
            _config = config;
            _ddkDeviceSymbols = ddkDeviceSymbols;
        }

        public List<AcquisitionInfo> Create(UCIFUniqueID ucID, string methodXML, List<PropertyConverter.IPropertyValueInternal> values)
        {
            List<AcquisitionInfo> acqFlags = new List<AcquisitionInfo>();

            var acqOnValues = values.FindAll((one) => (one.ID.IsDDKAcqOn()));
            
            var channelIDs = new List<ControlChannelID>();
            _ddkDeviceSymbols.GetChannels().ForEach((oneCh) =>
            {
                channelIDs.Add(oneCh.ID.CreateControlChannelID());
            }
            );

            var ucTraceRunInfos = _config.CreateTraceRunInfoList(ucID, methodXML, channelIDs);

            foreach (var oneCh in _ddkDeviceSymbols.GetChannels())
            {
                var ctrlChID = oneCh.ID.CreateControlChannelID();
                // A channel counts as acquiring only when some input value's ID matches that
                // channel's acq-on internal ID; without such a value the flag is false, but the
                // channel is still kept.
                var isAcqOn = acqOnValues.Exists((oneAcqOn) => oneAcqOn.ID.AreSame(oneCh.GetAcqOnInternalID()));
                var foundTraceRunInfo = ucTraceRunInfos.Where((one) => one.Key.AreSame(ctrlChID)).FirstOrDefault();
                // When nothing matches, FirstOrDefault returns a default KeyValuePair whose Key
                // and Value are null, so this check drops channels the converter returned no info
                // for.
                if (null != foundTraceRunInfo.Key && null != foundTraceRunInfo.Value)
                {
                    var channelInfo = new AcquisitionInfo(foundTraceRunInfo.Key, isAcqOn, foundTraceRunInfo.Value);
                    acqFlags.Add(channelInfo);
                }
            }

            return (acqFlags);
        }
    }
}
