using System;
using System.Collections.Generic;
using System.Linq;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.UI.StatusInterfaces;

namespace Calvetix.LCDriver.LC2030.UnifiedStatus {
    /// <summary>
    /// Unified status data.
    /// </summary>
    public class UnifiedStatusData {

        #region Public Field.
        //StatusFrameUI
        /// <summary>
        /// StatusTile.
        /// </summary>
        public StatusTileData StatusTile { get; set; }
        /// <summary>
        /// AddLogEventHandler.
        /// </summary>
        public EventHandler<AddActivityLogEventArgs> AddLogEventHandler { get; set; }
        /// <summary>
        /// RequestResponseEvenHandler.
        /// </summary>
        public EventHandler<RequestResponseEventArgs> RequestResponseEvenHandler { get; set; }
        /// <summary>
        /// UnifiedDriverRequestEventHandler.
        /// </summary>
        public EventHandler<UnifiedDriverRequestEventArgs> UnifiedDriverRequestEventHandler { get; set; }
        /// <summary>
        /// TileFrameDataList.
        /// </summary>
        public List<TileFrameData> TileFrameDataList { get; set; }
        #endregion

        #region Private Field.
        /// <summary>
        /// Keyed by device number, created lazily on the first AddStatusUI call, so it stays null
        /// until then.
        /// </summary>
        private Dictionary<int, ModuleStatusUI> _statusUIList;
        /// <summary>
        /// -1 means no system controller was configured; SetConfigSettings overwrites it for each
        /// one seen, so the last one wins.
        /// </summary>
        private int _systemControllerDeviceNum = -1;
        private int _pdaDetactorDeviceNum = -1;
        /// <summary>
        /// First status view of a tall-UI component; used to clear its single-detector flag once a
        /// second one arrives.
        /// </summary>
        private ITilePanelTile _firstDetector;
        private IUCGenericItemBase _action = null;
        #endregion

        #region +Method.
        /// <summary>
        /// Initializes a new instance of the <see cref="UnifiedStatusData"/> class.
        /// </summary>
        public UnifiedStatusData() {
            StatusTile = new StatusTileData();
            TileFrameDataList = new List<TileFrameData>();
            AddLogEventHandler = null;
        }
        /// <summary>
        /// Adds the status UI.
        /// </summary>
        /// <param name="deviceNum">The device number.</param>
        /// <param name="statusUI">The status UI.</param>
        /// <returns></returns>
        public bool AddStatusUI(int deviceNum, IUCUIStatusControl statusUI) {
            if( _statusUIList == null ) {
                _statusUIList = new Dictionary<int,ModuleStatusUI>();
            }
            // check Duplicate
            if( _statusUIList.ContainsKey(deviceNum) ) {
                return false;
            }
            if( statusUI == null ) {
                return false;
            }

            var result = true;
            var moduleStatusUI = new ModuleStatusUI(deviceNum, statusUI);
            // _action is the About action that this module's status view added through AddAction
            // while SetConfigSettings created it; null for any other view.
            moduleStatusUI.ActionAboutUI = _action as IUCGenericItemUI;

            // Handlers are attached only if already set when the view is added; handlers assigned
            // later never reach views added earlier.
            if( AddLogEventHandler != null ) {
                moduleStatusUI.AddLogEvent += AddLogEventHandler;
            }
            if( RequestResponseEvenHandler != null ) {
                moduleStatusUI.RequestResponseEvent += RequestResponseEvenHandler;
            }
            if( UnifiedDriverRequestEventHandler != null ) {
                moduleStatusUI.DriverRequestEvent += UnifiedDriverRequestEventHandler;
            }

            // add
            _statusUIList[deviceNum] = moduleStatusUI;
            return result;
        }

        /// <summary>
        /// Gets the status UI.
        /// </summary>
        /// <param name="deviceNum">The device number.</param>
        /// <param name="statusUI">The status UI.</param>
        /// <returns></returns>
        public bool GetStatusUI(int deviceNum, out IUCUIStatusControl statusUI) {
            statusUI = null;
            
            if( _statusUIList == null || _statusUIList.ContainsKey(deviceNum) == false ) {
                return false;
            }

            var result = true;
            statusUI = _statusUIList[deviceNum].StatusUI;
            return result;
        }

