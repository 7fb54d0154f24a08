/*
 * Builds one AFT property-control object per entry of the install data's AFT list, in list order,
 * and passes refresh and editability calls down to them. The children are created once, in the
 * constructor. Their PropertyChanged events go to a handler with an empty body. As a result, edits
 * to an AFT entry raise nothing from this object, and nothing in this class raises its own
 * PropertyChanged event. UpdateControlData and SetEditable each walk the same child list.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GCInstallInfoUI.AFTControl
{
    internal class GCZAFTControlData : IGCInstallInfoControlData, INotifyPropertyChanged
    {
        /// <summary>
        /// インストール情報
        /// </summary>
        private GCZInstallInfoData _installInfo;

        /// <summary>
        /// 超高速温度リスト
        /// </summary>
        private List<GCZAFTData> _list;

        /// <summary>
        /// 超高速温度リスト
        /// </summary>
        public List<GCZAFTPropertyControlData> AFTPropertyControlDataList
        {
            get { return _listAFTPropertyControlData; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// AFTプロパティコントロールリスト
        /// </summary>
        private List<GCZAFTPropertyControlData> _listAFTPropertyControlData = new List<GCZAFTPropertyControlData>();

        /// <summary>
        /// 編集可能であればTrue、そうでなければFalse
        /// </summary>
        private bool _editable = true;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="installInfo">インストール情報</param>
        public GCZAFTControlData(GCZInstallInfoData installInfo)
        {
            _installInfo = installInfo;
            // Keeps the list instance returned at construction, so the number of children is fixed
            // by the entry count at this moment.
            _list = _installInfo.AFTList;

            foreach (GCZAFTData aftData in _list)
            {
                GCZAFTPropertyControlData aftPropertyData = new GCZAFTPropertyControlData(_installInfo);
                // Data is assigned before the subscription below, so any change event raised while
                // Data is being set is not delivered to the handler.
                aftPropertyData.Data = aftData;

                // The handler has an empty body, so AFT edits do not reach the parent the way
                // heater edits do.
                aftPropertyData.PropertyChanged += ControlData_PropertyChanged;

                _listAFTPropertyControlData.Add(aftPropertyData);
            }
        }

        /// <summary>
        /// 子のコントロールにデータが変更された場合、呼ばれる処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void ControlData_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        public void UpdateControlData()
        {
            foreach (GCZAFTPropertyControlData propertyControlData in _listAFTPropertyControlData)
            {
                // The parent calls this after the install info has rebuilt its AFT list, so that
                // each existing child picks up the new install data.
                propertyControlData.InstallDataUpdated();
            }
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
            // The flag is stored before the loop, so Editable already returns the new value while
            // the children are being updated.
            _editable = editable;
            foreach (GCZAFTPropertyControlData propertyControlData in _listAFTPropertyControlData)
            {
                propertyControlData.SetEditable(_editable);
            }
        }
    }
}
