/*
 * Connects the HS10 configuration screen to the GC configuration screen. The base ConfigUI is
 * built from the HS10 data, a default view model factory, HS10ConfigUIContents and a logger. The
 * IExtensionConfigHSS methods let the parent push values into the current view models by
 * HS10ConfigData ID and read settings back through SetParametersTo. Each push does nothing when
 * the view model with that ID is missing or of another kind.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.HS10Config;
using Calvetix.GCDriver.HS10Definitions;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriver;
using HS10HelpID = Calvetix.GCDriver.HS10Definitions.EnumDefinitions.HS10HelpID;

namespace Calvetix.GCDriver.HS10
{
	/// <summary>
	/// HS10構成設定UIクラス（GC構成画面の拡張）
	/// </summary>
	public partial class HS10ConfigUI : ConfigUI<HS10ConfigData>, IExtensionConfigHSS
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public HS10ConfigUI() :
			base(new HS10ConfigData(),
			new DefaultViewModelFactory<HS10ConfigData>(),
			new HS10ConfigUIContents(),
			new HS10Logger()
			)
		{
			InitializeComponent();
		}

		/// <summary>
		/// ヘルプ表示メソッド
		/// </summary>
		public override void ShowHelp()
		{
			HS10HelpLauncher.ShowHelp(this, HS10HelpID.Config_Main);
		}

		/// <summary>
		/// 画面のリサイズや、Alt + F1 等で呼ばれる。
		/// </summary>
		protected override void OnHelpRequested(HelpEventArgs hevent)
		{
			// Handled mirrors ShowHelp's result, so a help file that cannot be shown leaves the
			// request marked unhandled.
			hevent.Handled = HS10HelpLauncher.ShowHelp(this, HS10HelpID.Config_Main);
		}

		/// <summary>
		/// 区分IDを取得する
		/// </summary>
		public EDllID GetID()
		{
			return EDllID.HS10;
		}

		/// <summary>
		/// モジュールの名称を取得する（ビューモデルが無ければ空文字列）
		/// </summary>
		public string GetName()
		{
			IViewModel parent = this.GetCurrentViewModel(HS10ConfigData.CONFIG_DATA_ID);
			if (parent == null)
				return String.Empty;
			return parent.DisplayName;
		}

		/// <summary>
		/// システム配管の圧力単位を表記に反映する（Kpa, Psi 以外は Bar）
		/// </summary>
		public void NotifySystemPressureUnit(EExtPressureUnit presureUnit)
		{
			IViewModelPossibleString unit = GetCurrentViewModel(HS10ConfigData.PRESSURE_UNIT) as IViewModelPossibleString;
			if (unit == null)
				return;
			// The view model stores the enum name as a string, so Psi becomes "Psi".
			EPressureUnit converted = (presureUnit == EExtPressureUnit.Kpa) ? EPressureUnit.Kpa : ((presureUnit == EExtPressureUnit.Psi) ? EPressureUnit.Psi : EPressureUnit.Bar);
			unit.Value = converted.ToString();
		}

		/// <summary>
		/// インジェクタライン番号を変更する
		/// </summary>
		public void SetLine(int lineNo)
		{
			IViewModelInt line = GetCurrentViewModel(HS10ConfigData.ID_LINE_NO) as IViewModelInt;
			if (line == null) return;
			line.Value = lineNo;
		}

		/// <summary>
		/// 使用有無Use/Unuseを強制設定する
		/// </summary>
		public void SetUsing(bool isUsing)
		{
			IViewModelBool use = GetCurrentViewModel(HS10ConfigData.IS_USING) as IViewModelBool;
			if (use == null) return;
			use.Value = isUsing;
		}

		/// <summary>
		/// APCポートの候補一覧を "None, Apc1, Apc2" の書式で通知する（HS10に無いポートは除く）
		/// </summary>
		public void NotifyPossibleAPCPort(List<EExtAPCPort> possibleAPCPorts)
		{
			IViewModelString ret = GetCurrentViewModel(HS10ConfigData.POSSIBLE_APC) as IViewModelString;
			if (ret == null) return;
			// None is always offered. The sorted set orders ports by HS10APCPort value rather than
			// input order, and it drops duplicates.
			SortedSet<HS10APCPort> input = new SortedSet<HS10APCPort>() { HS10APCPort.None };
			foreach (EExtAPCPort external in possibleAPCPorts)
			{
				HS10APCPort internalValue;
				// Ports are matched by name, ignoring case. IsDefined also rejects a numeric name:
				// an undefined external value produces one, and TryParse would accept it.
				if (Enum.TryParse(external.ToString(), true, out internalValue) && Enum.IsDefined(typeof(HS10APCPort), internalValue))
					input.Add(internalValue);
			}
			// Set elements are written by their enum names, separated by a comma and a space.
			ret.Value = string.Join(", ", input);
		}

		/// <summary>
		/// 画面のパラメータを読み込み、親の構成に通知する（データが作れなければ何も通知しない）
		/// </summary>
		public void SetParametersTo(IParentConfigHSS parent)
		{
			HS10ConfigData config = this.CreateUIData();
			if (config == null) return;

			// Notifications go out in this order: transfer line type, then the two APC purposes,
			// then needle check gas pressure.
			parent.NotifyTransferLineType(config.GetTransferLineType());
			// The vial port and the dry purge port are reported separately, each tagged with its
			// own EExtAPCPurpose.
			parent.NotifyAPCPurpose(config.GetVialAPC(), EExtAPCPurpose.HSS_Vial);
			parent.NotifyAPCPurpose(config.GetDryPurgeAPC(), EExtAPCPurpose.HSS_DryPurge);
			parent.NotifyNeedleCheckGasPressure(config.IsNeedleCheckEnabled(), config.GetNeedleCheckPressureKpa());
		}

		/// <summary>
		/// SN編集の許可設定を有効にするかどうか。
		/// </summary>
		public void SetEnableRomSN(bool enable)
		{
			// The root data UI is reached only through the HS20 interface. HS10ConfigUIContents
			// implements it, and a root UI that does not is skipped without notice.
			HS20.IRootDataUIEnableRomSN rootUI = RootDataUI as HS20.IRootDataUIEnableRomSN;
			if (rootUI == null)
				return;
			rootUI.EnableRomSN(enable);
		}
	}
}