        /// <summary>
        /// Sets the config settings.
        /// </summary>
        /// <param name="deviceNum">The device number.</param>
        /// <param name="xmlConfigSettings">The XML config settings.</param>
        /// <returns></returns>
        public EnumComponentID SetConfigSettings(int deviceNum, string xmlConfigSettings, ITilePanel tilePanel, out bool acquireUpdateUI, string systemtype ) {
            var result = EnumComponentID.Unknown;
            var port = EnumModulePort.A;

            // Cleared here and again at the end, so only an action that the new status view adds
            // through AddAction while it is created applies to this module.
            _action = null;

            DeviceCreator.GetComponentID( xmlConfigSettings, out result, out port );

            // create status UI.
            var statusUI = DeviceCreator.CreateStatusUI( result, xmlConfigSettings, tilePanel, systemtype );

            if( statusUI != null ) {
                // A rejected duplicate still goes on to AddTileFrameData below, so the same view
                // may be placed in a tile even when the dictionary kept the old one.
                AddStatusUI( deviceNum, statusUI );
            }

            // Called even when statusUI is null, so a module without a view still gets a closed
            // tile of its own kind.
            AddTileFrameData( deviceNum, result, port, statusUI, out acquireUpdateUI );

            if( result == EnumComponentID.SYSCON ) {
                _systemControllerDeviceNum = deviceNum;
            }

            if( result == EnumComponentID.PDA ) {
                _pdaDetactorDeviceNum = deviceNum;
            }

            _action = null;

            return result;
        }

        /// <summary>
        /// UIを縦長で表示するConponentかを判定します
        /// </summary>
        /// <param name="componentID"></param>
        /// <returns>UIを縦長で表示する場合にはtrue、それ以外はfalse</returns>
        private bool componentHasTallUI(EnumComponentID componentID) {
            bool result = false;

            // Only UV, fluorescence and ELSD count as tall; every other component, the PDA
            // included, returns false.
            switch (componentID) {
                case EnumComponentID.UV:
                case EnumComponentID.RF:
                case EnumComponentID.UVD2:
                    result = true;
                    break;
                case EnumComponentID.SYSCON:
                case EnumComponentID.PUMP:
                case EnumComponentID.ISO:
                case EnumComponentID.BGE:
                case EnumComponentID.TGE:
                case EnumComponentID.LPGE:
                case EnumComponentID.SAMPLER:
                case EnumComponentID.OVEN:
                case EnumComponentID.IntegratedLC:
                case EnumComponentID.FRC:
                case EnumComponentID.Unknown:
                case EnumComponentID.PDA:
                case EnumComponentID.BINPUMP:
                default:
                    break;
            }

            return result;
        }


        /// <summary>
        /// Adds the tile frame data.
        /// </summary>
        /// <param name="deviceNum">The device number.</param>
        /// <param name="componentID">The component ID.</param>
        /// <param name="port">The port.</param>
        /// <param name="statusUI">The status UI.</param>
        /// <param name="acquireUpdateUI">if set to <c>true</c> [acquire update UI].</param>
        private void AddTileFrameData(int deviceNum, EnumComponentID componentID, EnumModulePort port, IUCUIStatusControl statusUI, out bool acquireUpdateUI) {

            var system = statusUI as ISystemControllerStatusUI;

            // if system control has status UI, this has module name and tile feature.
            if( system != null && system.HasStatusUI ) {
                // A system controller that carries its own view is grouped as FlowSetUp, so it
                // joins that tile instead of being skipped below.
                componentID = EnumComponentID.IntegratedLC;
            }

            // if this is system control only, no update UI.
            if( componentID == EnumComponentID.SYSCON ) {
                // A plain system controller gets no tile and asks for no UI update.
                acquireUpdateUI = false;
                return;
            }

            acquireUpdateUI = true;

            // UIを縦長で表示するConponentの場合
            if (this.componentHasTallUI(componentID)) {
                // The first tall detector is marked single; any later one clears the flag on that
                // first one, so with two or more detectors it is false.
                if (this._firstDetector == null) {
                    var tile = statusUI as ITilePanelTile;
                    if (tile != null) {
                        tile.IsSingleDetector = true;
                        this._firstDetector = tile;
                    }
                } else {
                    _firstDetector.IsSingleDetector = false;
                }
            }
            
            // Modules are grouped by priority, so components sharing a priority share one tile
            // frame.
            var find = TileFrameDataList.FirstOrDefault((m) => { return (m.GetPriority() == TileFrameData.GetPriority(componentID)); });

            string key = TileFrameData.GetKey(componentID, port, true);
            if( find != null ) {
                // if StatusUI is null, nothig to add.
                if( statusUI != null ) {
                    try{
                        // Dictionary.Add throws on a repeated key; the catch drops the duplicate
                        // view and also skips its action.
                        find.StatusUIList.Add(key, statusUI as System.Windows.Forms.UserControl);
                        var action = _action as IUCGenericItemUI;
                        if( action != null ) {
                            find.AddActionInstrumentInformation( key, action );
                        }
                    } catch( Exception  ) {
                        // Duplicate error.
                    };

                    // PDAを含む場合、画面情報のKeyは、PDAをCurrentKeyにする。
                    if( find.TileFrameType == TileFrameData.EnumTileFrameType.Detector ) {
                        // Tile selection order for the detector tile: PDA first, then
                        // fluorescence, then FlowSetUp; otherwise CurrentKey keeps the value set
                        // when the frame was made.
                        var pdaKey = TileFrameData.GetKey( EnumComponentID.PDA, 0, false );

                        if( find.StatusUIList.ContainsKey( pdaKey ) )
                        {
                            find.CurrentKey = pdaKey;
                            return;
                        }

                        var fluKey = TileFrameData.GetKey( EnumComponentID.RF, 0, false );
                        if( find.StatusUIList.ContainsKey( fluKey ) ) {
                            find.CurrentKey = fluKey;
                            return;
                        }

                        var flowSetUpKey = TileFrameData.GetKey( EnumComponentID.IntegratedLC, 0, false );
                        if( find.StatusUIList.ContainsKey( flowSetUpKey ) ) {
                            find.CurrentKey = flowSetUpKey;
                            return;
                        }
                    }
                }
            }
            else {
                var data = new TileFrameData();

                data.ComponentID = componentID;

                data.ModuleName = "";
                data.TileFrameType = TileHeaderBaseUI.ConvertComponentID( componentID );
                data.StatusUIList = new Dictionary<string,System.Windows.Forms.UserControl>();
                // CurrentKey is built with port 0 and false, while the stored view key uses the
                // real port and true, so the two may differ.
                data.CurrentKey = TileFrameData.GetKey( componentID, 0, false );

                if( statusUI != null ) {
                    // A view that is not an ITilePanelTile throws NullReferenceException here.
                    data.PanelState = ( statusUI as ITilePanelTile ).TileState;

                    string tmpKey = TileFrameData.GetKey( componentID, port, true );
                    data.StatusUIList.Add( tmpKey, statusUI as System.Windows.Forms.UserControl );

                    var action = _action as IUCGenericItemUI;
                    if( action != null ) {
                        data.AddActionInstrumentInformation( key, action );
                    }

                    var tile = statusUI as ITilePanelTile;
                    if( tile != null ) {
                        data.ModuleName = tile.GetTabLabel( true );
                    }
                }
                else {
                    // A frame without a view starts closed and holds an empty view list.
                    data.PanelState = EnumTileState.Minimize;
                }

                TileFrameDataList.Add( data );
            }

        }

