/*
 * Holds the settings of a single module as one ModuleInformation, with a dirty flag, a read-only
 * flag and DirtyEvent, ReadOnlyChanged and DataChanged events. SetInitialModuleInformation and
 * CommitModuleInfo both pass through UpdateModuleInformation. The first holds back DirtyEvent
 * during loading, but still raises DataChanged and still sets the dirty flag. A change of TypeID
 * calls the virtual OnModuleTypeChanged instead of raising DataChanged. _modelTypes and the
 * starting _moduleInformation are protected fields that this class never assigns at the start, so
 * derived classes provide them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Calvetix.LCDriver.CompactVirtualMode;
using Calvetix.LCDriver.VirtualMode;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration
{
    /// <summary>
    /// モデルクラス　基底
    /// </summary>
    internal class VirtualAutoConfigurationSingleModuleBase : IVirtualAutoConfigurationSingleModule
    {
        #region フィールド

        /// <summary>
        /// UpdateModuleInformation and GetModuleUIData read TypeID from this field, so it has to be
        /// non-null before either one runs.
        /// </summary>
        protected ModuleInformation _moduleInformation;

        /// <summary>
        /// 変更ありの状態
        /// </summary>
        private bool _isDirty;

        /// <summary>
        /// フラグの変更を禁止する
        /// </summary>
        private bool _cancelFireDirty;

        /// <summary>
        /// モデルタイプ
        /// </summary>
        protected List<ModelType> _modelTypes;

        /// <summary>
        /// 読み取り専用かどうかのフラグ
        /// </summary>
        private bool _readOnly;

        #endregion

        #region イベント

        /// <summary>
        /// ダーティーイベント
        /// </summary>
        public event EventHandler DirtyEvent;

        /// <summary>
        /// ReadOnlyプロパティ変更イベント
        /// </summary>
        public event EventHandler ReadOnlyChanged;

        /// <summary>
        /// データの変更イベント
        /// </summary>
        public event EventHandler DataChanged;

        #endregion

        #region メソッド

        /// <summary>
        /// Viewで使用するデータを設定する
        /// </summary>
        /// <param name="moduleInformation">設定する情報</param>
        public void SetInitialModuleInformation(ModuleInformation moduleInformation)
        {
            // The flag blocks only FireDirtyEvent. DataChanged still fires and _isDirty still
            // becomes true, so a caller that wants a clean start after loading has to call
            // ClearDirty.
            _cancelFireDirty = true;
            UpdateModuleInformation(moduleInformation);
            _cancelFireDirty = false;
        }

        /// <summary>
        /// データ更新処理
        /// </summary>
        /// <param name="moduleInformation">モジュール情報</param>
        private void UpdateModuleInformation(ModuleInformation moduleInformation)
        {
            // 同一の参照の場合は何もしない
            if (_moduleInformation == moduleInformation)
            {
                // When the same object is passed again, nothing is raised, so changes made to the
                // held object in place and then committed raise no DataChanged and no dirty mark.
                return;
            }

            // TypeIDが変更されている場合、Viewの表示情報を更新する必要があるため、OnModuleTypeChangedを呼ぶ
            if (_moduleInformation.TypeID != moduleInformation.TypeID)
            {
                _moduleInformation = moduleInformation;

                // A TypeID change raises no DataChanged and does not mark the model dirty; the
                // OnModuleTypeChanged override is the only reaction.
                OnModuleTypeChanged();

                return;
            }

            // 使用対象の情報を更新
            _moduleInformation = moduleInformation;

            // このtypeの情報が更新されたら、データが変更されたものとして見做す
            NotifyDataChanged();
        }

        /// <summary>
        /// モジュール情報取得
        /// </summary>
        /// <returns>取得した情報</returns>
        public ModuleInformation GetModuleInformation()
        {
            // The held object itself is returned, so any change a caller makes to it changes this
            // model's state directly.
            return _moduleInformation;
        }

        /// <summary>
        /// TypeIDが変更されたときに呼ばれる
        /// </summary>
        protected virtual void OnModuleTypeChanged()
        {            
        }

        /// <summary>
        /// 情報が変更されたことを知らせる
        /// </summary>
        protected void NotifyDataChanged()
        {
            // Data Changedイベントを発火してその後に依存したい処理を行う
            if (DataChanged != null)
            {
                // DataChanged runs before the dirty mark, so its handlers still see the earlier
                // IsDirty value.
                DataChanged(this, EventArgs.Empty);
            }

            // Data ChangedイベントでDirtyフラグを立てるので派生クラスはDirty処理は不要
            OnNotifyDataChanged();
        }
        
        /// <summary>
        /// データの変更通知
        /// </summary>
        private void OnNotifyDataChanged()
        {
            // データが変更されたらDirty
            NotifyDirty();
        }

        /// <summary>
        /// Dirty通知
        /// </summary>
        private void NotifyDirty()
        {
            _isDirty = true;

            // _isDirty is set even when the event is held back, so IsDirty reports changes made
            // while loading.
            FireDirtyEvent();
        }

        /// <summary>
        /// ダーティーイベント発火
        /// </summary>
        private void FireDirtyEvent()
        {
            // 設定時には発火させない
            if (_cancelFireDirty)
            {
                return;
            }
            
            if (DirtyEvent != null)
            {
                DirtyEvent(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Viewで表示するフィールドのデータを作成する
        /// </summary>
        /// <returns>モデルタイプが見つからない場合はnull</returns>
        public virtual ModuleUIData GetModuleUIData()
        {
            // The model type is matched by ID against the current TypeID. With no match,
            // GetModuleUIData returns null instead of partial data.
            ModelType modelType = _modelTypes.FirstOrDefault(item => item.ID == _moduleInformation.TypeID);

            if (modelType == null)
            {
                return null;
            }

            string model = modelType.Text;

            // Without a SerialNo entry the serial number is empty, as in the LC modules model.
            string serialNo = _moduleInformation.DetailList.FirstOrDefault(item => item.ID == "SerialNo")?.GetValueText() ?? string.Empty;

            // The module-name column is always left empty for single modules.
            ModuleUIData retData = new ModuleUIData(string.Empty,
                                                    model,
                                                    serialNo);

            return retData;
        }

        /// <summary>
        /// 取得可能なモデルタイプのリストを取得する
        /// </summary>
        /// <returns>モデルタイプのリスト</returns>
        public List<ModelType> GetAvailableModelTypes()
        {
            return _modelTypes;
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public virtual void Initialize()
        {
        }

        /// <summary>
        /// 変更を反映する
        /// </summary>
        /// <param name="moduleInfo"></param>
        public virtual void CommitModuleInfo(ModuleInformation moduleInfo)
        {
            UpdateModuleInformation(moduleInfo);
        }
      
        /// <summary>
        /// Dirty状態かどうか
        /// </summary>
        /// <returns>状態</returns>
        public bool IsDirty()
        {
            return _isDirty;
        }

        /// <summary>
        /// Dirtyを解除
        /// </summary>
        public void ClearDirty()
        {
            // Clearing raises no event.
            _isDirty = false;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 読み取り専用かどうか
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return _readOnly;
            }
            set
            {
                // Setting the same value does nothing, so ReadOnlyChanged fires only on a real
                // change.
                if (_readOnly == value)
                {
                    return;
                }

                _readOnly = value;

                NotifyReadOnlyChanged();
            }
        }

        /// <summary>
        /// readonlyプロパティが変更されたことを通知する
        /// </summary>
        private void NotifyReadOnlyChanged()
        {
            if (ReadOnlyChanged != null)
            {
                ReadOnlyChanged(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
