/*
 * Holds one row of vial settings as four string properties that bound views can display and edit.
 * Each setter stores the value and then raises PropertyChanged with that property's own name.
 */
using System;
using System.ComponentModel;

namespace Calvetix.LCDriver.LCBaseUI.PretreatUI
{
    /// <summary>
    /// Additional-aspirating-lines Vial rowデータ
    /// </summary>
    public class AspirationVialSettingsRowData : INotifyPropertyChanged
    {
        //塗布No
        private string _index;
        //ラックNo
        private string _trayNumber = "";
        //バイアルNo
        private string _vialNumber = "";
        //注入量
        private string _injectionVolume = "";

        /// <summary>
        /// Together with the field initializers, this leaves every property as an empty string
        /// rather than null, so readers never get null before a value is set.
        /// </summary>
        public AspirationVialSettingsRowData()
        {
            _index = "";
            _trayNumber = "";
            _vialNumber = "";
        }

        /// <summary>
        /// 塗布No
        /// </summary>
        public string Index
        {
            // Notification fires on every assignment, even when the new value equals the old one.
            set { _index = value; NotifyPropertyChanged("Index"); }
            get { return _index; }
        }

        /// <summary>
        /// ラックNo
        /// </summary>
        public string TrayNumber
        {
            set { _trayNumber = value; NotifyPropertyChanged("TrayNumber"); }
            get { return _trayNumber; }
        }

        /// <summary>
        /// バイアルNo
        /// </summary>
        public string VialNumber
        {
            set { _vialNumber = value; NotifyPropertyChanged("VialNumber"); }
            get { return _vialNumber; }
        }

        //メンバ変更を通知する
        public event PropertyChangedEventHandler PropertyChanged;
        //プロパティ変更を通知する
        private void NotifyPropertyChanged(string propertyName)
        {
            // With no subscribers the event field is null, so raising is skipped.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// 注入量
        /// </summary>
        public string InjectionVolume
        {
            // The name passed must match the property name exactly, or bindings will not refresh.
            set { _injectionVolume = value; NotifyPropertyChanged("InjectionVolume"); }
            get { return _injectionVolume; }
        }

    }
}
