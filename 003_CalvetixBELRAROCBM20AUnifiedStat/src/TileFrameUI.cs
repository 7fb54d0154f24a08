/*
 * Shows one module tile as a header strip above a status area, both driven by a bound
 * TileFrameData object. Assigning BindingData copies the data's flags, names, state and
 * status-panel dictionary into the header and the status frame, and subscribes to the data's
 * action-state event. Header clicks cycle the tile state, select a detector type or step to the
 * next port, or open instrument information, and each change is written back into the bound data.
 * UpdateTileState is the shared path: it sets the width from tile size and state, pushes the state
 * into the status panels and the data, and refreshes the header. The click handlers dereference
 * BindingData directly, so a non-null value must be bound before they run.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;

using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.UnifiedStatus
{
    public partial class TileFrameUI : UnifiedStatusBaseUI
    {
        /// <summary>
        /// Null until BindingData receives a non-null value; assigning null later leaves this
        /// reference and its event subscription in place.
        /// </summary>
        private TileFrameData _bindingData;
        /// <summary>
        /// Last size passed to ResizePanel; until then it holds the enum's default value, and it
        /// selects the width table in GetTileWidth.
        /// </summary>
        private EnumTileSize _currentTile;
        /// <summary>
        /// Backing store for TileState; AdjustTileState and Click_ChangePanelState write it
        /// directly and then call UpdateTileState themselves.
        /// </summary>
        private EnumTileState _tileState = EnumTileState.Normal;
        private EnumComponentID _componentID = EnumComponentID.UV;
        /// <summary>
        /// Bare detector-type name last chosen in Click_ChangeDetector, used to ignore a repeat of
        /// the same choice; UpdateHeader clears it when there are no panels.
        /// </summary>
        private string _currentKey = "";

        /// <summary>
        /// Hides the base class event; it is raised only from UpdateTileState with fireEvent set,
        /// which only Click_ChangePanelState does.
        /// </summary>
        new public event EventHandler<ChangedTileStateEventArgs> ChangedTileState;

        public TileFrameUI()
        {
            InitializeComponent();
        }

        #region プロパティ

        public  TileFrameData BindingData
        {
            get { return this._bindingData; }
            set
            {
                if ( value != null )
                {
                    // Keys are built from enum names, so Detector with port A gives "Detector_A";
                    // the header flags record whether either port of each kind has a panel.
                    if ( value.TileFrameType == TileFrameData.EnumTileFrameType.Detector )
                    {
                        //UV VIS、RI、FLによって、コンボボックスリストを表示切替
                        string keyDetector = string.Format( "{0}_{1}" ,
                                                                                ChangedDetectorEventArgs.EnumDetectorType.Detector ,
                                                                                EnumModulePort.A );

                        string keyDetector2 = string.Format( "{0}_{1}" ,
                                                                                ChangedDetectorEventArgs.EnumDetectorType.Detector ,
                                                                                EnumModulePort.B );


                        _tileHeaderBaseUI.IsContainDetactor = value.StatusUIList.ContainsKey( keyDetector ) ||
                                                                                        value.StatusUIList.ContainsKey( keyDetector2 );

                        string keyAnalogInput = string.Format( "{0}_{1}" ,
                                                                                ChangedDetectorEventArgs.EnumDetectorType.AnalogInput ,
                                                                                EnumModulePort.A );
                        string keyAnalogInput2 = string.Format( "{0}_{1}" ,
                                                                                ChangedDetectorEventArgs.EnumDetectorType.AnalogInput ,
                                                                                EnumModulePort.B );
                        _tileHeaderBaseUI.IsContainAnalogInput = value.StatusUIList.ContainsKey( keyAnalogInput ) ||
                                                                                            value.StatusUIList.ContainsKey( keyAnalogInput2 );

                        // The PDA key carries no port suffix, so it is just "PDA".
                        string keyPDA = string.Format( "{0}" ,
                                                                        ChangedDetectorEventArgs.EnumDetectorType.PDA );

                        _tileHeaderBaseUI.IsContainPDA = value.StatusUIList.ContainsKey( keyPDA );

                        // Only a CurrentKey that is exactly an enum name such as "PDA" reaches the
                        // header; a port-suffixed key like "Detector_A" is not a defined name, so
                        // the header keeps its previous DetectorType.
                        if ( Enum.IsDefined( typeof( ChangedDetectorEventArgs.EnumDetectorType ) ,
                                                        value.CurrentKey ) )
                        {
                            var det = (ChangedDetectorEventArgs.EnumDetectorType)Enum.Parse( typeof( ChangedDetectorEventArgs.EnumDetectorType ) ,
                                                                                                                                            value.CurrentKey );
                            _tileHeaderBaseUI.DetectorType = det;
                        }
                    }
                    // The instrument information button is offered only when the list has at least
                    // one entry.
                    _tileHeaderBaseUI.CanShowInstrumentInformation = 0 < value.ActionInstrumentInformationList.Count;

                    // Detach from the old data first so it stops driving this header; reassigning
                    // the same object leaves exactly one subscription.
                    if ( this._bindingData != null )
                    {
                        this._bindingData.ActionStateChanged -= new EventHandler<ActionStateChangedEventArgs>( _bindingData_ActionStateChanged );
                    }

                    this._bindingData = value;
                    this._bindingData.ActionStateChanged += new EventHandler<ActionStateChangedEventArgs>( _bindingData_ActionStateChanged );

                    _tileHeaderBaseUI.StandAlone = value.StandAlone;
                    _tileHeaderBaseUI.ComponentID = value.ComponentID;
                    _tileHeaderBaseUI.ModuleName = value.ModuleName;
                    _tileHeaderBaseUI.TileState = value.PanelState;
                    _tileHeaderBaseUI.ShowInstrumentInformationEnabled = value.ShowInstrumentInformationEnabled;

                    _statusFrameUI.ComponentID = value.ComponentID;
                    _statusFrameUI.TileFrameType = value.TileFrameType;
                    _statusFrameUI.StatusUIList = value.StatusUIList;
                    _statusFrameUI.CurrentKey = value.CurrentKey;

                    // Set last because the ComponentID setter runs UpdateHeader, which reads
                    // _bindingData to build the module name and the port button.
                    this.ComponentID = value.ComponentID;
                }
                else
                {
                    // Null only empties the status frame; header values stay as they were.
                    _statusFrameUI.StatusUIList = null;
                    _statusFrameUI.CurrentKey = "";
                }
            }
        }

        /// <summary>
        /// 計測情報ボタンの活性状態の変更を通知します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _bindingData_ActionStateChanged( object sender ,ActionStateChangedEventArgs e )
        {
            // Keeps the header's instrument information button in step with the data's enabled
            // flag.
            this._tileHeaderBaseUI.ShowInstrumentInformationEnabled = e.IsEbabled;
        }

        /// <summary>
        /// Pass-through to the header; UpdateHeader and UpdateTileState overwrite whatever is set
        /// here.
        /// </summary>
        public string ModuleName
        {
            get
            {
                return _tileHeaderBaseUI.ModuleName;
            }
            set
            {
                _tileHeaderBaseUI.ModuleName = value;
            }
        }

        public EnumTileState TileState
        {
            get
            {
                return this._tileState;
            }
            set
            {
                this._tileState = value;
                // Uses the default fireEvent of false, so setting the property never raises
                // ChangedTileState.
                UpdateTileState();
            }
        }

        public EnumComponentID ComponentID
        {
            get
            {
                return this._componentID;
            }
            set
            {
                this._componentID = value;
                // Every assignment refreshes the header, including the one made at the end of the
                // BindingData setter.
                UpdateHeader();
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// With no panels the name is cleared and the port button is left as it was; otherwise the
        /// button shows only for two or more panels, so 2 entries show it and 1 hides it.
        /// </summary>
        void UpdateHeader()
        {
            _tileHeaderBaseUI.ComponentID = this._componentID;

            if ( BindingData == null || BindingData.StatusUIList == null || BindingData.StatusUIList.Count == 0 )
            {
                _currentKey = "";
                _tileHeaderBaseUI.ModuleName = "";
                return;
            }

            _tileHeaderBaseUI.ModuleName = CreateModuleName();

            _tileHeaderBaseUI.ShowChangePortButton( 1 < BindingData.StatusUIList.Count );
        }


        /// <summary>
        /// モジュール名の再生
        /// </summary>
        /// <returns></returns>
        public string CreateModuleName()
        {
            // Returns the placeholder "module name" when nothing is bound, an empty string when
            // CurrentKey is not a key, and otherwise the current panel's tab label.
            if ( BindingData == null )
                return "module name";

            if ( BindingData.StatusUIList == null )
                return "module name";

            if ( !BindingData.StatusUIList.ContainsKey( BindingData.CurrentKey ) )
                return "";

            ITilePanelTile tileStatusUI = BindingData.StatusUIList[ BindingData.CurrentKey ] as ITilePanelTile;

            // Tab labels are used only for the sampler, ISO, BGE, TGE, LPGE and SUBCON components
            // with more than one panel; for example SUBCON with 2 panels gives true and with 1
            // gives false, and every other component gives false.
            bool useTab = true;
            switch ( BindingData.ComponentID )
            {
                case EnumComponentID.SAMPLER:
                case EnumComponentID.ISO:
                case EnumComponentID.BGE:
                case EnumComponentID.TGE:
                case EnumComponentID.LPGE:
                    useTab = 1 < BindingData.StatusUIList.Count;
                    break;
                case EnumComponentID.OVEN:
                    useTab = false;
                    break;
                case EnumComponentID.SUBCON:
                    useTab = 1 < BindingData.StatusUIList.Count;
                    break;
                case EnumComponentID.UV:
                    useTab = false;
                    break;
                case EnumComponentID.RF:
                case EnumComponentID.AD:
                    useTab = false;
                    break;
                default:
                    useTab = false;
                    break;
            }

            //データ再生時のモジュール名を返す
            string moduleName = tileStatusUI.GetTabLabel( useTab );

            return moduleName;
        }

        /// <summary>
        /// ステータスフレームのタイル状態をSenderの状態にあわせる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="senderState"></param>
        public void AdjustTileState( TileFrameUI sender ,EnumTileState senderState )
        {
            // A tile ignores its own notification so it does not overwrite the state it just
            // chose.
            if ( sender == this )
                return;

            EnumTileState myState = EnumTileState.Normal;

            // A sender in Detail pushes this tile to Simple; every other sender state returns it
            // to Normal. No event is raised, so peers are not notified again.
            switch ( senderState )
            {
                case EnumTileState.NonVisible:
                    myState = EnumTileState.Normal;
                    break;
                case EnumTileState.Minimize:
                    myState = EnumTileState.Normal;
                    break;
                case EnumTileState.Normal:
                    myState = EnumTileState.Normal;
                    break;
                case EnumTileState.Simple:
                    myState = EnumTileState.Normal;
                    break;
                case EnumTileState.Detail:
                    myState = EnumTileState.Simple;
                    break;
                default:
                    break;
            }

            this._tileState = myState;

            UpdateTileState();
        }

        /// <summary>
        /// Statusフレームとタイル内モジュール部品のサイズを_tileStateに合わせます。
        /// </summary>
        private void UpdateTileState( bool fireEvent = false )
        {
            // Until data is bound nothing changes, not even the width.
            if ( BindingData == null )
                return;  
            // For example Normal size in Normal state gives 160 plus the designer padding of 5
            // left and 0 right, which is the 165 designer width.
            this.Width = GetTileWidth() + Padding.Left + Padding.Right;
            // A null StatusUIList or a value that is not an ITilePanelTile ends the loop here
            // without an error; panels already visited keep the new state.
            try
            {
                foreach ( var status in this.BindingData.StatusUIList.Values )
                {
                    ( status as ITilePanelTile ).TileState = this._tileState;
                }
            }
            catch ( NullReferenceException )
            {
            }

            // The state and regenerated name are stored in the data first and the header then
            // mirrors the stored name, so data and header agree.
            BindingData.PanelState = this._tileState;
            BindingData.ModuleName = CreateModuleName();

            _tileHeaderBaseUI.TileState = this._tileState;
            _tileHeaderBaseUI.ModuleName = this.BindingData.ModuleName;

            if ( ChangedTileState != null )
            {
                if ( fireEvent )
                {
                    ChangedTileState( this , new ChangedTileStateEventArgs( this.TileState ) );
                }
            }
        }

        /// <summary>
        /// 現在のタイルサイズに応じたタイル幅を返します。
        /// </summary>
        /// <returns></returns>
        private int GetTileWidth()
        {
            // 160 is also what Minimize and NonVisible get in either table.
            int width = 160;

            // Large uses 220 Normal, 145 Simple and 445 Detail; any other size uses 160, 105 and
            // 325, so Large in Detail gives a 450-wide tile after padding.
            if ( this._currentTile == EnumTileSize.Large )
            {
                switch ( this.TileState )
                {
                    case EnumTileState.NonVisible:
                    case EnumTileState.Minimize:
                        break;
                    case EnumTileState.Normal:
                        width = 220;
                        break;
                    case EnumTileState.Simple:
                        width = 145;
                        break;
                    case EnumTileState.Detail:
                        width = 445;
                        break;
                }                
            }
            else
            {
                switch ( this.TileState )
                {
                    case EnumTileState.Normal:
                        width = 160;
                        break;
                    case EnumTileState.Simple:
                        width = 105;
                        break;
                    case EnumTileState.Detail:
                        width = 325;
                        break;
                    case EnumTileState.NonVisible:
                    case EnumTileState.Minimize:
                        break;
                }
            }
            return width;
        }

        /// <summary>
        /// 最大化・通常・最小化(タイル上部の場所)
        /// </summary>
        private void Click_ChangePanelState( object sender ,EventArgs e )
        {
            // [Normal]⇔[Max]、[Min]→[Max]
            var state = EnumTileState.Normal;
            // Normal and Simple open to Detail, while Detail, Minimize and NonVisible return to
            // Normal; this is the one path that raises ChangedTileState.
            switch ( _tileState )
            {
                case EnumTileState.NonVisible:
                case EnumTileState.Minimize:
                case EnumTileState.Detail:
                    state = EnumTileState.Normal;
                    break;
                case EnumTileState.Normal:
                    state = EnumTileState.Detail;
                    break;
                case EnumTileState.Simple:
                    state = EnumTileState.Detail;
                    break;
                default:
                    state = EnumTileState.Normal;
                    break;
            }
            this._tileState = state;
            UpdateTileState( true );
        }

        /// <summary>
        /// タイル内モジュール表示（Tab）切替
        /// </summary>
        private void Click_ChangeDetector( object sender ,ChangedDetectorEventArgs e )
        {
            //UV VIS/FL/RIのタブ
            var keyDetector = string.Format( "{0}_{1}" ,
                                                                    e.DetectorType ,
                                                                    EnumModulePort.A );

            var keyDetector2 = string.Format( "{0}_{1}" ,
                                                                    e.DetectorType ,
                                                                    EnumModulePort.B );

            // For PDA the first key becomes "PDA" while the second stays "PDA_B".
            if ( e.DetectorType == ChangedDetectorEventArgs.EnumDetectorType.PDA )
            {
                keyDetector = string.Format( "{0}" ,
                                                                    e.DetectorType );
            }


            // A detector type with no panel on either key is ignored.
            if ( !BindingData.StatusUIList.Keys.Contains( keyDetector ) &&
                  !BindingData.StatusUIList.Keys.Contains( keyDetector2) )
            {
                return;
            }

            //change current
            if ( e.DetectorType.ToString() == _currentKey )
                return;

            //set current
            this._currentKey = e.DetectorType.ToString();
            // The stored key is the bare enum name such as "Detector", not "Detector_A", the form
            // the BindingData setter can parse back into a detector type.
            BindingData.CurrentKey = _currentKey;
            _statusFrameUI.CurrentKey = _currentKey;
            this._tileHeaderBaseUI.DetectorType = e.DetectorType;
        }

        /// <summary>
        /// ポート（Tab）切替
        /// </summary>
        private void Click_ChangePort( object sender ,EventArgs e )
        {
            //次のTabを求める
            var nextKey = GetNextKey();
            // The next key is applied to the data and the status frame before the name is rebuilt,
            // because CreateModuleName reads BindingData.CurrentKey.
            BindingData.CurrentKey = nextKey;
            _statusFrameUI.CurrentKey = BindingData.CurrentKey;
            try
            {
                // Any exception while rebuilding the name is swallowed, leaving the header's
                // previous name.
                BindingData.ModuleName = CreateModuleName();
                _tileHeaderBaseUI.ModuleName = BindingData.ModuleName;
            }
            catch ( Exception )
            {
            }
        }

        private string GetNextKey()
        {
            var keys = this.BindingData.StatusUIList.Keys.ToList();

            // FindIndex gives -1 for a missing key, which the increment turns into 0, the first
            // key.
            var currIdx = keys.FindIndex( m => m == this.BindingData.CurrentKey );
            currIdx++;
            // Wraps to the start: with keys A, B, C and current C, index 2 becomes 3, which is not
            // below 3, so A is returned.
            if ( this.BindingData.StatusUIList.Count <= currIdx )
                currIdx = 0;
            return this.BindingData.StatusUIList.Keys.ToArray()[currIdx];
        }

        /// <summary>
        /// 計測条件情報ボタン
        /// </summary>
        private void Click_ShowInstrumentInformation( object sender ,EventArgs e )
        {
            // The data object performs the display itself.
            this._bindingData.ShowInstrumentInformation();
        } 

        #endregion


        #region ITileFrameUI メンバ

        /// <summary>
        /// ステータスフレームの折り重ね（抜粋）
        /// Normal <-> Miniの切り替え時のみ呼ばれます
        /// </summary>
        /// <param name="panelSize"></param>
        internal void ResizePanel( EnumTileSize panelSize )
        {
            // The size is stored before the children resize so the final UpdateTileState uses the
            // new width table.
            _currentTile = panelSize;
            _tileHeaderBaseUI.ResizePanel( panelSize ,false );
            _statusFrameUI.ResizePanel( panelSize );

            switch ( panelSize )
            {
                case EnumTileSize.Normal:
                    {
                        // Normal makes the tile 19 + 151 = 170 high and Large 25 + 211 = 236;
                        // other sizes leave the heights unchanged.
                        this._ultraPanelHeader.Height = 19;
                        this._ultraPanelUI.Height = 151;
                        this.Height = this._ultraPanelHeader.Height + this._ultraPanelUI.Height;
                    }
                    break;
                case EnumTileSize.Large:
                    {
                        this._ultraPanelHeader.Height = 25;
                        this._ultraPanelUI.Height = 211;
                        this.Height = this._ultraPanelHeader.Height + this._ultraPanelUI.Height;
                    }
                    break;
                default:
                    break;
            }
            // Recomputes the width for the new size and pushes the current state to the panels
            // without raising ChangedTileState.
            UpdateTileState();
        }

        #endregion
    }
}
