/*
 * Configuration screen for the HS20 that a parent configuration drives through
 * IExtensionConfigHSS, both pushing values in and pulling the settings back out. Most incoming
 * calls look up a view model by an ID constant from HS20ConfigData, cast it with `as`, and write
 * the new value, returning quietly when the view model is missing or of another type.
 * SetParametersTo works the other way: it builds config data from the screen and reports it to the
 * parent. The parameterless constructor passes true for gcAssociation.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.HS20Config;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriver;
using Calvetix.GCDriver.HS20Definitions;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using HS20HelpID = Calvetix.GCDriver.HS20Definitions.EnumDefinitions.HS20HelpID;

namespace Calvetix.GCDriver.HS20
{
	/// <summary>
	/// HS20構成設定UIクラス 
	/// </summary>
	public partial class HS20ConfigUI : ConfigUI<HS20ConfigData>, IExtensionConfigHSS
	{
		/// <summary>
		/// GC装置連動を考慮したコンストラクタ
		/// </summary>
		public HS20ConfigUI(bool gcAssociation) : 
			base(new HS20ConfigData(gcAssociation),
			new HS20ConfigViewModelFactory(),
			new HS20ConfigUIContents(gcAssociation),
			new HS20Logger()
			)
		{
		}
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public HS20ConfigUI() : this(true)
		{	
		}

		/// <summary>
		/// ヘルプ表示メソッド
		/// </summary>
		public override void ShowHelp()
		{
			// Uses the same help topic as OnHelpRequested, so the help button and F1 open the same
			// page.
			HS20HelpLauncher.ShowHelp(this, HS20HelpID.Config_Main);
		}

		/// <summary>
		/// 画面のリサイズや、Alt + F1 等で呼ばれる。
		/// </summary>
		/// <param name="hevent"></param>
		protected override void OnHelpRequested(HelpEventArgs hevent)
		{
			HS20HelpLauncher.ShowHelp(this, HS20HelpID.Config_Main);
			// Marking the event handled stops WinForms from passing the help request on to parent
			// controls.
			hevent.Handled = true;
		}

		/// <summary>
		/// 区分IDを取得する
		/// </summary>
		/// <returns></returns>
		public EDllID GetID()
		{
			return EDllID.HS20;
		}

		/// <summary>
		/// モジュールの名称を取得する
		/// </summary>
		/// <returns></returns>
		public string GetName()
		{
			// GetName returns an empty string rather than null when this view model is not found.
			IViewModel parent = this.GetCurrentViewModel( HS20ConfigData.CONFIG_DATA_ID );
			if( parent == null )
				return String.Empty;
			return parent.DisplayName;
		}

		/// <summary>
		/// システム配管のガス種に応じて、
		/// 配管圧力表記/制御圧力表記を適切にして欲しいと言う通知。
		/// </summary>
		/// <param name="presureUnit">EExtPressureUnit型の圧力単位</param>
		public void NotifySystemPressureUnit(EExtPressureUnit presureUnit)
		{
			IViewModelPossibleString unit = GetCurrentViewModel(HS20ConfigData.PRESSURE_UNIT) as IViewModelPossibleString;
			if (unit == null)
				return;
			// For example, EExtPressureUnit.Psi is stored as the enum member name "Psi".
			unit.Value = GetUnit(presureUnit);
		}

		private string GetUnit(EExtPressureUnit presureUnit)
		{
			// Any unit other than Kpa or Psi, including values added later, falls back to Bar.
			if (presureUnit == EExtPressureUnit.Kpa)
				return EPressureUnit.Kpa.ToString();
			if (presureUnit == EExtPressureUnit.Psi)
				return EPressureUnit.Psi.ToString();
			return EPressureUnit.Bar.ToString();
		}

		/// <summary>
		/// インジェクタライン番号を変更する
		/// </summary>
		public void SetLine(int lineNo)
		{
			// The number is written as given, with no range check here.
			IViewModelInt line = GetCurrentViewModel(HS20ConfigData.ID_LINE_NO) as IViewModelInt;
			if (line == null) return;
			line.Value = lineNo;
		}

		/// <summary>
		/// 使用有無Use/Unuseを強制設定する
		/// </summary>
		/// <param name="isUsing"></param>
		public void SetUsing(bool isUsing)
		{
			IViewModelBool use = GetCurrentViewModel(HS20ConfigData.IS_USING) as IViewModelBool;
			if (use == null) return;
			use.Value = isUsing;
		}

		/// <summary>
		/// APCポートの候補一覧を通知する
		/// </summary>
		/// <param name="possibleAPCPorts">APCポートの候補一覧</param>
		public void NotifyPossibleAPCPort(List<EExtAPCPort> possibleAPCPorts)
		{
			IViewModelString ret = GetCurrentViewModel(HS20ConfigData.POSSIBLE_APC) as IViewModelString;
			if (ret == null) return;
			HS20APCNoConverter converter = new HS20APCNoConverter();
			List<HS20APCPort> input = new List<HS20APCPort>();
			// If two external ports convert to the same internal port, that port is kept only
			// once, in first-seen order.
			foreach (EExtAPCPort external in possibleAPCPorts)
			{
				HS20APCPort internalValue = converter.GetInternal(external);
				if (!input.Contains(internalValue)) input.Add(internalValue);
			}

			// The whole candidate list is stored in a single string view model, not as a list.
			ret.Value = ConfigAPCPortData.CreateUnifiedRange(input);
		}

		/// <summary>
		/// 画面のパラメータを読み込み、親の構成に通知する
		/// </summary>
		/// <param name="parent"></param>
		public void SetParametersTo(IParentConfigHSS parent)
		{
			// If CreateUIData returns null, the method ends before any notification, so the parent
			// receives none of the values.
			HS20ConfigData config = this.CreateUIData();
			if (config == null) return;

			HS20APCNoConverter conv = new HS20APCNoConverter();
			// Only Normal maps to itself; every other transfer type is reported to the
			// parent as Long.
			EExtHSSTransferLineType hssTransferLine = 
				(config.TransferLine.GetEnumValue<HS20TransferType>() == HS20TransferType.Normal) ? 
				EExtHSSTransferLineType.Normal : EExtHSSTransferLineType.Long;
			// The parent is notified in a fixed order: transfer line, vent APC, dry purge APC,
			// then needle check pressure.
			parent.NotifyTransferLineType(hssTransferLine);

			HS20APCPort ventAPCPortType = config.VentAPC.GetEnumValue<HS20APCPort>();
			// The converter maps the internal port back to the external form, the reverse of
			// NotifyPossibleAPCPort.
			parent.NotifyAPCPurpose( conv.GetExternal(ventAPCPortType), EExtAPCPurpose.HSS_Vial);

			HS20APCPort dryPurgeAPCPortType = config.DryPurgeAPC.GetEnumValue<HS20APCPort>();
			parent.NotifyAPCPurpose( conv.GetExternal(dryPurgeAPCPortType), EExtAPCPurpose.HSS_DryPurge);

			// The needle check is always reported as enabled, together with the pressure value as
			// a double.
			parent.NotifyNeedleCheckGasPressure(true, config.SystemCheck.NeedleCheckPressure.GetDoubleValue());
		}

		/// <summary>
		/// SN編集の許可設定を有効にするかどうか。
		/// </summary>
		/// <param name="enable"></param>
		public void SetEnableRomSN(bool enable)
		{
			// Only root UIs that implement IRootDataUIEnableRomSN react; for any other root UI the
			// call does nothing.
			IRootDataUIEnableRomSN rootUI = RootDataUI as IRootDataUIEnableRomSN;
			if (rootUI == null)
				return;
			rootUI.EnableRomSN(enable);
		}
	}
}
