/*
 * Wraps each heater unit of the install data in a property-control object, built once from
 * HeaterUnitList. Any change in any of those objects is collapsed into a single
 * "HeaterPropertyControlDataList" notification, which the parent uses to rebuild its dependent
 * lists. SetEditable maps editability onto each child's ReadOnly flag, inverted. UpdateControlData
 * has an empty body.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GCInstallInfoUI.HeatUnitControl
{
    internal class GCZHeaterUnitControlData : IGCInstallInfoControlData, INotifyPropertyChanged
    {
        /// <summary>
        /// インストール情報
        /// </summary>
        private GCZInstallInfoData _installInfo;

        /// <summary>
        /// ヒータユニットリスト
        /// </summary>
        private List<GCZHeaterUnitData> _list;

        /// <summary>
        /// ヒータユニットリスト
        /// </summary>
        public List<GCZHeaterPropertyControlData> HeaterPropertyControlDataList
        {
            get { return _listPropertyControlData; }
        }

        /// <summary>
        /// ヒータプロパティコントロールリスト
        /// </summary>
        private List<GCZHeaterPropertyControlData> _listPropertyControlData = new List<GCZHeaterPropertyControlData>();

        /// <summary>
        /// 編集可能であればTrue、そうでなければFalse
        /// </summary>
        private bool _editable = true;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="installInfo">インストール情報</param>
        public GCZHeaterUnitControlData(GCZInstallInfoData installInfo)
        {
            _installInfo = installInfo;
            _list = _installInfo.HeaterUnitList;

            foreach (GCZHeaterUnitData heaterData in _list)
            {
                GCZHeaterPropertyControlData heaterPropertyData = new GCZHeaterPropertyControlData();
                // The subscription comes before Data is assigned, so a change raised while setting
                // Data would be forwarded. No outside listener exists yet during construction,
                // however, so nothing leaves this object.
                heaterPropertyData.PropertyChanged += ControlData_PropertyChanged;
                heaterPropertyData.Data = heaterData;
                _listPropertyControlData.Add(heaterPropertyData);
            }
        }

        /// <summary>
        /// 子のコントロールにデータが変更された場合、呼ばれる処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void ControlData_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The sender and the child's property name are ignored. Every heater edit is reported
            // under one list-level name, which the parent matches by string.
            NotifyPropertyChanged("HeaterPropertyControlDataList");
        }

        /// <summary>
        /// PropertyChangedイベント。
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// PropertyChangedイベントを呼び出す。
        /// </summary>
        /// <param name="propertyName">プロパティ名</param>
        private void NotifyPropertyChanged(String propertyName)
        {
            // With no subscriber the notification is simply dropped.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// コントロールデータを更新する。
        /// </summary>
        public void UpdateControlData()
        {
        }

        /// <summary>
        /// 編集可能であるか返す。
        /// </summary>
        public bool Editable
        {
            get { return _editable; }
        }


        /// <summary>
        /// 編集可能であるか設定する。
        /// </summary>
        /// <param name="editable">trueならば編集可能</param>
        public void SetEditable(bool editable)
        {
            _editable = editable;
            foreach (GCZHeaterPropertyControlData propertyControlData in _listPropertyControlData)
            {
                // Editability is inverted: editable true gives ReadOnly false on every heater
                // child.
                propertyControlData.ReadOnly = ! editable;
            }
        }
    }
}
