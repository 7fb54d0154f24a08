/*
 * Configuration contracts the driver data classes depend on, split by consumer and all sharing
 * DriverName. Converter config supplies method converters, sequence process infos, trace run info
 * lists and possible injector IDs per unique ID. Validator config adds device and signal display
 * names and per-key method validators. Sample-entries config maps instruments to logical device
 * sets and injector types and converts position and volume.
 */
using System.Collections.Generic;

using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.CMDriverDevice;
using Calvetix.ChromeleonGCDriver.DriverEngine;
using Calvetix.ChromeleonGCDriver.PropertyConverter;
using Calvetix.ChromeleonGCDriver.PropertyValidator;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDriverData
{
    public interface IConfigDriverData
    {
        string DriverName { get; }
    }

    public interface IConfigMethodConverter : IConfigDriverData
    {
        IMethodConverter CreateMethodConverter(UCIFUniqueID ucIFId);
        List<Calvetix.ChromeleonGCDriver.AbstructConfig.SequenceProcessInfo> GetSequenceProcessInfos();

        List<KeyValuePair<ControlChannelID, IUCTraceRunInfoBase>> CreateTraceRunInfoList(UCIFUniqueID uid, string methodXML, List<ControlChannelID> channelIDs);
        
        List<string> GetPossibleInjectorID(UCIFUniqueID ucID);
    }

    /// <summary>
    /// DriverMethodValidator takes this, so it also reaches converter members such as
    /// GetSequenceProcessInfos and CreateMethodConverter.
    /// </summary>
    public interface IConfigMethodValidator : IConfigMethodConverter, IConfigDriverData
    {
        string GetDDKDeviceName(string logicalDeviceID);
        string GetDDKSignalName(string signalID);

        IMethodValidator CreateMethodValidator(UCIFUniqueID ucIFId);

    }

    public interface IConfigSampleEntriesFactory : IConfigDriverData
    {
        ELogicalDeviceSet GetLogicalDeviceSetID(long instrumentID);
        string GetInjectorTypeID(ELogicalDeviceSet logicalDeviceSetID);
        string GetNoSamplerInjectorTypeID();
        /// <summary>
        /// The result carries the converted position and volume with any warning text, which the
        /// caller logs.
        /// </summary>
        PosVolConvertResult ConvertToUCInject(string injectorTypeID, string ddkPosition, double ddkVolume, Dionex.Chromeleon.Symbols.SampleType ddkSampleType);
        bool IsSingleInstrument();
    }

    public interface ITrayDescriptionFactory
    {
        string CreateDescription();
    }

    
}
