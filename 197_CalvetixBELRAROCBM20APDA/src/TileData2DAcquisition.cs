/*
 * Holds the display values of one tile slot: a main channel with its setting and signal text, plus
 * a sub channel and signal shown when more than four settings acquire. The update methods assign
 * each value and raise PropertyChanged only when it differs, while the plain setters raise
 * nothing.
 */
using System.ComponentModel;
using Calvetix.BELRARO.CBM20A.PDA.Properties;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    public class TileData2DAcquisition : INotifyPropertyChanged
    {
        /// <summary>
        /// 1-based channel number, 0 when the slot is empty; TileData uses it to index the signal
        /// list.
        /// </summary>
        public int Channel { get; set; }

        public int SubChannel { get; set; }

        public string AcquisitionSetting { get; set; }

        public bool IsShowSubSignal { get; set; }

        public string Signal { get; set; }

        public string SubSignal { get; set; }

        public TileData2DAcquisition()
        {

        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 各プロパティに更新通知する
        /// </summary>
        /// <param name="propertyName">変更があったプロパティ名</param>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Strings and numbers compare by value, so passing the same values again raises no events.
        /// </summary>
        public void UpdateAcquisitionSetting(int channel, int subChannel, string acquisitionSetting, bool isShowSubSignal)
        {
            if (Channel != channel)
            {
                Channel = channel;
                NotifyPropertyChanged("Channel");
            }

            if (SubChannel != subChannel)
            {
                SubChannel = subChannel;
                NotifyPropertyChanged("SubChannel");
            }

            if (AcquisitionSetting != acquisitionSetting)
            {
                AcquisitionSetting = acquisitionSetting;
                NotifyPropertyChanged("AcquisitionSetting");
            }

            if (IsShowSubSignal != isShowSubSignal)
            {
                IsShowSubSignal = isShowSubSignal;
                NotifyPropertyChanged("IsShowSubSignal");
            }
        }

        /// <summary>
        /// Called on every status update, so these change checks keep unchanged signal texts from
        /// re-notifying.
        /// </summary>
        public void UpdateSignal(string signal, string subSignal)
        {
            if (Signal != signal)
            {
                Signal = signal;
                NotifyPropertyChanged("Signal");
            }

            if (SubSignal != subSignal)
            {
                SubSignal = subSignal;
                NotifyPropertyChanged("SubSignal");
            }
        }
    }
}
