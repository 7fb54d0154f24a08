/*
 * Sample data objects whose properties return fixed values: one status tile model and several 2D
 * acquisition tiles. Each 2D variant derives from a common base that reports the channel as in
 * range and the sub signal as hidden. Each variant then adds its own channel, signal and setting
 * strings, and the sub-channel variant turns the sub signal on.
 */
using Calvetix.LCDriver.CBM20A.PDA.StatusTileUI;

namespace Calvetix.LCDriver.CBM20A.PDA.StatusTileUI.DesignTimeData
{
    internal class StatusTileUIData : Calvetix.LCDriver.CBM20A.PDA.StatusTileUIData 
    {
        public int Lamp { get { return 1; } }

        /// <summary>
        /// The setter is empty, so any assigned value is discarded and reads still return 2.
        /// </summary>
        public int LampInParamUI { get { return 2; } set {} }

        public bool LampOn { get { return true; } }

        public string ModelName { get { return "SPD-M20A"; } }

        public bool IsSupportCellTemperature { get { return true; } }

        public bool CanDirectControl { get { return true; } }

        public string CellTemperatureActual { get { return "39.8"; } }

        public string CellTemperature { get { return "40"; } }

        public bool CellTemperatureOn { get { return true; } }

        public string CurrentChannel { get { return "Ch2"; } }

        public string CurrentSignal { get { return "9999.9"; } }

        /// <summary>
        /// The embedded newline splits this detail text into two lines.
        /// </summary>
        public string CurrentAcquisitionSettingDetail { get { return "Max plot (ref.)\n240-270 / 100 nm"; } }

        public bool IsMultiAcquire2D { get { return true; } }

        public string ReferenceSignal { get { return "77.7"; } }

        public bool HasWLamp { get { return true; } }
    }


    /// <summary>
    /// Defaults shared by the 2D variants below. IsShowSubSignal is false here, so only a variant
    /// that declares its own value shows a sub signal.
    /// </summary>
    internal class TileData2DAcquisitionBase : TileData2DAcquisition
    {
        public bool IsChannelOutofRange { get { return false; } }

        public bool IsShowSubSignal { get { return false; } }
    }

    internal class TileData2DAcquisitionWithAbsorbance : TileData2DAcquisitionBase 
    {
        public string FormattedChannel { get { return "Ch1";} }

        public string Signal { get { return "244.6"; } }

        public string AcquisitionSetting { get { return "254 / 8 (Ref.)"; } }
    }

    internal class TileData2DAcquisitionWithMaxPlot : TileData2DAcquisitionBase
    {
        public string FormattedChannel { get { return "Ch2"; } }

        public string Signal { get { return "-1587"; } }

        public string AcquisitionSetting { get { return "Max. 250-258"; } }
    }

    internal class TileData2DAcquisitionWithAverage : TileData2DAcquisitionBase
    {
        public string FormattedChannel { get { return "Ch3"; } }

        public string Signal { get { return "-684.9"; } }

        public string AcquisitionSetting { get { return "Avg. 250-258"; } }
    }

    internal class TileData2DAcquisitionWithSubChannel : TileData2DAcquisitionBase
    {
        public string FormattedChannel { get { return "Ch4"; } }

        public string Signal { get { return "9999.9"; } }

        /// <summary>
        /// Declares its own IsShowSubSignal returning true, which hides the base's false value when
        /// the object is accessed through this type.
        /// </summary>
        public bool IsShowSubSignal { get { return true; } }

        public bool IsShowSubChannelSignal { get { return true; } }

        public string FormattedSubChannel { get { return "Ch8"; } }

        public string SubSignal { get { return "9999.9"; } }
    }
}
