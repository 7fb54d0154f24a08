/*
 * Holds the per-port data for the injection port control, one GCZInjectionPortPropertyControlData
 * for each injection port in the install info, all sharing that install info. It listens to each
 * entry's property changes. Whenever a heater port or second heater port assignment changes, it
 * rechecks all ports for two ports using the same heater, flags the later duplicates and keeps an
 * overall error flag. UpdateControlData and SetEditable push install info refreshes and the
 * editable state down to every entry.
 */
using System.Collections.Generic;
using Calvetix.GCDriver.GCInstallInfoUI;
using Calvetix.TalleDex.GC2Def;
using System.ComponentModel;

namespace Calvetix.GCDriver.GCInstallInfoUI.InjectionPortControl
{
    /// <summary>
    /// 注入部コントロールへ提供するデータ
    /// </summary>
    class GCZInjectionPortControlData : IGCInstallInfoControlData, INotifyPropertyChanged
    {
        /// <summary>インストール情報入力用制御データ</summary>
        private GCZInstallInfoData _installInfo;
        /// <summary>注入部データの一覧</summary>
        private List<GCZInjPortData> _list;

        /// <summary><see cref="GCZInjectionPortPropertyControlData"/>管理用</summary>
        private List<GCZInjectionPortPropertyControlData> _listInjectionPortPropertyControlData = new List<GCZInjectionPortPropertyControlData>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="installInfo">インストール情報入力制御用データ</param>
        public GCZInjectionPortControlData(GCZInstallInfoData installInfo)
        {
            _installInfo = installInfo;

            // Throws if installInfo is null; the entries below follow the order of this list.
            _list = _installInfo.InjPortList;

            // Subscribing to every entry means a change in any one of them reruns the duplicate
            // checks over the whole list.
            foreach( GCZInjPortData portData in _list)
            {
                GCZInjectionPortPropertyControlData data = new GCZInjectionPortPropertyControlData(_installInfo);
                data.Data = portData;
                data.PropertyChanged += new PropertyChangedEventHandler(ControlData_PropertyChanged);
                _listInjectionPortPropertyControlData.Add(data);
            }
        }

        /// <summary>
        /// 各注入部コントロール用データの一覧
        /// </summary>
        public List<GCZInjectionPortPropertyControlData> InjectionPortControlDataList
        {
            get
            {
                return _listInjectionPortPropertyControlData;
            }
        }

        /// <summary>
        /// 設定情報入力が正しいかどうか
        /// </summary>
        private bool _hasError = false;

        /// <summary>ヒーターポートの重複があるかどうか</summary>
        private bool _hasHeaterPortDuplicate = false;

        /// <summary>ヒーター2ポートの重複があるかどうか</summary>
        private bool _hasHeater2PortDuplicate = false;

        /// <summary>
        /// 設定情報入力が正しいかどうか
        /// </summary>
        public bool HasError
        {
            get
            {
                return this._hasError;
            }
        }


        /// <summary>
        /// PropertyChanged 
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// ControlData_PropertyChanged 
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">PropertyChangedEventArgs</param>
        void ControlData_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // ヒーターポートが重複しているかどうかを取得
            if (e.PropertyName == "HeaterPort")
            {
                // Starts from the second-heater result so that _hasError stays true while either
                // check still finds a duplicate; for example, if Heater2Port has a duplicate and
                // this pass finds none, HasError remains true.
                this._hasError = this._hasHeater2PortDuplicate;

                // ヒーターポートが重複しているかチェック
                Dictionary<HeaterPort, string> dictHeaterPort = new Dictionary<HeaterPort, string>();

                bool duplicatedFlag = false;

                foreach (GCZInjectionPortPropertyControlData data in this._listInjectionPortPropertyControlData)
                {
                    // Ports with HeaterPort.None are skipped, so any number of ports may have no
                    // heater without counting as duplicates.
                    if (data.HeaterPort != HeaterPort.None)
                    {
                        // The first port holding a heater is recorded, and each later port with
                        // the same heater is flagged. For example, if ports A and B both use the
                        // same heater, A is recorded, B gets HasDuplicatedHeaterPortError and
                        // _hasError becomes true, while A is not flagged.
                        if (dictHeaterPort.ContainsKey(data.HeaterPort))
                        {
                            this._hasError = true;
                            data.HasDuplicatedHeaterPortError = true;
                            duplicatedFlag = true;
                        }
                        else
                        {
                            dictHeaterPort[data.HeaterPort] = data.InjPortName;
                        }
                    }
                }

                this._hasHeaterPortDuplicate = duplicatedFlag;

                // Flags are cleared on every entry only when this pass finds no duplicate at all.
                if (!duplicatedFlag)
                {
                    foreach (GCZInjectionPortPropertyControlData data in this._listInjectionPortPropertyControlData)
                    {
                        data.HasDuplicatedHeaterPortError = false;
                    }
                }
            }

            if ( e.PropertyName == "Heater2Port")
            {
                // Mirrors the heater port check for the second heater, starting from the heater
                // port result so that either check's duplicate keeps HasError true.
                this._hasError = this._hasHeaterPortDuplicate;

                // ヒーター2ポートが重複しているかチェック
                Dictionary<HeaterPort, string> dictHeaterPort = new Dictionary<HeaterPort, string>();

                bool duplicatedFlag = false;

                foreach (GCZInjectionPortPropertyControlData data in this._listInjectionPortPropertyControlData)
                {
                    if (data.Heater2Port != HeaterPort.None)
                    {
                        if (dictHeaterPort.ContainsKey(data.Heater2Port))
                        {
                            this._hasError = true;
                            data.HasDuplicatedHeater2PortError = true;
                            duplicatedFlag = true;
                        }
                        else
                        {
                            dictHeaterPort[data.Heater2Port] = data.InjPortName;
                        }
                    }
                }

                this._hasHeater2PortDuplicate = duplicatedFlag;

                if (!duplicatedFlag)
                {
                    foreach (GCZInjectionPortPropertyControlData data in this._listInjectionPortPropertyControlData)
                    {
                        data.HasDuplicatedHeater2PortError = false;
                    }
                }


            }

        }

        /// <summary>
        /// UpdateControlData 
        /// </summary>
        public void UpdateControlData()
        {
            // 各注入部コントロール用のデータを更新する
            foreach (var data in _listInjectionPortPropertyControlData)
            {
                // Each entry receives the same shared install info so it can refresh itself from
                // it.
                data.InstallDataUpdated(this._installInfo);
            }
        }

        /// <summary>
        /// プロパティの変更通知
        /// </summary>
        /// <param name="propertyName">変更を通知するプロパティの名前</param>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }


        /// <summary>
        /// コントロールが保持する値が編集可能かどうか
        /// </summary>
        private bool _editable = true;

        /// <summary>
        /// 編集可能かどうかを取得する
        /// </summary>
        public bool Editable
        {
            get { return this._editable; }
        }

        /// <summary>
        /// SetEditable 
        /// </summary>
        /// <param name="editable">bool</param>
        public void SetEditable(bool editable)
        {
            // The value is stored and also pushed to every entry, so Editable and the entries'
            // state agree after each call.
            _editable = editable;
            foreach (var data in _listInjectionPortPropertyControlData)
            {
                data.SetEditable(_editable);
            }
        }


    }
}
