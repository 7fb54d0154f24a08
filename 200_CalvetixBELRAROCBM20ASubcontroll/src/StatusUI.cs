/*
 * Hosts one of six tile views (three states, each in a standard and a Large size) and swaps them
 * as TileState or TileSize change, all bound to one shared TileData. The host passes configuration
 * XML and status XML in; each is parsed and handed to TileData, which the bound tiles display.
 * Clicks arriving through the internal click handlers open a valve-setting control through the
 * tile panel, and confirming it sends a SetProperty XML request out through the RequestResponse
 * event. Driver requests raised by TileData travel out through the DriverRequest event. The
 * constructor creates TileData before the tiles so every tile binds to the same object, and
 * SetTilePanel must be called before any setting control can be shown.
 */
using Calvetix.BELRARO.DataHelper;
using System;
using Calvetix.UniversalControl.Types;
using System.ComponentModel;
using Calvetix.UniversalControl.UI.StatusInterfaces;
using System.Windows.Forms;
using Calvetix.BELRARO.CBM20A.Subcontroller.Tiles;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.Subcontroller.ParamUI;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
	/// <summary>
	/// 装置のステータスUIを表現するクラスです。
	/// </summary>
	public class StatusUI : UserControl, 
							IUCUIStatusControl,
							ITilePanelTile
	{
		#region フィールド・定数

		/// <summary>
		/// Set by SetTilePanel; while it is null, ShowParamUI does nothing and clicks open no
		/// setting control.
		/// </summary>
		private ITilePanel _tilePanel;

		/// <summary>
		/// 表示するタイルのサイズ
		/// </summary>
		private EnumTileSize _tileSize;

		/// <summary>
		/// 通常サイズのタイル
		/// </summary>
		private TileBase _normalTile = null;

		/// <summary>
		/// 縮小サイズのタイル
		/// </summary>
		private TileBase _simpleTile = null;

		/// <summary>
		/// 詳細サイズのタイル
		/// </summary>
		private TileBase _detailTile = null;

		/// <summary>
		/// 通常サイズのタイル
		/// </summary>
		private TileBase _normalTileL = null;

		/// <summary>
		/// 縮小サイズのタイル
		/// </summary>
		private TileBase _simpleTileL = null;

		/// <summary>
		/// 詳細サイズのタイル
		/// </summary>
		private TileBase _detailTileL = null;

		/// <summary>
		/// 表示するタイルの状態
		/// </summary>
		private EnumTileState _tileState = EnumTileState.Normal;

		/// <summary>
		/// ステータスデータとの橋渡しを行うタイルデータクラスインスタンス
		/// </summary>
		TileData _tileData;

		/// <summary>
		/// Created on the first solenoid-valve click and reused afterwards; each click overwrites
		/// its type, position and callback.
		/// </summary>
		ParamUI.SVSettingControl _svSettingUI;

		/// <summary>
		/// One instance is shared by valves A to D, so the callback left on it decides which valve
		/// a confirmation writes to.
		/// </summary>
		ParamUI.RVSettingControl _rvSettingUI;

		#endregion

		#region コンストラクタ

		/// <summary>
		/// StatusUIを構築します。
		/// </summary>
		public StatusUI()
		{
			// TileData must exist before InitializeTile runs, because every tile's BindingSource
			// is pointed at this one instance.
			_tileData = new TileData();
			// Lets TileData issue driver requests that are answered by whoever subscribes to this
			// control's DriverRequest event.
			_tileData.DriverRequestDelegate = new DriverRequestDelegate(DoDriverRequest);

			//InitializeComonent
			InitializeComponent();

			//InitializeTile
			InitializeTile();
		}
		#endregion

		/// <summary>
		/// ドライバリクエストを発行し、その結果を返します。
		/// </summary>
		/// <param name="identifiers">リクエストの識別子</param>
		/// <returns>ドライバリクエストの一覧</returns>
		private IUCDriverRequest[] DoDriverRequest(string[] identifiers)
		{
			// With no subscriber the delegate yields null rather than an empty array, so
			// TileData's calls must handle null.
			if (DriverRequest == null)
			{
				return null;
			}

			// The array has one slot per identifier, and the handler fills it through the ref
			// parameter; for 3 identifiers it has 3 slots.
			IUCDriverRequest[] driverRequestList = new IUCDriverRequest[identifiers.Length];
			DriverRequest(identifiers, ref driverRequestList);
			return driverRequestList;
		}

		#region 公開イベント

		/// <summary>
		/// このコントロールがドライバリクエストを返すためのイベントです。
		/// </summary>
		public event DriverRequestEventHandler DriverRequest;

		/// <summary>
		/// このコントロールがログイベントを返すためのイベントです。
		/// </summary>
		public event LogEntryEventHandler LogEntry;

		/// <summary>
		/// イベントキャッチイベント
		/// </summary>
		public event DirectControlEventHandler DirectControl;

		/// <summary>
		/// リクエスト送信イベント
		/// </summary>
		public event RequestResponseEventHandler RequestResponse;

	#endregion

		#region 公開プロパティ

		/// <summary>
		/// 具体的なタイルの状態
		/// </summary>
		public EnumTileState TileState
		{
			get
			{
				return _tileState;
			}

			// Only a real change triggers OnCurrentTileChanged, so setting the same state again
			// does not rebuild the Controls collection.
			set
			{
				if (_tileState != value)
				{
					_tileState = value;
					OnCurrentTileChanged();
				}
			}
		}

		/// <summary>
		/// 具体的なタイルのサイズ
		/// </summary>
		public EnumTileSize TileSize
		{
			get
			{
				return _tileSize;
			}

			// Same rule as TileState: an unchanged size leaves the displayed tile as it is.
			set
			{
				if (_tileSize != value)
				{
					_tileSize = value;
					OnCurrentTileChanged();
				}
			}
		}

		#endregion

		#region ITilePanelTile メンバ

		/// <summary>
		/// このオブジェクトが配置されているTilePanelを設定する
		/// </summary>
		/// <param name="tilePanel">このオブジェクトが配置されているTilePanel</param>
		public void SetTilePanel(ITilePanel tilePanel)
		{
			_tilePanel = tilePanel;
		}


		/// <summary>
		/// 装置名を表す文字列を返します。
		/// </summary>
		/// <returns>装置名を表す文字列</returns>
		public string GetTabLabel(bool isMulti)
		{
			// The label depends only on the current tile state through TileData; isMulti is not
			// consulted.
			return _tileData.GetTabLabel(_tileState);
		}

		#endregion

		#region プロパティ

		/// <summary>
		/// 現在選択されているタイルを返します。
		/// </summary>
		/// <value>現在選択されているタイル</value>
		private UserControl CurrentTile
		{
			// Large picks the L_ tile set and every other size uses the standard set; an
			// unrecognised state falls back to Normal. For example, Large with Detail returns
			// _detailTileL, and Small with Simple returns _simpleTile.
			get
			{
				// Large サイズの場合
				if (_tileSize == EnumTileSize.Large)
				{
					switch (_tileState)
					{
						case EnumTileState.Normal:
							return _normalTileL;
						case EnumTileState.Simple:
							return _simpleTileL;
						case EnumTileState.Detail:
							return _detailTileL;
						default:
							return _normalTileL;
					}
				}

				// Large 以外は、標準サイズ
				switch (_tileState)
				{
					case EnumTileState.Normal:
						return _normalTile;
					case EnumTileState.Simple:
						return _simpleTile;
					case EnumTileState.Detail:
						return _detailTile;
					default:
						return _normalTile;
				}
			}
		}
		#endregion

		#region メソッド

		private void InitializeTile()
		{
			// All six tiles are built up front, so switching views is only a Controls swap;
			// because every tile shares _tileData, a hidden tile is already current when it is
			// shown.
			_normalTile = new SubcNormalTile();
			_simpleTile = new SubcSimpleTile();
			_detailTile = new SubcDetailTile();
            _normalTileL = new L_SubcNormalTile();
			_simpleTileL = new L_SubcSimpleTile();
			_detailTileL = new L_SubcDetailTile();
			
			// Each tile gets a reference to this control and binds to the shared TileData.
			_normalTile.SetStatusUI(this);
			_normalTile.BindingSource.DataSource = _tileData;

			_simpleTile.SetStatusUI(this);
			_simpleTile.BindingSource.DataSource = _tileData;
			
			_detailTile.SetStatusUI(this);
			_detailTile.BindingSource.DataSource = _tileData;

			_normalTileL.SetStatusUI(this);
			_normalTileL.BindingSource.DataSource = _tileData;

			_simpleTileL.SetStatusUI(this);
			_simpleTileL.BindingSource.DataSource = _tileData;

			_detailTileL.SetStatusUI(this);
			_detailTileL.BindingSource.DataSource = _tileData;

			// Shows the tile for the initial state (Normal) and the field's starting size.
			OnCurrentTileChanged();
		}

		#endregion

		#region IUCUIStatusControl メンバ

		/// <summary>
		/// このオブジェクトで使用しているリソースを開放するために
		/// ドライバから使用されます。
		/// </summary>
		public void TileDisposed()
		{
			// SubControllerのローカルなリソースは開放する

			if (_normalTile != null)
			{
				// Each tile is disposed and nulled, so a second call skips tiles already released.
				_normalTile.Dispose();
				_normalTile = null;
			}

			if (_simpleTile != null)
			{
				_simpleTile.Dispose();
				_simpleTile = null;
			}

			if (_detailTile != null)
			{
				_detailTile.Dispose();
				_detailTile = null;
			}

			if (_normalTileL != null)
			{
				_normalTileL.Dispose();
				_normalTileL = null;
			}

			if (_simpleTileL != null)
			{
				_simpleTileL.Dispose();
				_simpleTileL = null;
			}

			if (_detailTileL != null)
			{
				_detailTileL.Dispose();
				_detailTileL = null;
			}

			// The control itself is disposed only after its tiles, and then a collection is
			// forced.
			base.Dispose();

			GC.Collect();
		}


		/// <summary>
		/// ConfigurationSettingsXMLを設定します。
		/// </summary>
		/// <param name="xmlConfigSettings">設定するConfigurationSettingsXML</param>
		public void SetConfigSettings(string xmlConfigSettings)
		{
            // If parsing fails, the catch returns before type is used.
            string type = string.Empty;

            //XMLから構成情報を取得
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			try
            {
                doc.LoadXml(xmlConfigSettings);

                // "//Type" takes the first Type element anywhere in the document; a missing
                // element leaves node null, the InnerText access throws, and the catch returns
                // without changing anything.
                System.Xml.XmlNode node = doc.DocumentElement.SelectSingleNode("//Type");
                type = node.InnerText;
            }
            catch (System.Exception )
            {
                return;
            }

            object config;
            // SUBCONB settings are parsed as ConfigDataB and converted into ConfigData so the
            // tiles always see one data shape; SUBCON is parsed directly, and any other type is
            // ignored.
            if (type == "SUBCONB")
            {
                object configDataB;
                if (!XmlUtil.TryParse(xmlConfigSettings, ConfigDataB.Serializer, out configDataB))
                {
                    return;
                }

                //Bの情報をSubconの情報に変更する。
                ConfigDataB dataB = configDataB as ConfigDataB;
                config = new ConfigData(dataB);
            }
            else if (type == "SUBCON")
            {
                if (!XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out config))
                {
                    return;
                }
            }
            else
            {
                return;
            }

            // The parsed or converted object is handed to TileData through SetConfigData.
            ConfigData configData = config as ConfigData; 

			//設定情報を格納
			SetConfigData(configData);

		}

		/// <summary>
		/// StatusXMLを設定します。
		/// </summary>
		/// <param name="xmlStatus">設定するStatusXML</param>
		public void SetDeviceStatus(string xmlStatus)
		{
			object deviceStatus;
			// A status XML that fails to parse is dropped, and the previous status stays
			// displayed.
			if (!XmlUtil.TryParse(xmlStatus, StatusData.Serializer, out deviceStatus))
			{
				return;
			}

			StatusData status = deviceStatus as StatusData;

			//装置ステータスデータを格納
			SetStatusData(status);
        }

		/// <summary>
		/// 装置ヘルプを表示します。
		/// </summary>
		public void ShowHelp()
		{
			//空メソッド
		}

		#endregion

		#region XMLリクエスト機能

		/// <summary>
		/// レスポンスを取得
		/// </summary>
		/// <param name="xmlResponse">レスポンス</param>
		public void ReturnedRequestResponse(string xmlResponse)
		{
			//XMLリクエスト受付不可
		}

		#endregion
		#region 内部メソッド

		/// <summary>
		/// 装置構成情報を表すオブジェクトを設定します。
		/// </summary>
		/// <param name="data">装置構成情報を表すオブジェクト</param>
		private void SetConfigData(ConfigData data)
		{
			_tileData.SetConfigData(data);
		}

		/// <summary>
		/// 装置のステータスデータを表すオブジェクトを設定します。
		/// </summary>
		/// <param name="data">装置のステータスデータを表すオブジェクト</param>
		private void SetStatusData(StatusData data)
		{
			// Recorded on every status update: whether anything subscribes to RequestResponse, the
			// only channel the SetParameter methods send through.
			_tileData.HasControl = RequestResponse != null;
			_tileData.SetStatusData(data);
		}

		#endregion

		#region イベントハンドラ

		private void OnCurrentTileChanged()
		{			
			// The old tile is removed before the new one is added, so exactly one tile is hosted;
			// layout is batched and then performed once.
			this.SuspendLayout();
			this.Controls.Clear();
			this.Controls.Add(CurrentTile);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// パラメータ設定UIをTilePanelに通知します。
		/// </summary>
		private void ShowParamUI(UserControl paramUI)
		{
			// Without a panel the setting control is configured but never shown.
			if (_tilePanel != null)
			{
				_tilePanel.ShowActionUI(paramUI as ITilePanelActionBase, true);
			}
		}

		#region パラメータ設定

		private void SetParameter_RVA(int position)
		{
			// Builds a SetProperty request on resource "method" with one property; with no
			// RequestResponse subscriber nothing is sent. The five SetParameter methods differ
			// only in the property name and the value type.
			ResourceRequestHelper req = new ResourceRequestHelper(); 
			req.ResourceID = "method";
            req.AddProperty("ValveA_Position", position);
			if (RequestResponse != null)
			{
				string xmlMessage = ControlRequestHelper.CreateXmlRequest("SetProperty", req.Serialize());
				RequestResponse(xmlMessage);
			}
		}

		private void SetParameter_RVB(int position)
		{
			ResourceRequestHelper req = new ResourceRequestHelper();
            req.ResourceID = "method";
			req.AddProperty("ValveB_Position", position);
			if (RequestResponse != null)
			{
				string xmlMessage = ControlRequestHelper.CreateXmlRequest("SetProperty", req.Serialize());
				RequestResponse(xmlMessage);
			}
		}

		private void SetParameter_RVC(int position)
		{
			ResourceRequestHelper req = new ResourceRequestHelper(); 
			req.ResourceID = "method";
			req.AddProperty("ValveC_Position", position);
			if (RequestResponse != null)
			{
				string xmlMessage = ControlRequestHelper.CreateXmlRequest("SetProperty", req.Serialize());
				RequestResponse(xmlMessage);
			}
		}

		private void SetParameter_RVD(int position)
		{
			ResourceRequestHelper req = new ResourceRequestHelper(); 
			req.ResourceID= "method";
			req.AddProperty("ValveD_Position", position);
			if (RequestResponse != null)
			{
				string xmlMessage = ControlRequestHelper.CreateXmlRequest("SetProperty", req.Serialize());
				RequestResponse(xmlMessage);
			}
		}

		/// <summary>
		/// The solenoid valve takes a string value, already converted from the integer position by
		/// the caller.
		/// </summary>
		private void SetParameter_SV(string position)
		{
			ResourceRequestHelper req = new ResourceRequestHelper(); 
			req.ResourceID = "method";
			req.AddProperty("SolenoidValve_Position", position);
			if (RequestResponse != null)
			{
				string xmlMessage = ControlRequestHelper.CreateXmlRequest("SetProperty", req.Serialize());
				RequestResponse(xmlMessage);
			}
		}

		/// <summary>
		/// RVAポジションが変更されたときのハンドル
		/// </summary>
		private bool paramSetting_RVA_DoSetParam()
		{
			//ポジション情報を取得し、デバイスへ送る。
            SetParameter_RVA(_rvSettingUI.ValvePosition);
			// Reads the position from the shared RV control at confirmation time and always
			// reports success.
			return true;
		}

		/// <summary>
		/// RVBポジションが変更されたときのハンドル
		/// </summary>
		private bool paramSetting_RVB_DoSetParam()
		{
			//ポジション情報を取得し、デバイスへ送る。
            SetParameter_RVB(_rvSettingUI.ValvePosition);
			return true;
		}

		/// <summary>
		/// RVCポジションが変更されたときのハンドル
		/// </summary>
		private bool paramSetting_RVC_DoSetParam()
		{
			//ポジション情報を取得し、デバイスへ送る。
            SetParameter_RVC(_rvSettingUI.ValvePosition);
			return true;
		}

		/// <summary>
		/// RVDポジションが変更されたときのハンドル
		/// </summary>
		private bool paramSetting_RVD_DoSetParam()
		{
			//ポジション情報を取得し、デバイスへ送る。
            SetParameter_RVD(_rvSettingUI.ValvePosition);
			return true;
		}

		/// <summary>
		/// SVポジションが変更されたときのハンドル
		/// </summary>
		private bool paramSetting_SV_DoSetParam()
		{
			//ポジション情報を取得し、デバイスへ送る。
            int position = _svSettingUI.ValvePosition;
			// The integer chosen in the control is turned into the string form for the current
			// solenoid valve type held in TileData.
			string value = ValveValue.ToString( _tileData.SolenoidValve_Type, position);

            SetParameter_SV(value);
			return true;
		}

		#endregion

		#region パラメータ/機能制御

		

		/// <summary>
		/// ダイレクトコントロールの可否を返します
		/// </summary>
		bool CanDirectControl
		{
			get
			{
				// Every click handler is gated on this flag from TileData; when it is false,
				// clicks do nothing.
				return _tileData.CanDirectControl;
			}
		}



		/// <summary>
		/// RVAアイコンクリック
		/// </summary>
		internal void rvIconA_Click()
		{
			// Reuses the single RV control and reloads it with this valve's type (RV2 for A and
			// B), current position and callback, so a later confirmation writes ValveA_Position.
			if (CanDirectControl)
			{
				if (_rvSettingUI == null)
				{
					_rvSettingUI = new RVSettingControl();
				}
				_rvSettingUI.RVType = RVSettingControl.EnumRVType.RV2;
				_rvSettingUI.ValvePosition = _tileData.ValveA_Position;
				_rvSettingUI.DoSetParamHandle = new DoSetParamDelegate(paramSetting_RVA_DoSetParam);
				ShowParamUI(_rvSettingUI);
			}
		}
		/// <summary>
		/// RVBアイコンクリック
		/// </summary>
		internal void rvIconB_Click()
		{
			if (CanDirectControl)
			{
				if (_rvSettingUI == null)
				{
					_rvSettingUI = new RVSettingControl();
				}
				_rvSettingUI.RVType = RVSettingControl.EnumRVType.RV2;
				_rvSettingUI.ValvePosition = _tileData.ValveB_Position;
				_rvSettingUI.DoSetParamHandle = new DoSetParamDelegate(paramSetting_RVB_DoSetParam);
				ShowParamUI(_rvSettingUI);
			}
		}
		/// <summary>
		/// RVCアイコンクリック
		/// </summary>
		internal void rvIconC_Click()
		{
			if (CanDirectControl)
			{
				if (_rvSettingUI == null)
				{
					_rvSettingUI = new RVSettingControl();
				}
				// Valves C and D use the RV6 type, while A and B use RV2.
				_rvSettingUI.RVType = RVSettingControl.EnumRVType.RV6;
				_rvSettingUI.ValvePosition = _tileData.ValveC_Position;
				_rvSettingUI.DoSetParamHandle = new DoSetParamDelegate(paramSetting_RVC_DoSetParam);
				ShowParamUI(_rvSettingUI);
			}
		}
		/// <summary>
		/// RVDアイコンクリック
		/// </summary>
		internal void rvIconD_Click()
		{
			if (CanDirectControl)
			{
				if (_rvSettingUI == null)
				{
					_rvSettingUI = new RVSettingControl();
				}
				_rvSettingUI.RVType = RVSettingControl.EnumRVType.RV6;
				_rvSettingUI.ValvePosition = _tileData.ValveD_Position;
				_rvSettingUI.DoSetParamHandle = new DoSetParamDelegate(paramSetting_RVD_DoSetParam);
				ShowParamUI(_rvSettingUI);
			}
		}
		/// <summary>
		/// SV値ラベルのクリック処理
		/// </summary>
		internal void svControl_Click()
		{
			if (CanDirectControl)
			{
				if (_svSettingUI == null)
				{
					_svSettingUI = new SVSettingControl();
				}
				// The type is set before the position, so the control knows the valve type when it
				// receives the position.
				_svSettingUI.ValveType = _tileData.SolenoidValve_Type;
				_svSettingUI.ValvePosition = _tileData.SolenoidValve_Position;
				_svSettingUI.DoSetParamHandle = new DoSetParamDelegate(paramSetting_SV_DoSetParam);
				ShowParamUI(_svSettingUI);
			}
		}
		#endregion

		#region Log


		/// <summary>
		/// The ref passes this method's own parameter, so the caller sees entries written into the
		/// array but not a replacement array.
		/// </summary>
		void FireDriverRequest(string[] identifiers, IUCDriverRequest[] driverRequestList)
		{
			if (DriverRequest != null)
			{
				DriverRequest(identifiers, ref driverRequestList);
			}
		}
		/// <summary>
		/// Both messages are forwarded only when someone subscribes; otherwise the entry is
		/// dropped.
		/// </summary>
		void FireLogEntry(string logMessage, string logEnMessage)
		{
			if (LogEntry != null)
			{
				LogEntry(logMessage, logEnMessage);
			}
		}

		/// <summary>
		/// ダイレクトコントロール実行イベント
		/// </summary>
		void FireDirectControl(string xmlData)
		{
			// Raised only when a DirectControl handler is attached.
			if (DirectControl != null)
			{
				DirectControl(xmlData);
			}
		}

		#endregion

		#endregion

		/// <summary>
		/// コントロールが破棄されたときに呼び出されるメソッドです。
		/// </summary>
		/// <param name="disposing">このメソッドがマネージ リソースとアンマネージ リソースの両方を解放するために Dispose から呼び出された場合は true。アンマネージ リソースだけを解放するためにファイナライザから呼び出された場合は false。</param>
		protected override void Dispose(bool disposing)
		{
			// The designer container is released only on an explicit Dispose, not from the
			// finalizer path.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// 装置ステータスコントロールの初期化を行います。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatusUI));
            this.SuspendLayout();
            // 
            // StatusUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.MaximumSize = new System.Drawing.Size(445, 105);
            this.MinimumSize = new System.Drawing.Size(105, 75);
            this.Name = "StatusUI";
            this.ResumeLayout(false);

		}
		// Required designer variable.
		private System.ComponentModel.IContainer components;
	}
}
