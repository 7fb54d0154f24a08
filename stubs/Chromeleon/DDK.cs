// Stands in for the host's driver kit: the kit object handed to drivers and the plug-in interfaces drivers implement.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dionex.Chromeleon.Symbols;

namespace Dionex.Chromeleon.DDK
{
    /// <summary>Names the driver family a plug-in class belongs to.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DriverIDAttribute : Attribute
    {
        public DriverIDAttribute(string id) { ID = id; }
        public string ID { get; }
    }

    /// <summary>Names the icon file (next to the plug-in) the host shows for the driver.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class CustomIconAttribute : Attribute
    {
        public CustomIconAttribute(string fileName) { FileName = fileName; }
        public string FileName { get; }
    }

    /// <summary>An instrument of the data system; the value is its bit in an instrument map (GenericData is no instrument).</summary>
    public enum InstrumentID
    {
        Unused = -1, None = 0,
        INSTRUMENT_1 = 1, INSTRUMENT_2 = 1 << 1, INSTRUMENT_3 = 1 << 2, INSTRUMENT_4 = 1 << 3, GenericData = 1 << 4,
        INSTRUMENT_5 = 1 << 5, INSTRUMENT_6 = 1 << 6, INSTRUMENT_7 = 1 << 7, INSTRUMENT_8 = 1 << 8,
        INSTRUMENT_9 = 1 << 9, INSTRUMENT_10 = 1 << 10, INSTRUMENT_11 = 1 << 11, INSTRUMENT_12 = 1 << 12,
        INSTRUMENT_13 = 1 << 13, INSTRUMENT_14 = 1 << 14, INSTRUMENT_15 = 1 << 15, INSTRUMENT_16 = 1 << 16,
    }

    /// <summary>Bits of an instrument map, one per instrument (same bits as InstrumentID).</summary>
    [Flags]
    public enum InstrumentMap
    {
        INSTRUMENT_1 = InstrumentID.INSTRUMENT_1, INSTRUMENT_2 = InstrumentID.INSTRUMENT_2, INSTRUMENT_3 = InstrumentID.INSTRUMENT_3,
        INSTRUMENT_4 = InstrumentID.INSTRUMENT_4, INSTRUMENT_5 = InstrumentID.INSTRUMENT_5, INSTRUMENT_6 = InstrumentID.INSTRUMENT_6,
        INSTRUMENT_7 = InstrumentID.INSTRUMENT_7, INSTRUMENT_8 = InstrumentID.INSTRUMENT_8, INSTRUMENT_9 = InstrumentID.INSTRUMENT_9,
        INSTRUMENT_10 = InstrumentID.INSTRUMENT_10, INSTRUMENT_11 = InstrumentID.INSTRUMENT_11, INSTRUMENT_12 = InstrumentID.INSTRUMENT_12,
        INSTRUMENT_13 = InstrumentID.INSTRUMENT_13, INSTRUMENT_14 = InstrumentID.INSTRUMENT_14, INSTRUMENT_15 = InstrumentID.INSTRUMENT_15,
        INSTRUMENT_16 = InstrumentID.INSTRUMENT_16,
    }

    public enum PDAWriteMode { Standarized, UserConsumer, GenericChannel }

    public class InstrumentNameChangedArgs : EventArgs
    {
        public InstrumentNameChangedArgs(string newName) { NewName = newName; }
        public string NewName { get; }
    }
    public delegate void InstrumentNameChangedHandler(InstrumentNameChangedArgs args);
    public delegate void CompareProgramsEventHandler(object sender, CompareProgramEventHandlerArgs args);

    /// <summary>A device shared by two instruments (lines) of a dual-line system.</summary>
    public interface IGCDualDevice : IDevice { }

    /// <summary>Remote start input that a driver reports to.</summary>
    public interface IInputPort_Provider
    {
        /// <summary>Names of the devices that use this port.</summary>
        IList<string> AllocatedBy { get; }
        void Update(bool state);
    }

    /// <summary>The driver kit handed to a driver's Init.</summary>
    public interface IDDK
    {
        ITypeInt CreateInt(int minimum, int maximum);
        ITypeDouble CreateDouble(double minimum, double maximum, int digits);
        ITypeString CreateString(int maxLength);
        IDevice CreateDevice(string name, string helpText);
        IDevice CreateDeviceOnInstrument(string name, string helpText, long instrumentMap);
        IGCDualDevice CreateGCDualDevice(string name, string helpText, long[] instrumentMaps, string[] instrumentNames, CompareProgramsEventHandler comparePrograms);
        IChannel CreateChannel(string name, string helpText, ITypeDouble dataType);
        IChannel CreateChannelOnInstrument(string name, string helpText, ITypeDouble dataType, long instrumentMap);
        IPDAChannel CreatePDAChannel(string name, string helpText, ITypeDouble minimumWavelength, ITypeDouble maximumWavelength,
            ITypeDouble referenceWavelength, ITypeDouble bunchWidth, int maxDataPoints, PDAWriteMode mode);
        IInputPort_Provider CreateInputPort(IPortProvidingDriver driver, string name);
        void AuditMessage(AuditLevel level, string text);
        long? InstrumentMap { get; }
        string GetInstrumentName(InstrumentID instrument);
        void Disconnect();
        event InstrumentNameChangedHandler OnInstrumentNameChanged;
    }

    /// <summary>A driver: the host sets Configuration, calls Init, then Connect; Disconnect and Exit at the end.</summary>
    public interface IDriver
    {
        string Configuration { get; set; }
        void Init(IDDK ddk);
        void Connect();
        void Disconnect();
        void Exit();
    }

    /// <summary>A driver that answers text requests of its configuration plug-in.</summary>
    public interface IDriverSendReceive
    {
        void OnSendReceive(IDDK cmDDK, string inputString, out string outputString);
    }

    /// <summary>A driver that creates remote start input ports.</summary>
    public interface IPortProvidingDriver
    {
        void InitPorts(IDDK ddk);
    }

    /// <summary>What the host hands a configuration plug-in's dialog.</summary>
    public interface IConfigDriverExchange
    {
        IWin32Window ParentWindow { get; }
    }

    /// <summary>Lets a configuration plug-in send a request to its driver.</summary>
    public interface IConfigSendReceive
    {
        void SendReceiveEx(string input, out string output);
    }

    public interface IConfigurationPlugin
    {
        string Configuration { get; set; }
        string ConfigurationReport { get; }
        bool ShowConfigurationDialog(IConfigDriverExchange configDriverExchange);
    }

    public interface IConfigurationDescriptors
    {
        string InstrumentInfo(InstrumentID Instrument);
        string ConnectInfo { get; }
    }

    public interface IInstrumentInfo
    {
        long InstrumentMap { get; }
        string GetInstrumentName(InstrumentID instrument);
    }

    public interface IConfigurationPluginSharedInstruments
    {
        long AttachedTo { get; set; }
        IInstrumentInfo InstrumentConfiguration { set; }
    }
}
