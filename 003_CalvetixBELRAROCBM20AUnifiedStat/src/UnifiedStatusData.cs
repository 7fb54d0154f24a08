/*
 * Keeps status data for a unified display: a top StatusTile, a list of TileFrameData for the lower
 * rows, and a dictionary of per-device ModuleStatusUI wrappers keyed by device number.
 * SetConfigSettings is the main path. It reads the component ID and port from the XML, asks
 * DeviceCreator for a status control, registers that control with AddStatusUI, and groups it into
 * a TileFrameData with a matching priority. AddStatusUI copies the three handler properties onto
 * each wrapper only when it is added, so those properties must be set before devices are
 * configured. The SYSCON and PDA device numbers are kept for later lookup, and the PDA number
 * feeds UpdatePdaDeviceStatus. AddAction stages an action in a field that AddStatusUI and
 * AddTileFrameData read; SetConfigSettings clears that field at both its start and its end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.UI.StatusInterfaces;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.UnifiedStatus
{
    /// <summary>
    /// 統合表示ステータス情報
    /// </summary>
    public class UnifiedStatusData
    {
        #region プロパティ
        /// <summary>
        /// 1段目のステータス情報
        /// </summary>
        public StatusTileData StatusTile
        {
            get;
            set;
        }

        /// <summary>
        /// ログ出力イベント
        /// </summary>
        public EventHandler<AddActivityLogEventArgs> AddLogEventHandler
        {
            get;
            set;
        }

        /// <summary>
        /// DeviceRequestイベント
        /// </summary>
        public EventHandler<RequestResponseEventArgs> RequestResponseEvenHandler
        {
            get;
            set;
        }

        /// <summary>
        /// UnifiedDriverRequestイベント
        /// </summary>
        public EventHandler<UnifiedDriverRequestEventArgs> UnifiedDriverRequestEventHandler
        {
            get;
            set;
        }

        /// <summary>
        /// 2段目以降のステータス情報
        /// </summary>
        public List<TileFrameData> TileFrameDataList
        {
            get;
            set;
        }
        #endregion

        //フィールド
        //デバイスの実情報を格納するリスト
        private Dictionary<int, ModuleStatusUI> _statusUIList;
        /// <summary>
        /// Holds only an AboutUI action, because AddAction discards every other type.
        /// </summary>
        private IUCGenericItemBase _action;
        /// <summary>
        /// Stays -1 until SetConfigSettings sees a SYSCON module; if several are configured, the
        /// last one's number wins.
        /// </summary>
        private int _systemControllerDeviceNum = -1;
        /// <summary>
        /// Stays -1 until a PDA module is configured; UpdatePdaDeviceStatus looks this number up in
        /// the device dictionary.
        /// </summary>
        private int _pdaDetactorDeviceNum = -1;

        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UnifiedStatusData()
        {
            StatusTile = new StatusTileData();
            TileFrameDataList = new List<TileFrameData>();
            // The device dictionary is not created here; it stays null until the first
            // AddStatusUI, which is why the readers check it for null.
            AddLogEventHandler = null;
        }

        /// <summary>
        /// ユーザーコントロールを追加する
        /// </summary>
        /// <param name="deviceNum">追加するデバイスの番号</param>
        /// <param name="statusUI">追加するユーザーコントロール（UI部）</param>
        /// <returns>追加できたらtrue、追加できなかったらfalse</returns>
        public Boolean AddStatusUI(int deviceNum, IUCUIStatusControl statusUI)
        {
            //初期化されていなかったら
            if (_statusUIList == null)
            {
                // Lazy creation on the first add.
                _statusUIList = new Dictionary<int, ModuleStatusUI>();
            }

            //すでにその番号のデバイスが登録されていたら
            if (_statusUIList.ContainsKey(deviceNum))
            {
                // A duplicate number is rejected and the existing entry is kept; this check runs
                // before the null check, so a duplicate number returns false whatever control is
                // passed.
                return false;
            }

            //追加するユーザーコントロールがNullだったら
            if (statusUI == null)
            {
                return false;
            }

            //登録確認変数、とりあえずは「OK」を示すtrue
            Boolean ret = true;
            
            ModuleStatusUI moduleStatusUI = new ModuleStatusUI
                (
                    deviceNum,
                    statusUI
                );

            //全部のデバイスにログ出力イベントがついてまわる
            if (this.AddLogEventHandler != null)
            {
                // The += copies the current delegate into the wrapper's event, so assigning this
                // property later does not change modules that are already registered.
                moduleStatusUI.AddLogEvent += AddLogEventHandler;
            }

            //全部のデバイスにDeviceRequestイベントがついてまわる
            if (this.RequestResponseEvenHandler != null)
            {
                moduleStatusUI.RequestResponseEvent += RequestResponseEvenHandler;
            }

            //全部のデバイスにUnifiedDriverRequestイベントがついてまわる
            if(this.UnifiedDriverRequestEventHandler != null)
            {
                moduleStatusUI.DriverRequestEvent += UnifiedDriverRequestEventHandler;
            }

            // The action is only set between AddAction and SetConfigSettings; SetConfigSettings
            // clears it, so here it is null unless an AboutUI action was supplied for this same
            // device.
            moduleStatusUI.ActionAboutUI = this._action as IUCGenericItemUI;
            // The key is known to be absent at this point, so the indexer acts as an add.
            this._statusUIList[deviceNum] = moduleStatusUI;
            
            // ret is always true here; failure is only reported through the early returns above.
            return ret;
        }

        /// <summary>
        /// ユーザーコントロールを取得する
        /// </summary>
        /// <param name="deviceNum">デバイスの番号</param>
        /// <param name="statusUI">取得したユーザーコントロールを格納するオブジェクト</param>
        /// <returns>取得できたらtrue、取得できなかったらfalse</returns>
        public bool GetStatusUI(int deviceNum, out IUCUIStatusControl statusUI)
        {
            // The out value is set to null first, so callers get null whenever the method returns
            // false.
            statusUI = null;

            if (this._statusUIList == null
                || !this._statusUIList.ContainsKey(deviceNum))
            {
                return false;
            }

            //登録確認変数、とりあえずは「OK」を示すtrue
            bool ret = true;
            // After Dispose this can be null even though the method returns true, because Dispose
            // clears StatusUI but keeps the dictionary entries.
            statusUI = this._statusUIList[deviceNum].StatusUI;

            return ret;
        }

        /// <summary>
        /// 描画処理
        /// </summary>
        /// <param name="deviceNum">デバイス番号</param>
        /// <param name="xmlConfigSettings">xmlConfigSettings情報</param>
        /// <returns></returns>
        public EnumComponentID SetConfigSettings(int deviceNum, string xmlConfigSettings, ITilePanel tilePanel)
        {
            // These initial values are always overwritten, because GetComponentID takes them as
            // out parameters.
            EnumComponentID componentID = EnumComponentID.SYSCON;
            EnumModulePort port = EnumModulePort.A;
            this._action = null;

            //componentID取得
            DeviceCreator.GetComponentID(xmlConfigSettings, out componentID, out port);

            //componentID
            IUCUIStatusControl ctl = DeviceCreator.CreateStatusUI(componentID, xmlConfigSettings, tilePanel);

            //画面追加
            if (ctl != null)
            {
                // The bool result is ignored, so a device number that is already registered keeps
                // its old control, while AddTileFrameData below still places the new control in a
                // tile.
                this.AddStatusUI(deviceNum, ctl);
            }

            // This is called even when ctl is null, so the module still gets a tile entry, which
            // is then marked Minimize.
            this.AddTileFrameData(deviceNum, componentID, port, ctl);
            // A SYSCON module gets no tile frame, because AddTileFrameData returns early for it,
            // but its number is remembered here.
            if (componentID == EnumComponentID.SYSCON)
            {
                this._systemControllerDeviceNum = deviceNum;
            }

            if (componentID == EnumComponentID.PDA)
            {
                this._pdaDetactorDeviceNum = deviceNum;
            }

            this._action = null;

            // The component ID is returned so the caller can branch on the kind of module that was
            // configured.
            return componentID;
        }

        /// <summary>
        /// TileFrameData情報の追加する。
        /// </summary>
        /// <param name="deviceNum"></param>
        /// <param name="componentID"></param>
        /// <param name="port"></param>
        /// <param name="statusUI"></param>
        private void AddTileFrameData(int deviceNum, EnumComponentID componentID, EnumModulePort port, IUCUIStatusControl statusUI)
        {
            // SYSCON modules are never grouped into tile frames.
            if (componentID == EnumComponentID.SYSCON)
            {
                return;
            }

            //---------------------------
            // 一致するデバイスがあるか
            //---------------------------
            TileFrameData tileFrameData = this.TileFrameDataList.FirstOrDefault
                                        (m => m.GetPriority() == TileFrameData.GetPriority(componentID));
            // Tiles are matched by GetPriority rather than by component ID, so components with
            // equal priority share one TileFrameData; this key identifies the module inside that
            // tile.
            string strKey = TileFrameData.GetKey(componentID, port, true);
            if (tileFrameData != null)
            {
                // With a matching tile and a null control, nothing is recorded for this module.
                if (statusUI != null)
                {
                    try
                    {
                        // Dictionary.Add throws on a duplicate key; the empty catch swallows the
                        // exception, so the duplicate control is dropped and its action is skipped
                        // as well.
                        tileFrameData.StatusUIList.Add(strKey, statusUI as UserControl);
                        if ((this._action as IUCGenericItemUI) != null)
                        {
                            tileFrameData.AddActionInstrumentInformation(strKey, (IUCGenericItemUI)this._action);
                        }
                    }
                    catch (Exception)
                    {
                    }

                    // On a detector tile the shown entry is chosen in a fixed order, PDA first,
                    // then UV, then RF, whichever key is present first.
                    if (tileFrameData.TileFrameType == TileFrameData.EnumTileFrameType.Detector)
                    {
                        // These keys use port A and the false flag; CurrentKey changes only when
                        // one of them is present, otherwise it keeps its earlier value.
                        strKey = TileFrameData.GetKey(EnumComponentID.PDA, EnumModulePort.A, false);
                        if (tileFrameData.StatusUIList.ContainsKey(strKey))
                        {
                            tileFrameData.CurrentKey = strKey;
                            return;
                        }

                        strKey = TileFrameData.GetKey(EnumComponentID.UV, EnumModulePort.A, false);
                        if (tileFrameData.StatusUIList.ContainsKey(strKey))
                        {
                            tileFrameData.CurrentKey = strKey;
                            return;
                        }

                        strKey = TileFrameData.GetKey(EnumComponentID.RF, EnumModulePort.A, false);
                        if (tileFrameData.StatusUIList.ContainsKey(strKey))
                        {
                            tileFrameData.CurrentKey = strKey;
                            return;
                        }
                    }
                }
            }
            else
            {
                // The first module with a given priority creates the tile.
                TileFrameData newData = new TileFrameData();
                newData.ComponentID = componentID;
                newData.ModuleName = "";
                newData.TileFrameType = TileHeaderBaseUI.ConvertComponentID(componentID);
                newData.StatusUIList = new Dictionary<string, UserControl>();
                // The shown key defaults to this component on port A, whichever port the module
                // actually uses.
                newData.CurrentKey = TileFrameData.GetKey(componentID, EnumModulePort.A, false);
                if (statusUI != null)
                {
                    // This is a direct cast, so a control that does not implement ITilePanelTile
                    // throws InvalidCastException here, before the safe cast further down is
                    // reached.
                    newData.PanelState = ((ITilePanelTile)statusUI).TileState;
                    //----------------------
                    // 入れ子データを作成
                    //----------------------
                    string tileKey = TileFrameData.GetKey(componentID, port, true);
                    newData.StatusUIList.Add(tileKey, statusUI as UserControl);
                    if ((this._action as IUCGenericItemUI) != null)
                    {
                        // strKey was built from the same arguments as tileKey, so the action is
                        // filed under the same key as the control.
                        newData.AddActionInstrumentInformation(strKey, (IUCGenericItemUI)this._action);
                    }

                    //---------------------------
                    // タイルのモジュール名を決める
                    //---------------------------
                    var ctl = statusUI as ITilePanelTile;
                    if (ctl != null)
                    {
                        // If the control is not an ITilePanelTile, the module name stays an empty
                        // string.
                        newData.ModuleName = ctl.GetTabLabel(true);
                    }
                }
                else
                {
                    // A module with no control still gets a tile, minimized and with an empty
                    // control list.
                    newData.PanelState = EnumTileState.Minimize;
                }

                this.TileFrameDataList.Add(newData);
            }
        }

        /// <summary>
        /// System ControllerのDeviceNumを取得する。
        /// </summary>
        /// <returns></returns>
        internal int GetSystemControllerDeviceNum()
        {
            // The value is -1 until a SYSCON module has been configured.
            return _systemControllerDeviceNum;
        }

        internal int GetPdaDetectorDeviceNum()
        {
            // Returns -1 until a PDA module has been configured.
            return _pdaDetactorDeviceNum;
        }

        /// <summary>
        /// 解放処理
        /// </summary>
        internal void Dispose()
        {
            // Nothing has been registered yet, so there is nothing to release.
            if (this._statusUIList == null)
            {
                return;
            }

            //---------------------
            // 全てのUserControlをDispose
            //---------------------
            foreach (ModuleStatusUI moduleUi in this._statusUIList.Values)
            {
                //---------------------
                // TileDisposed
                //---------------------
                var ctl = moduleUi.StatusUI as ITilePanelTile;
                if (ctl != null)
                {
                    // TileDisposed is called before Dispose, so the tile can clean up while the
                    // control is still usable.
                    ctl.TileDisposed();
                }

                //---------------------
                // Dispose
                //---------------------
                var dispCtl = moduleUi.StatusUI as IDisposable;
                if (dispCtl != null)
                {
                    dispCtl.Dispose();
                }

                // The entry itself stays in the dictionary; a second Dispose call finds null and
                // skips both casts.
                moduleUi.StatusUI = null;
            }
        }

        /// <summary>
        /// アクションデータを追加する。
        /// </summary>
        /// <param name="actionType"></param>
        /// <param name="action"></param>
        internal void AddAction(EnumActionType actionType, IUCGenericItemBase action)
        {
            // Cleared first, so any earlier staged action is dropped even when the new type is
            // rejected.
            this._action = null;

            // Only AboutUI actions are kept; any other type leaves the field null.
            if (actionType != EnumActionType.AboutUI)
            {
                return;
            }

            this._action = action;
        }

        /// <summary>
        /// Update PDA Device Status.
        /// </summary>
        /// <param name="xmlStatus"></param>
        internal void UpdatePdaDeviceStatus(string xmlStatus)
        {
            // Returns when no device is registered or no PDA has been configured (-1 is not a key
            // unless a device was added under that number).
            if (this._statusUIList == null
                || !this._statusUIList.ContainsKey(this._pdaDetactorDeviceNum))
            {
                return;
            }

            ModuleStatusUI target = this._statusUIList[this._pdaDetactorDeviceNum];
            // The status reaches the action only if the AboutUI action also implements
            // IUCGenericItemStatus; otherwise it is discarded.
            IUCGenericItemStatus statusAction = target.ActionAboutUI as IUCGenericItemStatus;
            if (statusAction != null)
            {
                statusAction.SetDeviceStatus(xmlStatus);
            }
        }
        #endregion
    }
}
