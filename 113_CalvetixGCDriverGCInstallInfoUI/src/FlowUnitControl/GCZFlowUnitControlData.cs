/*
 * Builds the view data for the flow unit panel from one GC install info object. It makes one row
 * object per entry of that object's FlowUnitList, and one row per member of the CARPort, DetAPCNo
 * and AddAPCFlowPortDef enums other than the member with value 0. The carrier, Det-APC and Aux-APC
 * rows start with slot None and are then filled from the slot lists the install info returns. Each
 * flow unit row's PropertyChanged is subscribed, so a FlowUnitType change refreshes those slot
 * numbers and rechecks the car flow limit across all units. HasError and SetEditable look at or
 * act on the flow unit rows only.
 */
using Calvetix.TalleDex.GC2Def;
using System.Collections.Generic;
using System.ComponentModel;

namespace Calvetix.GCDriver.GCInstallInfoUI.FlowUnitControl
{
    /// <summary>
    /// Front Flow Unit部の情報を格納するクラス
    /// </summary>
    internal class GCZFlowUnitControlData : IGCInstallInfoControlData, INotifyPropertyChanged
    {
        /// <summary>1個分のFlowユニットのビューデータ</summary>
        private List<GCZFlowUnitPropertyControlData> _listFlowUnitPropertyControlData = new List<GCZFlowUnitPropertyControlData>();
        /// <summary>1個分のCarrierFlow用のビューデータ</summary>
        private List<GCZCarFlowPropertyControlData> _listCarFlowPropertyControlData = new List<GCZCarFlowPropertyControlData>();
        /// <summary>1個分のDet-APC用のビューデータ</summary>
        private List<GCZDetAPCFlowPropertyControlData> _listDetAPCFlowPropertyControlData = new List<GCZDetAPCFlowPropertyControlData>();
        /// <summary>1個分のAux-APC用のビューデータ</summary>
        private List<GCZAuxAPCFlowPropertyControlData> _listAuxAPCFlowPropertyControlData = new List<GCZAuxAPCFlowPropertyControlData>();

        /// <summary>データのリスト</summary>
        private List<GCZFlowUnitData> _list;
        /// <summary>GCの実装情報</summary>
        private GCZInstallInfoData _installInfo;
        /// <summary>編集可能フラグ</summary>
        private bool _editable = true;

        /// <summary>
        /// コンストラクタ、リソース初期化
        /// </summary>
        /// <param name="installInfo">GCの実装情報</param>
        public GCZFlowUnitControlData(GCZInstallInfoData installInfo)
        {
            _installInfo = installInfo;
            // The list is read once here, and the rows below are added in the same order, so index
            // i in _list and index i in the row list refer to the same unit; the error check in
            // the change handler relies on this pairing.
            _list = _installInfo.FlowUnitList;

            foreach (GCZFlowUnitData data in _list)
            {
                GCZFlowUnitPropertyControlData vm = new GCZFlowUnitPropertyControlData();
                vm.Data = data;
                // Subscribing here is what lets a FlowUnitType edit in any row trigger the slot
                // refresh and the car flow recount.
                vm.PropertyChanged += FlowUnitPropertyControlData_PropertyChanged;
                _listFlowUnitPropertyControlData.Add(vm);
            }

            //CarrierFlow
            foreach (CARPort currValue in System.Enum.GetValues(typeof(CARPort)))
            {
                // The enum member whose value is 0 gets no row; every other member gets exactly
                // one, in the order Enum.GetValues returns them, which is sorted by underlying
                // value.
                if (currValue == 0)
                {
                    continue;
                }
                // The slot starts as None; UpdateCarFlowDetAPCAuxAPC at the end of the constructor
                // writes the slot numbers reported by the install info.
                GCZCarFlowPropertyControlData carFlowViewModel = new GCZCarFlowPropertyControlData(currValue, FlowIFSlotNoExternal.None);
                _listCarFlowPropertyControlData.Add(carFlowViewModel);
            }
            //Det-APC
            foreach (DetAPCNo currValue in System.Enum.GetValues(typeof(DetAPCNo)))
            {
                if (currValue == 0)
                {
                    continue;
                }
                GCZDetAPCFlowPropertyControlData detApcFlowViewModel = new GCZDetAPCFlowPropertyControlData(currValue, FlowIFSlotNoExternal.None);
                _listDetAPCFlowPropertyControlData.Add(detApcFlowViewModel);
            }
            //Aux-APC
            foreach (AddAPCFlowPortDef currValue in System.Enum.GetValues(typeof(AddAPCFlowPortDef)))
            {
                if (currValue == 0)
                {
                    continue;
                }
                GCZAuxAPCFlowPropertyControlData auxApcFlowViewModel = new GCZAuxAPCFlowPropertyControlData(currValue, FlowIFSlotNoExternal.None);
                _listAuxAPCFlowPropertyControlData.Add(auxApcFlowViewModel);
            }


            UpdateCarFlowDetAPCAuxAPC();
        }