        /// <summary>
        /// Gets the system controller device number.
        /// </summary>
        /// <returns></returns>
        internal int GetSystemControllerDeviceNum() {
            return _systemControllerDeviceNum;
        }
        
        /// <summary>
        /// Gets the PDA detector device number.
        /// </summary>
        /// <returns></returns>
        internal int GetPdaDetectorDeviceNum() {
            return _pdaDetactorDeviceNum;
        }

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        internal void Dispose() {
            // Nothing to release if no view was ever added.
            if( _statusUIList == null ) {
                return;
            }

            foreach( var statusUI in _statusUIList.Values ) {
                var tile = statusUI.StatusUI as ITilePanelTile;
                if( tile != null ) {
                    // TileDisposed is called before Dispose so the tile is notified while still
                    // usable.
                    tile.TileDisposed();
                }

                var dispose = ( statusUI.StatusUI as System.IDisposable );
                if( dispose != null ) {
                    dispose.Dispose();
                }

                // The dictionary entries stay, but each now holds a null view.
                statusUI.StatusUI = null;
            }
        }
        #endregion

        /// <summary>
        /// Adds the action.
        /// </summary>
        /// <param name="actionType">Type of the action.</param>
        /// <param name="action">The action.</param>
        internal void AddAction( EnumActionType actionType, IUCGenericItemBase action ) {

            _action = null;

            // Only the generic instrument-information action is kept; any other type leaves
            // _action null.
            if( actionType != EnumActionType.AboutUI ) {
                return;
            }

            _action = action;
        }

        /// <summary>
        /// Updates the PDA device status.
        /// </summary>
        /// <param name="xmlStatus">The XML status.</param>
        internal void UpdatePdaDeviceStatus( string xmlStatus ) {
            // Nothing to update when no status view has been added.
            if( _statusUIList == null || !_statusUIList.ContainsKey( _pdaDetactorDeviceNum ) ) {
                return;
            }

            var action = _statusUIList[_pdaDetactorDeviceNum].ActionAboutUI as IUCGenericItemStatus;
            if( action == null ) {
                return;
            }

            action.SetDeviceStatus( xmlStatus );
        }

        /// <summary>
        /// Determines whether [is power down].
        /// </summary>
        /// <param name="isPowerDown">if set to <c>true</c> [is power down].</param>
        internal void IsPowerDown( bool isPowerDown ) {
            // Nothing to update when no status view has been added.
            if( _statusUIList == null ) {
                return;
            }
            foreach( var set in _statusUIList ) {
                var tile = set.Value.StatusUI as ITilePanelTile;
                if( tile != null ) {
                    tile.IsPowerDown = isPowerDown;
                }
            }
        }
    }
}
