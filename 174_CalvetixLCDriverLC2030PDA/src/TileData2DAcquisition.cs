/*
 * Holds the channel, sub-channel, acquisition-setting text, sub-signal visibility flag and signal
 * strings for one tile, and reports changes through PropertyChanged. The properties are plain
 * auto-properties, so assigning them directly raises no event. Only UpdateAcquisitionSetting and
 * UpdateSignal raise events. Each compares every argument with the current value and raises one
 * event, named after the property, for each value that differed.
 */
using System;
using System.ComponentModel;

namespace Calvetix.LCDriver.LC2030.PDA {
    /// <summary>
    /// 二次元取込機能変更
    /// </summary>
    public class TileData2DAcquisition : INotifyPropertyChanged {

        /// <summary>
        /// Ch
        /// </summary>
        public int Channel {
            get;
            set;
        }

        /// <summary>
        /// SubCh
        /// </summary>
        public int SubChannel {
            get;
            set;
        }

        /// <summary>
        /// 取込設定制御信号対象波長範囲（+文字列）
        /// </summary>
        public String AcquisitionSetting {
            get;
            set;
        }

        /// <summary>
        /// 取込設定制御信号対象波長範囲の表示有無
        /// </summary>
        public Boolean IsShowSubSignal {
            get;
            set;
        }

        /// <summary>
        /// Signal
        /// </summary>
        public String Signal {
            get;
            set;
        }

        /// <summary>
        /// SubSignal
        /// </summary>
        public String SubSignal {
            get;
            set;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public TileData2DAcquisition() {
        }

        /// <summary>
        /// プロパティ変更通知イベント
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        
        /// <summary>
        /// プロパティ通知
        /// </summary>
        /// <param name="propertyName"></param>
        private void NotifyPropertyChanged(String propertyName) {

            // With no subscribers, the notification is dropped.
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Ch情報更新
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="subChannel"></param>
        /// <param name="acquisitionSetting"></param>
        /// <param name="isShowSubSignal"></param>
        public void UpdateAcquisitionSetting(int channel, int subChannel, string acquisitionSetting, bool isShowSubSignal) {

            // Each property is checked separately, so only the changed ones are announced: with
            // current values Channel 1 and SubChannel 2, a call passing 1 and 3 raises just
            // "SubChannel".
            if (this.Channel != channel) {
                // The value is stored before notifying, so handlers that read the property see the
                // new value.
                this.Channel = channel;
                this.NotifyPropertyChanged("Channel");
            }

            if (this.SubChannel != subChannel) {
                this.SubChannel = subChannel;
                this.NotifyPropertyChanged("SubChannel");
            }

            // String inequality compares contents, so an equal but separate string raises nothing,
            // while a change between null and text counts as a change.
            if (this.AcquisitionSetting != acquisitionSetting) {
                this.AcquisitionSetting = acquisitionSetting;
                this.NotifyPropertyChanged("AcquisitionSetting");
            }

            if (this.IsShowSubSignal !=isShowSubSignal) {
                this.IsShowSubSignal = isShowSubSignal;
                this.NotifyPropertyChanged("IsShowSubSignal");
            }

        }

        /// <summary>
        /// Follows the same pattern for the two signal strings: Signal is checked first, so when
        /// both change, listeners get "Signal" and then "SubSignal".
        /// </summary>
        public void UpdateSignal(string signal, string subSignal) {

            if (this.Signal != signal) {
                this.Signal = signal;
                this.NotifyPropertyChanged("Signal");
            }

            if (this.SubSignal != subSignal) {
                this.SubSignal = subSignal;
                this.NotifyPropertyChanged("SubSignal");
            }
        }
    }
}