        /// <summary>
        /// Flow実装状況テーブルの内容が変わったときの処理
        /// </summary>
        /// <param name="sender">通知した</param>
        /// <param name="e">変更されたプロパティの情報</param>
        private void FlowUnitPropertyControlData_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a FlowUnitType change is acted on; changes to any other property of a row are
            // ignored here.
            if (e.PropertyName == "FlowUnitType")
            {
                UpdateCarFlowDetAPCAuxAPC();

                // This is a running total of car flows in list order: each unit adds 1 if
                // IsCarFlow is true and 1 more if IsDualCarFlow is true. A unit with IsCarFlow
                // true is flagged once the total passes 4. For example, three units that each
                // report both give totals 2, 4 and 6, so only the third is flagged.
                int iCarFlowCount = 0;
                for (int i = 0; i < _list.Count; i++)
                {
                    GCZFlowUnitData data = _list[i];
                    if (data.IsCarFlow())
                    {
                        iCarFlowCount++;
                    }
                    if (data.IsDualCarFlow())
                    {
                        iCarFlowCount++;
                    }
                    if (data.IsCarFlow())
                    {
                        if (iCarFlowCount > 4)
                        {
                            _listFlowUnitPropertyControlData[i].SetError(true, "FlowUnitType", "Too many Car Flow");
                        }
                        else
                        {
                            _listFlowUnitPropertyControlData[i].SetError(false, "FlowUnitType", string.Empty);
                        }
                    }
                    else
                    {
                        // Units that are not car flows always have this error cleared, even when
                        // IsDualCarFlow alone has raised the total for them.
                        _listFlowUnitPropertyControlData[i].SetError(false, "FlowUnitType", string.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// GCフロー実装状況のCarFlowのポート、ユニット名と実装状況を
        /// CarFlowPropertyControlDataに反映する
        /// </summary>
        private void UpdateCarFlowDetAPCAuxAPC()
        {
            //CarrierFlow
            var allSlotNo = _installInfo.GetCarrierFlowSlotNoList();
            // For each port/slot entry, the first row with the same port takes the slot. Ports
            // missing from the returned entries keep their previous slot (None at start), and
            // entries with no matching row are ignored.
            foreach (var item in allSlotNo)
            {
                foreach (var viewModel in _listCarFlowPropertyControlData)
                {
                    if (viewModel.CarPort == item.Key)
                    {
                        viewModel.SlotNo = item.Value;
                        break;
                    }
                }
            }

            //Det-APC
            var detApcAllSlotNo = _installInfo.GetDetAPCFlowSlotNoList();
            // Same first-match update as above, keyed on DetAPCPort.
            foreach (var item in detApcAllSlotNo)
            {
                foreach (var viewModel in _listDetAPCFlowPropertyControlData)
                {
                    if (viewModel.DetAPCPort == item.Key)
                    {
                        viewModel.SlotNo = item.Value;
                        break;
                    }
                }
            }

            //Aux-APC
            var auxApcAllSlotNo = _installInfo.GetAuxAPCFlowSlotNoList();
            // Same first-match update as above, keyed on APCPort.
            foreach (var item in auxApcAllSlotNo)
            {
                foreach (var viewModel in _listAuxAPCFlowPropertyControlData)
                {
                    if (viewModel.APCPort == item.Key)
                    {
                        viewModel.SlotNo = item.Value;
                        break;
                    }
                }
            }

            // Raised once, after all three row lists have been updated.
            NotifyPropertyChanged("CarFlowPropertyControlDataList");
        }

        /// <summary>
        /// Flowユニット部のビューデータ
        /// </summary>
        public List<GCZFlowUnitPropertyControlData> FlowUnitControlDataList
        {
            get { return _listFlowUnitPropertyControlData; }
        }

        /// <summary>
        /// CarFlow部のビューデータ
        /// </summary>
        public List<GCZCarFlowPropertyControlData> CarFlowPropertyControlDataList
        {
            get { return _listCarFlowPropertyControlData; }
        }

        /// <summary>
        /// Det-APC部のビューデータ
        /// </summary>
        public List<GCZDetAPCFlowPropertyControlData> DetAPCFlowPropertyControlDataList
        {
            get { return _listDetAPCFlowPropertyControlData; }
        }

        /// <summary>
        /// Aux-APC部のビューデータ
        /// </summary>
        public List<GCZAuxAPCFlowPropertyControlData> AuxAPCFlowPropertyControlDataList
        {
            get { return _listAuxAPCFlowPropertyControlData; }
        }

        /// <summary>
        /// 入力エラーが発生中か
        /// </summary>
        public bool HasError
        {
            get
            {
                // Only the flow unit rows are checked; the carrier, Det-APC and Aux-APC rows do
                // not affect this result.
                foreach (GCZFlowUnitPropertyControlData item in _listFlowUnitPropertyControlData)
                {
                    if (item.HasError)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        #region INotifyPropertyChanged メンバ
        /// <summary>
        /// 変更通知イベント
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 変更通知イベント
        /// </summary>
        /// <param name="propertyName">プロパティ名</param>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        /// <summary>
        /// コントロールデータの更新（処理なし）
        /// </summary>
        public void UpdateControlData()
        {
        }

        /// <summary>
        /// 編集可能か
        /// </summary>
        public bool Editable
        {
            get { return _editable; }
        }

        /// <summary>
        /// 編集可能フラグの設定
        /// </summary>
        /// <param name="editable">編集可能フラグ</param>
        public void SetEditable(bool editable)
        {
            // The flag is kept here for Editable and pushed down to each flow unit row; the other
            // three row lists are not touched.
            _editable = editable;
            foreach (GCZFlowUnitPropertyControlData flowUnitControlData in _listFlowUnitPropertyControlData)
            {
                flowUnitControlData.SetEditable(_editable);
            }
        }

    }
}
