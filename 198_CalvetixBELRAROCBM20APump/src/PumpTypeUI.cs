/*
 * ModuleConfigData holds one pump module's settings: its int setters reject out-of-range values,
 * and its Valve_ and SystemCheck_ properties read and write through to nested objects that the
 * copy constructor clones. PumpTypeUI hosts three PumpConfigUI editors, A, B and C, one per tab,
 * and forwards data, validation, read-only state and dirty checks to them. SetPumpData must come
 * first, because the mode it applies decides which tabs are visible. GetPumpData, ValidateData and
 * IsDirty then consult editors B and C only when their tabs are visible. In the ISO and LPGE
 * modes, editor A is moved into a bordered panel and the tab control is hidden.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Pump
{
	/// <summary>
	/// モジュールの設定情報を保持するクラス
	/// </summary>
	[Serializable]
	public class ModuleConfigData : ICloneable
	{
		#region プロパティ
		/// <summary>
		/// モジュールモデルタイプ
		/// </summary>
		public EnumPumpType Model { get; set; }

		/// <summary>
		/// モジュールモデル名
		/// </summary>
		public string ModelName { get; set; }

		/// <summary>
		/// 接続モジュールポート情報
		/// </summary>
		public EnumModulePort ModulePort { get; set; }

		/// <summary>
		/// 接続モジュールポート情報名
		/// </summary>
		internal string ModulePortName { get { return ModulePort.ToString(); } }

		/// <summary>
		/// 接続モジュールポート番号
		/// </summary>
		internal int ModulePortNumber
		{
			get { return (int)ModulePort; }
			set
			{
				// Values outside 0..3 are ignored silently; setting 5 leaves ModulePort unchanged.
				if (0 <= value && value <= 3)
					ModulePort = (EnumModulePort)value;
			}
		}

		/// <summary>
		/// モジュールシリアル番号
		/// </summary>
		public string SerialNumber { get; set; }

		/// <summary>
		/// モジュールROMバージョン
		/// </summary>
		public string ROMVersion { get; set; }

		/// <summary>
		/// ホールドされたUnitID
		/// </summary>
		public string UnitID { get; set; }

		/// <summary>
		/// フローチャネルバルブID
		/// </summary>
		public int FlowChannelValveType
		{
			get { return (int)FlowChannelValve; }
			set
			{
				// Only 0 and 1 are accepted; setting 2 keeps the previous FlowChannelValve.
				if (0 <= value && value < 2)
					FlowChannelValve = (EnumFlowChannelValveType)value;
			}
		}

		/// <summary>
		/// フローチャネルバルブ有無
		/// </summary>
		internal EnumFlowChannelValveType FlowChannelValve { get; set; }

		/// <summary>
		/// ソレノイドバルブ設置有無
		/// </summary>
		public bool ValveInstalled { get; set; }

		/// <summary>
		/// ソレノイドバルブ
		/// </summary>
		internal SolenoidValveConfig ValveConfig { get; set; }

		/// <summary>
		/// ソレノイドバルブモデル
		/// </summary>
		public EnumSolenoidValveType Valve_Model
		{
			// These accessors need ValveConfig to be non-null. The default constructor creates it,
			// but a copy made from a source whose ValveConfig was null leaves it null, and then
			// these throw NullReferenceException.
			get { return ValveConfig.Model; }
			set { ValveConfig.Model = value; }
		}

		/// <summary>
		/// ソレノイドバルブシリアル
		/// </summary>
		public string Valve_SerialNumber
		{
			get { return ValveConfig.SerialNumber; }
			set { ValveConfig.SerialNumber = value; }
		}

		/// <summary>
		/// ソレノイドバルブユニットID
		/// </summary>
		public string Valve_UnitID
		{
			get { return ValveConfig.UnitID; }
			set { ValveConfig.UnitID = value; }
		}

		/// <summary>
		/// ソレノイドバルブ混合有無
		/// </summary>
		public bool Valve_MobilePhaseMixingEnabled
		{
			get { return ValveConfig.MobilePhaseMixingEnabled; }
			set { ValveConfig.MobilePhaseMixingEnabled = value; }
		}

        /// <summary>
        /// SystemCheck情報
        /// </summary>
        internal SystemCheckData SystemCheckConfig { get; set; }

        /// <summary>
        /// 送液総量
        /// </summary>
        public int SystemCheck_TotalDeliveredVolume
        {
            // As with the Valve_ properties, this relies on SystemCheckConfig being non-null.
            get { return SystemCheckConfig.TotalDeliveredVolume; }
            set { SystemCheckConfig.TotalDeliveredVolume = value; }
        }
		#endregion

		#region コンストラクタ
		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public ModuleConfigData()
		{
			// The nested objects are created here so that the forwarding properties always have a
			// target on a new instance.
			Model = EnumPumpType.LC20AD;
			ValveConfig = new SolenoidValveConfig();
            SystemCheckConfig = new SystemCheckData();
		}

		/// <summary>
		/// コピーコンストラクタ
		/// </summary>
		/// <param name="obj"></param>
		protected ModuleConfigData(ModuleConfigData obj)
		{
			// The protected copy constructor does not run the default constructor, so every field
			// is copied explicitly; strings are shared, being immutable.
			Model = obj.Model;
			ModelName = obj.ModelName;
			ModulePort = obj.ModulePort;
			SerialNumber = obj.SerialNumber;
			ROMVersion = obj.ROMVersion;
			UnitID = obj.UnitID;
			FlowChannelValve = obj.FlowChannelValve;
			ValveInstalled = obj.ValveInstalled;

			// The nested objects are copied through their own Clone so that the copy does not
			// share them with the source; a null source value leaves this copy's value null as
			// well.
			if (obj.ValveConfig != null)
				ValveConfig = (SolenoidValveConfig)obj.ValveConfig.Clone();

            if (obj.SystemCheckConfig != null)
                SystemCheckConfig = (SystemCheckData)obj.SystemCheckConfig.Clone();
		}
		#endregion

		#region ICloneable メンバ
		/// <summary>
		/// Cloning is routed through the copy constructor above.
		/// </summary>
		public object Clone()
		{
			return new ModuleConfigData(this);
		}
		#endregion
	}

	internal partial class PumpTypeUI : UserControl
	{
		#region 定数
		/// <summary>
		/// These indexes select both the tab in _ultraTab.Tabs and the entry in the pump data
		/// lists.
		/// </summary>
		private static readonly int TAB_PUMP_A = 0;
		private static readonly int TAB_PUMP_B = 1;
		private static readonly int TAB_PUMP_C = 2;
		#endregion

		#region フィールド
		private PumpMode _mode;
		#endregion

		/// <summary>
		/// ソレノイドバルブタイプ変更イベント
		/// </summary>
		public event EventHandler<PumpConfigUI.ChangedSolenoidValveTypeEventArgs> ChangedValveType;

		/// <summary>
		/// 内包PumpUI変更イベント
		/// </summary>
		private void _configPump_ChangedValveType(object sender, PumpConfigUI.ChangedSolenoidValveTypeEventArgs e)
		{
			// パラメータは送液Aだけ設定
			if (sender == _configPumpA && ChangedValveType != null)
				ChangedValveType(this, e);
		}

		public PumpTypeUI()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 親フォームをセットする
		/// </summary>
		/// <param name="form"></param>
		public void SetParantForm(ConfigUI form)
		{
			// All three editors get the parent, whatever the current mode.
			_configPumpA._parentUI = form;
			_configPumpB._parentUI = form;
			_configPumpC._parentUI = form;
		}

		/// <summary>
		/// パラメータを設定する
		/// </summary>
		/// <param name="mode"></param>
		/// <param name="pumpDataList"></param>
		public void SetPumpData(PumpMode mode, List<ModuleConfigData> pumpDataList)
		{
			// The mode is applied before the data because it sets the tab visibility that
			// GetPumpData, ValidateData and IsDirty later read.
			SetPumpMode(mode);

			// The list must have at least one entry; an empty list throws
			// ArgumentOutOfRangeException.
			_configPumpA.SetPumpConfig(pumpDataList[TAB_PUMP_A]);

			// 単体構成の場合はB、Cタブは作成されていないため処理しない
			if (TAB_PUMP_B < pumpDataList.Count)
				_configPumpB.SetPumpConfig(pumpDataList[TAB_PUMP_B]);

			// Here the list length decides, not tab visibility: a two-entry list fills A and B and
			// leaves C untouched.
			if (TAB_PUMP_C < pumpDataList.Count)
				_configPumpC.SetPumpConfig(pumpDataList[TAB_PUMP_C]);
		}

		/// <summary>
		/// パラメータを取得する
		/// </summary>
		/// <param name="pumpDataList"></param>
		internal void GetPumpData(ref List<ModuleConfigData> pumpDataList)
		{
			// The editor receives the list's object; if GetPumpConfig assigns a new instance to
			// config, only the local variable sees it, not the list.
			ModuleConfigData config = pumpDataList[TAB_PUMP_A];

			_configPumpA.GetPumpConfig(ref config);

			// Visibility decides here: in BGE mode A and B are read and C is skipped.
			if (_ultraTab.Tabs[TAB_PUMP_B].Visible)
			{
				config = pumpDataList[TAB_PUMP_B];
				_configPumpB.GetPumpConfig(ref config);
			}

			if (_ultraTab.Tabs[TAB_PUMP_C].Visible)
			{
				config = pumpDataList[TAB_PUMP_C];
				_configPumpC.GetPumpConfig(ref config);
			}
		}

		/// <summary>
		/// ポンプモードを切り替える
		/// </summary>
		/// <param name="mode"></param>
		private void SetPumpMode(PumpMode mode)
		{
			_mode = mode;

			// All three editors get the mode, including editors on hidden tabs.
			_configPumpA.PumpOperationMode = _configPumpB.PumpOperationMode = _configPumpC.PumpOperationMode = mode;

			// The panel is hidden first, so only the single-pump path below shows it again.
			_ultraPanelIsoPump.Visible = false;

			// ポンプモードを切り替える
			switch (mode)
			{
				// ISO and LPGE share the single-pump layout.
				case PumpMode.ISO:
					CreateSinglePumpUI();
					break;

				case PumpMode.BGE:
					_ultraTab.Tabs[TAB_PUMP_A].Visible = true;
					_ultraTab.Tabs[TAB_PUMP_B].Visible = true;
					_ultraTab.Tabs[TAB_PUMP_C].Visible = false;
					break;

				case PumpMode.TGE:
					_ultraTab.Tabs[TAB_PUMP_A].Visible = true;
					_ultraTab.Tabs[TAB_PUMP_B].Visible = true;
					_ultraTab.Tabs[TAB_PUMP_C].Visible = true;
					break;

				case PumpMode.LPGE:
					CreateSinglePumpUI();
					break;

				case PumpMode.BGEx2:
					_ultraTab.Tabs[TAB_PUMP_A].Visible = true;
					_ultraTab.Tabs[TAB_PUMP_B].Visible = true;
					_ultraTab.Tabs[TAB_PUMP_C].Visible = false;
					break;

				// Unlisted modes hide the whole tab control but leave each tab's Visible flag as
				// it was.
				default:
					_ultraTab.Visible = false;
					break;
			}
		}

		/// <summary>
		/// ポンプ構成が単体の場合にUI構成を変更する
		/// </summary>
		private void CreateSinglePumpUI()
		{
			// A WinForms control has one parent, so adding editor A here removes it from tab page
			// A.
			_ultraPanelIsoPump.ClientArea.Controls.Add(_configPumpA);

			// The panel sits where the page content would start, just below the header strip: with
			// the tab control at (0,0) and a header height of 20, the panel goes to (0,22).
			_ultraPanelIsoPump.Location = new Point(
				_ultraTab.Location.X,
				_ultraTab.Location.Y + _ultraTab.TabSize.Height + 2
				);

            // The size is taken from page A plus a margin of 3 horizontally and 5 vertically.
            _ultraPanelIsoPump.Size = new Size(_ultraTabPagePumpA.Width+ 3, _ultraTabPagePumpA.Height + 5);

			_configPumpA.Dock = DockStyle.Fill;

			_ultraPanelIsoPump.Visible = true;

			// Hiding every tab makes GetPumpData, ValidateData and IsDirty consult only editor A.
			_ultraTab.Tabs[TAB_PUMP_A].Visible = false;
			_ultraTab.Tabs[TAB_PUMP_B].Visible = false;
			_ultraTab.Tabs[TAB_PUMP_C].Visible = false;

			_ultraTab.Visible = false;
		}

		/// <summary>
		/// 正当性チェック
		/// </summary>
		/// <returns></returns>
		internal bool ValidateData()
		{
			bool result = true;

			// Editor A is always validated; && then skips B and C once a check fails, so if A
			// fails, B is never validated.
			result = _configPumpA.ValidateData();

			if (_ultraTab.Tabs[TAB_PUMP_B].Visible)
				result = result && _configPumpB.ValidateData();

			if (_ultraTab.Tabs[TAB_PUMP_C].Visible)
				result = result && _configPumpC.ValidateData();

			return result;
		}

		/// <summary>
		/// 設定データを変更不可に設定する
		/// </summary>
		/// <param name="isReadOnly"></param>
		public void SetReadOnlyMode(bool isReadOnly)
		{
			// The read-only state is applied to all three editors regardless of visibility.
			_configPumpA.SetReadOnlyMode(isReadOnly);
			_configPumpB.SetReadOnlyMode(isReadOnly);
			_configPumpC.SetReadOnlyMode(isReadOnly);
		}

		/// <summary>
		/// 新規入力情報とDBの情報が違う場合、情報をホールドするかをチェックする
		/// </summary>
		/// <returns></returns>
		internal bool IsDirty(List<ModuleConfigData> dataList)
		{
			bool result = true;

			// The result is true when any visible pump reports a difference; || skips the later
			// pumps once one returns true.
			result = _configPumpA.IsDirty(dataList[TAB_PUMP_A]);

			// dataList needs an entry at each index whose tab is visible, or indexing throws
			// ArgumentOutOfRangeException.
			if (_ultraTab.Tabs[TAB_PUMP_B].Visible)
				result = result || _configPumpB.IsDirty(dataList[TAB_PUMP_B]);

			if (_ultraTab.Tabs[TAB_PUMP_C].Visible)
				result = result || _configPumpC.IsDirty(dataList[TAB_PUMP_C]);

			return result;
		}

		/// <summary>
		/// コンポーネントの破棄
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// base.Dispose also disposes the child controls, including editor A after it has moved
			// into the panel.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
