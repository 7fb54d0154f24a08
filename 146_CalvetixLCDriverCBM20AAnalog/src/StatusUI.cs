/*
 * Hosts one of six tile controls, picked by tile size and tile state, and feeds them device data
 * through a single shared TileData object. Configuration and status arrive as XML strings, are
 * parsed, and are pushed into TileData, whose PropertyChanged notifications drive the tiles'
 * bindings. When the size or state changes, the hosted tile is swapped in place and the others
 * stay alive until TileDisposed. The internal Zero and Free click handlers send XML command
 * requests through the RequestResponse event, but only while TileData reports that direct control
 * is possible.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.Analog.Tiles;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.UI.StatusInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.Types;

namespace Calvetix.LCDriver.CBM20A.Analog
{
    /// <summary>
    /// Status UIのコントロールクラス
    /// </summary>
    public partial class StatusUI : UserControl, IUCUIStatusBase, IUCUIStatusControl, ITilePanelTile
    {
        #region Fields

        private ITilePanel _tilePanel;
        /// <summary>
        /// _tileSize starts at its enum's default value; CurrentTile treats every size other than
        /// Large as the plain tile set.
        /// </summary>
        private EnumTileState _tileState = EnumTileState.Normal;
        private EnumTileSize _tileSize;

        /// <summary>
        /// All six tiles are created once in InitializeTile and kept for the control's lifetime;
        /// only one of them is in Controls at any time, and TileDisposed is where they are
        /// disposed.
        /// </summary>
        private TileBase _normalTile;
        private TileBase _simpleTile;
        private TileBase _detailTile;

        private TileBase _normalTileL;
        private TileBase _simpleTileL;
        private TileBase _detailTileL;

        /// <summary>
        /// One TileData instance is the binding source of every tile, so a single PropertyChanged
        /// refreshes whichever tile is shown and keeps hidden tiles current for when they are
        /// swapped in.
        /// </summary>
        private TileData _tileData;
        #endregion
        #region Constructions and Destructions
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StatusUI( )
        {
            // TileData must exist before InitializeTile runs, because each tile's BindingSource is
            // pointed at it there.
            _tileData = new TileData( );
            // Gives TileData a delegate to DoDriverRequest, so requests made through the data
            // object reach this control's DriverRequest event.
            _tileData.DriverRequestDelegate = new DriverRequestDelegate( DoDriverRequest );

            this.InitializeComponent( );
            // Also adds the first tile to Controls through OnCurrentTileChanged.
            InitializeTile( );
        }

        /// <summary>
        /// Turns the ref-style DriverRequest event into a return value; the result is null when
        /// nobody subscribes or when the handler leaves the ref argument unset.
        /// </summary>
        private IUCDriverRequest[] DoDriverRequest( string[] identifiers )
        {
            if( DriverRequest == null )
            {
                return null;
            }

            // DriverRequestメソッドの戻り値がわかりにくい仕様なので、制御用テンポラリメソッドで受けて返してやる
            IUCDriverRequest[] ret = null;
            this.DriverRequest( identifiers , ref ret );
            return ret;
        }

        /// <summary>
        /// Tilepanelから解放指示されたとき呼び出されるメソッド
        /// </summary>
        public void TileDisposed( )
        {
            // Each tile is disposed whether or not it is currently shown, and its field is nulled
            // so a second call skips it.
            if( _normalTile != null )
            {
                _normalTile.Dispose( );
                _normalTile = null;
            }
            if( _simpleTile != null )
            {
                _simpleTile.Dispose( );
                _simpleTile = null;
            }
            if( _detailTile != null )
            {
                _detailTile.Dispose( );
                _detailTile = null;
            }

            if( _normalTileL != null )
            {
                _normalTileL.Dispose( );
                _normalTileL = null;
            }
            if( _simpleTileL != null )
            {
                _simpleTileL.Dispose( );
                _simpleTileL = null;
            }
            if( _detailTileL != null )
            {
                _detailTileL.Dispose( );
                _detailTileL = null;
            }

            // The public Dispose of the base control ends up in the Dispose(bool) override, which
            // disposes the designer components.
            base.Dispose( );

            // なんか使わないといけないおまじない。本当は無くしたいしダメだし
            GC.Collect( );
        }

        #endregion
        #region IUCUIStatusBase Members

        /// <summary>
        /// 構成情報を設定する
        /// </summary>
        /// <param name="xmlConfigSettings">構成情報</param>
        public void SetConfigSettings( string xmlConfigSettings )
        {
            object configData;
            // Unparsable XML is ignored, so the previous configuration stays in effect.
            if( !XmlUtil.TryParse( xmlConfigSettings , ConfigData.Serializer , out configData ) )
            {
                return;
            }
            var configDataCBM20A = configData as ConfigData;
            SetConfigData( configDataCBM20A );
        }


        /// <summary>
        /// デバイスのステータスを設定する。
        /// </summary>
        /// <param name="xmlStatus">デバイスのステータス</param>
        public void SetDeviceStatus( string xmlStatus )
        {
            object statusData;
            // Unparsable status XML is dropped and the tiles keep their last values.
            if( !XmlUtil.TryParse( xmlStatus , StatusData.Serializer , out statusData ) )
            {
                return;
            }
            var analogStatusData = statusData as StatusData;
            SetStatusData( analogStatusData );
        }

        /// <summary>
        /// デバイスの構成ダイアログのHelpボタンが押された場合に呼ばれる
        /// </summary>
        public void ShowHelp( )
        {
        }

        /// <summary>
        /// ドライバページ表示プロセスへの接続情報やタイムアウト情報等を送信するイベントハンドラ
        /// </summary>
        public event DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// ログを出力するイベントハンドラ
        /// </summary>
        public event LogEntryEventHandler LogEntry;

        /// <summary>
        /// DriverRequestによって返された情報を伝えるメソッド
        /// </summary>
        /// <param name="xmlResponse">応答情報</param>
        public void ReturnedRequestResponse( string xmlResponse )
        {
        }

        #endregion
        #region IUCUIStatusControl メンバ

        public event DirectControlEventHandler DirectControl;

        /// <summary>
        /// Direct-control commands go out through this event, and whether it has a subscriber is
        /// also what SetStatusData copies into TileData.HasControl.
        /// </summary>
        public event RequestResponseEventHandler RequestResponse;
        #endregion

        #region ITilePanelTile メンバ

        /// <summary>
        /// Always reports false; the setter discards the value.
        /// </summary>
        public bool IsSingleDetector
        {
            get
            {
                return false;
            }
            set
            {
                //処理無し
            }
        }

        public EnumTileState TileState
        {
            get
            {
                return _tileState;
            }
            set
            {
                // Rebuilding happens only on a real change, so setting the same state again does
                // not clear and re-add the tile.
                if( _tileState != value )
                {
                    _tileState = value;
                    OnCurrentTileChanged( );
                }
            }
        }

        public EnumTileSize TileSize
        {
            get
            {
                return _tileSize;
            }
            set
            {
                if( _tileSize != value )
                {
                    _tileSize = value;
                    // Switching between Large and any other size swaps between the L_ tiles and
                    // the plain ones.
                    OnCurrentTileChanged( );
                }
            }
        }

        /// <summary>
        /// ITilePanel登録
        /// </summary>
        /// <param name="tilePanel"> ITilePanelインタフェース</param>
        public void SetTilePanel( ITilePanel tilePanel )
        {
            _tilePanel = tilePanel;
        }

        /// <summary>
        /// isMulti is ignored; the label is always "AD".
        /// </summary>
        public string GetTabLabel( bool isMulti )
        {
            // Tabに表示される文字列
            return "AD";
        }

        /// <summary>
        /// パワーダウン状態をプロパティに設定
        /// </summary>
        public bool IsPowerDown
        {
            set
            {
                //処理無し
            }
        }
        #endregion

        /// <summary>
        /// 現在使用するオブジェクトを取得。
        /// </summary>
        private UserControl CurrentTile
        {
            get
            {
                // Large uses the L_ tiles; every other size uses the plain ones. An unknown state
                // falls back to Normal.
                if( _tileSize == EnumTileSize.Large )
                {
                    switch( _tileState )
                    {
                    default:
                    case EnumTileState.Normal:
                        return _normalTileL;
                    case EnumTileState.Simple:
                        return _simpleTileL;
                    case EnumTileState.Detail:
                        return _detailTileL;
                    }
                }
                else
                {
                    switch( _tileState )
                    {
                    default:
                    case EnumTileState.Normal:
                        return _normalTile;
                    case EnumTileState.Simple:
                        return _simpleTile;
                    case EnumTileState.Detail:
                        return _detailTile;
                    }
                }
            }
        }

        private void InitializeTile( )
        {
            // Each size and state pair gets its own tile instance; the L_ classes serve the Large
            // size.
            _normalTile = new AnalogNormalTile();
            _simpleTile = new AnalogSimpleTile();
            _detailTile = new AnalogDetailTile();
            _normalTileL = new L_AnalogNormalTile();
            _simpleTileL = new L_AnalogSimpleTile();
            _detailTileL = new L_AnalogDetailTile();

            // Every tile gets a reference back to this control and binds to the same TileData.
            _normalTile.SetStatusUI( this );
            _normalTile.BindingSource.DataSource = _tileData;
            _simpleTile.SetStatusUI( this );
            _simpleTile.BindingSource.DataSource = _tileData;
            _detailTile.SetStatusUI( this );
            _detailTile.BindingSource.DataSource = _tileData;

            _normalTileL.SetStatusUI( this );
            _normalTileL.BindingSource.DataSource = _tileData;
            _simpleTileL.SetStatusUI( this );
            _simpleTileL.BindingSource.DataSource = _tileData;
            _detailTileL.SetStatusUI( this );
            _detailTileL.BindingSource.DataSource = _tileData;

            // Shows the tile that matches the initial state and size.
            OnCurrentTileChanged( );
        }

        #region ConfigData/StatusData/TileDataの出し入れ
        private void SetConfigData( ConfigData data )
        {
            _tileData.SetConfigData( data );
        }

        private void SetStatusData( StatusData data )
        {
            // どっちにもをやっておく
            _tileData.HasControl = ( this.RequestResponse != null );
            _tileData.SetStatusData( data );
        }

        #endregion

        private void OnCurrentTileChanged( )
        {
            // Layout is suspended so the remove and add cause one layout pass, and PerformLayout
            // then applies it immediately.
            this.SuspendLayout( );

            // Clear removes the old tile without disposing it, so it can be shown again later.
            Controls.Clear( );
            Controls.Add( CurrentTile );

            this.ResumeLayout( false );
            this.PerformLayout( );
        }

        #region 直接制御コマンド
        private void DoCommand_Zero( )
        {
            if( RequestResponse != null )
            {
                // Builds the "Zero" command with an empty parameter string; nothing is sent when
                // RequestResponse has no subscriber.
                string xmlReq = ControlRequestHelper.CreateXmlRequest("Zero", string.Empty);

                RequestResponse( xmlReq );
            }
        }

        private void DoCommand_Free( )
        {
            if ( RequestResponse != null )
            {
                // Same pattern as Zero, with the "Free" command name.
                string xmlReq = ControlRequestHelper.CreateXmlRequest("Free", string.Empty);

                RequestResponse( xmlReq );
            }
        }
        #endregion

        /// <summary>
        /// 直接制御が可能かどうかを取得する
        /// </summary>
        private bool CanDirectControl { get { return _tileData.CanDirectControl; } }

        /// <summary>
        /// Zeroボタンがクリックされた
        /// </summary>
        internal void buttonZero_Click( )
        {
            // A click is ignored unless control is held, a value is available and the key lock is
            // off.
            if( CanDirectControl )
            {
                DoCommand_Zero( );
            }
        }

        /// <summary>
        /// Freeボタンがクリックされた
        /// </summary>
        internal void buttonFree_Click( )
        {
            if( CanDirectControl )
            {
                DoCommand_Free( );
            }
        }

        #region とりあえずウザいのでFireしとく
        // たぶんCommonを使わないと通信ログ見れないから要りそうだしね

        private void FireDriverRequest( string[] identifiers , IUCDriverRequest[] driverRequestList )
        {
            // Any list the handler writes back through ref is dropped here; DoDriverRequest is the
            // path that returns it.
            if( this.DriverRequest == null )
            {
                return;
            }
            this.DriverRequest( identifiers , ref driverRequestList );
        }

        private void FireLogEntry( string logMessage , string logEnMessage )
        {
            if( this.LogEntry == null )
            {
                return;
            }
            LogEntry( logMessage , logEnMessage );
        }

        private void FireDirectControl( string xmlData )
        {
            if( DirectControl == null )
            {
                return;
            }
            DirectControl( xmlData );
        }

        private void FireRequestResponse( string xmlData )
        {
            if( RequestResponse == null )
            {
                return;
            }
            RequestResponse( xmlData );
        }
        #endregion
    }

    /// <summary>
    /// Binding source for the tiles: holds the model name, formatted signal, key-lock and
    /// availability flags, and raises PropertyChanged with either one property name or null to
    /// refresh all bindings.
    /// </summary>
    internal class TileData : TileDataBase , INotifyPropertyChanged
    {
        #region Fields
        /// <summary>
        /// Shown in place of the signal when it is NaN, infinite or outside the range -10000.0 to
        /// 10000.0.
        /// </summary>
        private const string OVER = "OVER";
        private const string NA = "N/A";

        private bool _hasControl;
        private bool _valueAvailable;
        private bool _keyLock;
        private ConfigData _configData;
        private StatusData _statusData;
        #endregion
        #region Propaties

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 製品名を取得する
        /// </summary>
        public string ModelName { get { return _modelName; } }

        /// <summary>
        /// 制御権の有無を設定/取得する
        /// </summary>
        public bool HasControl
        {
            get { return _hasControl; }
            set
            {
                if( _hasControl != value )
                {
                    _hasControl = value;
                    OnHasControlChanged( );
                }
            }
        }

        /// <summary>
        /// データが有効かどうかを取得する
        /// </summary>
        public bool ValueAvailable { get { return _valueAvailable; } }

        /// <summary>
        /// キーロック状態かどうかを取得する
        /// </summary>
        public bool KeyLock { get { return _keyLock; } }

        /// <summary>
        /// 直接制御が可能かどうかを取得する
        /// </summary>
        public bool CanDirectControl
        {
            get
            {
                // Example: control held and value available but key lock on gives false, and the
                // Zero and Free clicks do nothing.
                return ( this._hasControl && _valueAvailable && !_keyLock );
            }
        }

        /// <summary>
        /// 信号強度を取得する
        /// </summary>
        public string Signal { get { return _signal; } }

        /// <summary>
        /// Both stay empty until the first configuration or online status arrives.
        /// </summary>
        private string _modelName = string.Empty;
        private string _signal = string.Empty;
        #endregion
        #region Constructions and Destructions
        /// <summary>
        /// TileDataオブジェクトのコンストラクタ
        /// </summary>
        public TileData( )
            : base( )
        {
        }
        #endregion

        #region データ更新
        public void SetConfigData( ConfigData data )
        {
            _configData = data;
            _modelName = _configData.ModelShortName;
            // A null property name tells bindings that every property may have changed.
            NotifyPropertyChanged( null );
        }

        public void SetStatusData( StatusData data )
        {
            // Any connection state other than eOnline takes the offline path, and the sample's
            // values are not used.
            if( data.ConnectionState != EDeviceConnectionStates.eOnline )
            {
                OfflineStatusData( );
                return;
            }

            // A null snapshot marks the first online sample since start or since going offline, so
            // everything is taken and all bindings are refreshed at once.
            if( this._statusData == null )
            {
                _statusData = data;
                _valueAvailable = true;
                _keyLock = data.KeyLock;
                _signal = FormatSignal( data.Signal );
                NotifyPropertyChanged( null );
            }
            else
            {
                UpdateStatusData( data );
            }
        }

        private void OfflineStatusData( )
        {
            // Acts only on the first offline sample after being online, so repeated offline
            // statuses raise no events; clearing _statusData makes the next online sample count as
            // a first sample.
            if( this._statusData != null )
            {
                _statusData = null;
                _valueAvailable = false;
                _keyLock = false;
                _signal = string.Empty;
                NotifyPropertyChanged( null );
            }
        }

        private void UpdateStatusData( StatusData data )
        {
            // nullは起こらない前提で
            if( _statusData.KeyLock != data.KeyLock )
            {
                _keyLock = data.KeyLock;
                NotifyPropertyChanged( "CanDirectControl" );
            }

            // The comparison is on raw doubles, so 12.34 followed by 12.31 raises Signal even
            // though both show "12.3".
            if( _statusData.Signal != data.Signal )
            {
                _signal = FormatSignal( data.Signal );
                NotifyPropertyChanged( "Signal" );
            }

            // 制御権状態（データ部からは取得出来ないので
            // StatusDataを受け取ったタイミングでチェック）
            this.HasControl = UpdateControlRight( );

            // The snapshot is replaced only after all comparisons, which need the previous values.
            _statusData = data;
        }

        private void NotifyPropertyChanged( string propertyName )
        {
            if( PropertyChanged != null )
            {
                PropertyChanged( this , new PropertyChangedEventArgs( propertyName ) );
            }
        }
        #endregion
        #region データフォーマット
        /// <summary>
        /// The value is rounded to one decimal before any range test, so the bounds apply to the
        /// shown value. decimal.Round rounds halves to even: 10000.05 gives "10000.0", 10000.06
        /// gives OVER, and -9999.95 and -10000.04 both become -10000.0 and show "-10000". NaN,
        /// infinity or a value outside the decimal range gives OVER.
        /// </summary>
        private string FormatSignal( double value )
        {
            // These bounds are checked before the cast because converting an out-of-range double
            // to decimal throws OverflowException; infinities also fail here.
            if( double.IsNaN( value ) || value <= (double)decimal.MinValue || value >= (double)decimal.MaxValue )
            {
                return OVER;
            }
            decimal dec = decimal.Round( (decimal)value , 1 );

            // -10000.0未満
            if( dec < -10000.0M )
            {
                return OVER;
            }

            // -10000.0
            if( dec < -9999.9M )
            {
                // F0 drops the decimal, so -10000.0 shows as "-10000".
                return dec.ToString( "F0" );
            }

            // -9999.9～10000.0
            if( dec <= 10000.0M )
            {
                // Example: 12.345 rounds to 12.3 and shows "12.3"; -9999.9 shows "-9999.9".
                // ToString uses the current culture's decimal separator.
                return dec.ToString( "F1" );
            }

            // 10000.0超
            return OVER;
        }
        #endregion
        /// <summary>
        /// Called from the HasControl setter, because CanDirectControl is the property the tiles
        /// bind to.
        /// </summary>
        private void OnHasControlChanged( )
        {
            this.NotifyPropertyChanged( "CanDirectControl" );
        }
    }
}
