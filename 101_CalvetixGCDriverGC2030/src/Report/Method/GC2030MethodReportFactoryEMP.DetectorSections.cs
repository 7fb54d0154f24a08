/*
 * Builds the detector part of a GC2030 method report. CreateDetectorSections walks _detMethodList
 * and pairs each detector method with a module config by port. For each pair it calls
 * CreateDetectorSection to fill a SectionData with scalar parameter rows, then SetDetProgramParam
 * to append flow-program tables to that same section. The shared fields _briefReport, _emptyString
 * and _naString decide whether rows are skipped, left empty or shown as not applicable. In brief
 * mode, detectors routed to another line are dropped. In full mode they appear as disabled entries
 * with their programs cleared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCGenericReport;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030.Report.Method {
	/// <summary>
	/// GC2030用 レポートデータファクトリ
	/// メソッドの静的情報です
	/// </summary>
	public partial class GC2030MethodReportFactoryEMP : IReportDataFactory<GCZMethodData> {
		#region Protected Methods
		/// <summary>
		/// ProbeX/MainとProbeX/Subの値を１つのString型に変換して返します。
		/// </summary>
		/// <param name="paramL">ProbeX1/Main</param>
		/// <param name="paramR">ProbeX1/Sub</param>
		/// <returns></returns>
		protected string CreateDualValue( ParameterData paramL, ParameterData paramR ) {
			string returnStr = string.Empty;
			string format = "{0}: {1}";
			string UnitFormat = " ({0})";
			string stringL = string.Empty;
			// A null paramL leaves stringL empty. A non-null paramL always yields at least "Main:
			// ", and an empty Value is replaced by _emptyString. For example, Value "3" with Unit
			// "mA" gives "Main: 3 (mA)".
			if (paramL != null) {
			    string value = String.IsNullOrEmpty(paramL.Value) ? _emptyString : paramL.Value;
				stringL = string.Format( format, "Main", value );
				if (!string.IsNullOrEmpty( paramL.Unit )) {
					stringL += string.Format( UnitFormat, paramL.Unit );
				}
			}
			string stringR = string.Empty;
			if (paramR != null) {
			    string value = String.IsNullOrEmpty(paramR.Value) ? _emptyString : paramR.Value;
			    stringR = string.Format( format, "Sub", value );
				if (!string.IsNullOrEmpty( paramR.Unit )) {
					stringR += string.Format( UnitFormat, paramR.Unit );
				}
			}

			// Because a non-null parameter always produces text, these branches in effect depend
			// only on which arguments are null. With paramL "Main: 3 (mA)" and paramR "Sub: 2",
			// the result is "Main: 3 (mA), Sub: 2". When both are null, the result is _emptyString
			// in brief reports and _naString otherwise.
			if (!string.IsNullOrEmpty( stringL ) && !string.IsNullOrEmpty( stringR )) {
				returnStr = stringL + ", " + stringR;
			} else if (!string.IsNullOrEmpty( stringL ) && string.IsNullOrEmpty( stringR )) {
				returnStr = stringL;
			} else if (string.IsNullOrEmpty( stringL ) && !string.IsNullOrEmpty( stringR )) {
				returnStr = stringR;
			} else if (_briefReport) {
				returnStr = _emptyString;
			} else {
				returnStr = _naString;
			}

			return returnStr;
		}

		/// <summary>
		/// 検出器セクションを作成して返します。
		/// 排出先ラインNo.と合致する検出器が作成されます。
		/// </summary>
		/// <param name="lineNo">排出先ラインNo.</param>
		protected List<SectionData> CreateDetectorSections( ELineNo lineNo ) {
			// Sections are returned in the order of _detMethodList, one per detector that has a
			// matching module.
			List<SectionData> detector = new List<SectionData>();

			// 連番は 1オリジン
			int detChNo = 1;
			foreach ( DetMethod detMethodData in _detMethodList ) {
				// Matching is by port number, and the first config on that port wins. A detector
				// with no config gets no section and does not advance detChNo.
				DetModuleConfig detConfig = _detModuleList.Where( n => n.Port.GetEnumValue() == detMethodData.GetPortNo() ).FirstOrDefault();
				// ユニットなしは対象外
				if (detConfig == null) {
					continue;
				}

				// These start as the loop's own objects and are replaced only in the other-line,
				// full-report case. The SetAvailable and Clear calls below are therefore made on
				// what CreateChanged returns.
				DetModuleConfig detConfigTmp = detConfig;
				DetMethod detMethodDataTmp = detMethodData;

				// 排出先違い
				if (detMethodDataTmp.GetLineNo() != lineNo) {
					// 簡易表示ではスキップする
					if (_briefReport) {
						continue;
					} else {
						// ユニットOLD
						detConfigTmp = detConfig.CreateChanged( detConfig.UnitType.GetValue() ) as DetModuleConfig;
						// Marking both unavailable makes CreateDetectorSection return a section
						// holding only its title.
						detConfigTmp.SetAvailable( false );
						// 方法NEW
						detMethodDataTmp = detMethodData.CreateChanged( detMethodData.AcqInfo.GetValue() ) as DetMethod;
						detMethodDataTmp.SetAvailable( false );

						// プログラムを除去する
						detMethodDataTmp.AirPGM.Elements.Clear();
						// Clearing every program list means SetDetProgramParam builds this
						// detector's program tables from empty element lists.
						detMethodDataTmp.DischGasPGM.Elements.Clear();
						detMethodDataTmp.ECDGasPGM.Elements.Clear();
						detMethodDataTmp.H2PGM.Elements.Clear();
						detMethodDataTmp.MakeupPGM.Elements.Clear();
						detMethodDataTmp.RefGasPGM.Elements.Clear();
					}
				}

				// Scalar rows are added first, then the program tables are appended to the same
				// section.
				SectionData section = CreateDetectorSection( lineNo, detMethodDataTmp, detConfigTmp, detChNo );
				SetDetProgramParam( detMethodDataTmp, section, detChNo );
				detector.Add( section );

				// 簡易表示の場合は、使用していない検出器は行番号をイクリメントしない
				if (!_briefReport || detMethodDataTmp.IsAvailable()) {
					detChNo++;
				}
			}

			return detector;
		}

		/// <summary>
		/// 検出器セクションを作成して返します。
		/// </summary>
		/// <param name="lineNo">排出先ラインNo.</param>
		/// <param name="detMethod">検出器固有情報が設定されているクラス</param>
		/// <param name="detConfig">検出器ID、タイプが設定されているクラス</param>
		/// <param name="detChNo">検出器チャネル</param>
		protected SectionData CreateDetectorSection( ELineNo lineNo, DetMethod detMethod, DetModuleConfig detConfig, int detChNo ) {
			string sectionTitle = string.Format( ReportResources.Title_Method_Detector_Format, detChNo );
			// The section ID joins the line number and the channel, so channel 2 on a line gives
			// an ID ending in "_2". The title comes from the channel-formatted resource text
			// passed through CreateSectionTitle.
			SectionData section = new SectionData( string.Format( "Det_{0}_{1}", lineNo, detChNo ), CreateSectionTitle(sectionTitle, lineNo));

			// 検出器が使用設定されていない場合は、
			// これ以降の検出器固有情報のレポートデータを作成しない
			if (!detMethod.IsAvailable()) {
				return section;
			}

			ParameterData paramData = null;
			// 検出器名称
			paramData = new ParameterData( detConfig.Name.GetID(), detConfig.Name.GetDisplayName(), detConfig.Name.GetStringValue(), string.Empty );
			SetSectionData( detConfig.Name, paramData, section );

			// 検出器種別
			paramData = new ParameterData( detConfig.UnitType.GetID(), ReportResources.Detector_Type, detConfig.UnitType.GetDisplayValue(), string.Empty );
			SetSectionData( detConfig.UnitType, paramData, section );

			// 検出器設定温度
			paramData = new ParameterData( detMethod.Temp.GetID(), detMethod.Temp.GetDisplayName(), detMethod.Temp.GetDoubleValue().ToString(), detMethod.Temp.GetUnitString() );
			SetSectionData( detMethod.Temp, paramData, section );

			// 測定周期
			IntDataPossible samplingCycle = detMethod.AcqInfo.GetSampingCycleByCurrentUnit();
			// The display string contains the unit text. Removing it leaves only the number in
			// Value, and the unit travels separately in Unit. The row is registered against
			// AcqInfo.SamplingCycle, while the values come from the current-unit variant.
			string value = samplingCycle.GetDisplayValue().Replace( samplingCycle.GetUnitString(), String.Empty );
			paramData = new ParameterData( samplingCycle.GetID(), samplingCycle.GetDisplayName(), value, samplingCycle.GetUnitString() );
			SetSectionData( detMethod.AcqInfo.SamplingCycle, paramData, section );

			// ベースラインサブトラクト
			paramData = new ParameterData( detMethod.AcqInfo.SubtractDet.GetID(), detMethod.AcqInfo.SubtractDet.GetDisplayName(), detMethod.AcqInfo.SubtractDet.GetDisplayValue(), string.Empty );
			SetSectionData( detMethod.AcqInfo.SubtractDet, paramData, section );

			// FPD detectors always get both a current row and a voltage row. Only the one matching
			// the filament control mode carries its real value. Other detectors get Current and
			// FCtrlV rows through SetSectionData, with no check of the filament mode.
			if ( detConfig.UnitType.GetEnumValue() == Det_ID.FPD ) {
				// FPD
				// FPD具備の検出器の場合は、
				// Filamentが Currentのとき I値を レポートする
				paramData = new ParameterData( detMethod.FCtrlI.GetID(), detMethod.FCtrlI.GetDisplayName(), detMethod.FCtrlI.GetDoubleValue().ToString(), detMethod.FCtrlI.GetUnitString() );
				if (detMethod.Filament.GetEnumValue() == FilamentCtrlMode.Current) {
					SetSectionData( detMethod.FCtrlI, paramData, section );
				} else {
					// 簡易表示の場合はnullとして処理する
					if (!_briefReport) {
						// In full reports the inactive filament row shows _naString with no unit.
						paramData.Value = _naString;
						paramData.Unit = String.Empty;
					} else {
						paramData = null;
					}
					// This adds the row directly, bypassing SetSectionData. In brief mode the
					// entry added is null rather than being left out.
					section.Add( paramData );
				}

				// FPD具備の検出器の場合は、
				// Filamentが Voltageのとき V値を レポートする
				paramData = new ParameterData( detMethod.FCtrlV.GetID(), detMethod.FCtrlV.GetDisplayName(), detMethod.FCtrlV.GetIntValue().ToString(), detMethod.FCtrlV.GetUnitString() );
				// FCtrlV is formatted from its integer value, whereas FCtrlI uses its double
				// value.
				if (detMethod.Filament.GetEnumValue() == FilamentCtrlMode.Voltage) {
					SetSectionData( detMethod.FCtrlV, paramData, section );
				} else {
					// 簡易表示の場合はnullとして処理する
					if (!_briefReport) {
						paramData.Value = _naString;
						paramData.Unit = String.Empty;
					} else {
						paramData = null;
					}
					section.Add( paramData );
				}
			} else {
				// FPD具備以外の検出器の場合は、以下の機能を使用していないため
				// re-set用のデータは不要だが、ログ読み込み機能を実装しているため、その機能で使用する regacyのパラメータをスタブで置いておく
				paramData = new ParameterData( detMethod.Current.GetID(), detMethod.Current.GetDisplayName(), detMethod.Current.GetDoubleValue().ToString(), detMethod.Current.GetUnitString() );
				SetSectionData( detMethod.Current, paramData, section );
				paramData = new ParameterData( detMethod.FCtrlV.GetID(), detMethod.FCtrlV.GetDisplayName(), detMethod.FCtrlV.GetIntValue().ToString(), detMethod.FCtrlV.GetUnitString() );
				SetSectionData( detMethod.FCtrlV, paramData, section );
			}

			// ポラリティー（＋_−)
			paramData = new ParameterData( detMethod.Polarity.GetID(), detMethod.Polarity.GetDisplayName(), detMethod.Polarity.GetDisplayValue(), string.Empty );
			SetSectionData( detMethod.Polarity, paramData, section );

			// FPDフィルタ
			paramData = new ParameterData( detConfig.FPDFilter.GetID(), detConfig.FPDFilter.GetDisplayName(), detConfig.FPDFilter.GetDisplayValue(), string.Empty );
			SetSectionData( detConfig.FPDFilter, paramData, section );

			// メイクアップガス種
			paramData = new ParameterData( detConfig.Flow.GasType.GetID(), ReportResources.FlowUnit_MakeupGas, detConfig.Flow.GasType.GetDisplayValue(), string.Empty );
			SetSectionData( detMethod.MakeupFlow, paramData, section );

			// メイクアップガス流量
			paramData = new ParameterData( detMethod.MakeupFlow.GetID(), detMethod.MakeupFlow.GetDisplayName(), detMethod.MakeupFlow.GetDoubleValue().ToString( "F" + detMethod.MakeupFlow.GetDecimalPlaces() ), detMethod.MakeupFlow.GetUnitString() );
			SetSectionData( detMethod.MakeupFlow, paramData, section );

			// 検出器ガス定数
			paramData = new ParameterData( detMethod.FlowConst.GetID(), detMethod.FlowConst.GetDisplayName(), detMethod.FlowConst.GetDisplayValue( detMethod.FlowConst.GetValue() as IValue ), string.Empty );
			SetSectionData( detMethod.FlowConst, paramData, section );

			// 参照ガス種
			paramData = new ParameterData( detConfig.Flow.RefGasType.GetID(), detConfig.Flow.RefGasType.GetDisplayName(), detConfig.Flow.RefGasType.GetDisplayValue(), string.Empty );
			SetSectionData( detConfig.Flow.RefGasType, paramData, section );

			// 参照ガス流量
			paramData = new ParameterData( detMethod.RefGasFlow.GetID(), detMethod.RefGasFlow.GetDisplayName(), detMethod.RefGasFlow.GetDoubleValue().ToString( "F" + detMethod.RefGasFlow.GetDecimalPlaces() ), detMethod.RefGasFlow.GetUnitString() );
			SetSectionData( detMethod.RefGasFlow, paramData, section );

			// H2流量
			paramData = new ParameterData( detMethod.H2Flow.GetID(), detMethod.H2Flow.GetDisplayName(), detMethod.H2Flow.GetDoubleValue().ToString( "F" + detMethod.H2Flow.GetDecimalPlaces() ), detMethod.H2Flow.GetUnitString() );
			SetSectionData( detMethod.H2Flow, paramData, section );

			// Air流量
			paramData = new ParameterData( detMethod.AirFlow.GetID(), detMethod.AirFlow.GetDisplayName(), detMethod.AirFlow.GetDoubleValue().ToString( "F" + detMethod.AirFlow.GetDecimalPlaces() ), detMethod.AirFlow.GetUnitString() );
			SetSectionData( detMethod.AirFlow, paramData, section );

			// 排出ガス種
			paramData = new ParameterData( detConfig.Flow.GasType.GetID(), ReportResources.FlowUnit_Discharge, detConfig.Flow.GasType.GetDisplayValue(), string.Empty );
			SetSectionData( detMethod.DischGasFlow, paramData, section );

			// 排出ガス流量
			paramData = new ParameterData( detMethod.DischGasFlow.GetID(), detMethod.DischGasFlow.GetDisplayName(), detMethod.DischGasFlow.GetDoubleValue().ToString( "F" + detMethod.DischGasFlow.GetInputDecimalPlaces() ), detMethod.DischGasFlow.GetUnitString() );
			SetSectionData( detMethod.DischGasFlow, paramData, section );

			// 検出器ガス種
			paramData = new ParameterData( detConfig.Flow.GasType.GetID(), ReportResources.FlowUnit_ECDGas, detConfig.Flow.GasType.GetDisplayValue(), string.Empty );
			SetSectionData( detMethod.ECDGasFlow, paramData, section );

			// 検出器ガス流量
			paramData = new ParameterData( detMethod.ECDGasFlow.GetID(), detMethod.ECDGasFlow.GetDisplayName(), detMethod.ECDGasFlow.GetDoubleValue().ToString( "F" + detMethod.ECDGasFlow.GetDecimalPlaces() ), detMethod.ECDGasFlow.GetUnitString() );
			SetSectionData( detMethod.ECDGasFlow, paramData, section );

			return section;
		}

		/// <summary>
		/// 検出器固有のプログラム情報を section にセットします。
		/// </summary>
		/// <param name="detMethodData"></param>
		/// <param name="section"></param>
		/// <param name="detChNo"></param>
		private void SetDetProgramParam( DetMethod detMethodData, SectionData section, int detChNo ) {

			// Exactly six tables are added, in a fixed order: makeup, reference gas, H2, Air,
			// discharge and detector gas. CreateTableData is called for each whether or not a
			// program table was built.
			List<TableData> pgmList = new List<TableData>();
			TextReportIndent indent = new TextReportIndent( 0 );
			TableData table = null;
			string id = string.Empty;
			string name = string.Empty;
			// For each program, elem holds that program's entry metadata, which supplies the rate,
			// flow and hold-time parameters to CreateTableData.
			FlowProgramElement elem; // レポートの順番が定義通りでない箇所もあるため、 elem() で一時保存用に使用する

			// メイクガス流量
			id = detMethodData.MakeupPGM.GetID();
			name = ReportResources.PGM_MkupFlow;
			MethodProgramReportData makeup = new MethodProgramReportData( id, name );
			// The makeup program needs three things: SetProgramData must succeed, the program must
			// be available, and IsEnabled must pass given the FlowConst value. Otherwise table
			// stays null.
			if (makeup.SetProgramData( detMethodData.MakeupPGM.Elements ) &&
				detMethodData.MakeupPGM.IsAvailable()) {
				// プログラム機能が Off の場合、StartのみだとInitialと同じ　→ そもそも上位のフローコントロール プログラム機能が無効であればスキップ
				if (detMethodData.MakeupPGM.IsEnabled( new List<IValueAbstruct>() { detMethodData.FlowConst.GetValue() } )) {
					table = makeup.CreateTableData( indent , 0);
				}
			}
			elem = detMethodData.MakeupPGM.Elements.EntryMetaData;
			// Detのパラメータは ch付きのパラメータ名称を設定する
			string title = string.Format( ReportResources.Title_Method_DetectorMakeupGasFlowProgram_Format, detChNo );
			// The title carries the detector channel, for example channel 2 in the makeup program
			// title format.
			pgmList.Add( CreateTableData( table, detMethodData.MakeupPGM.GetID(), title, elem.Rate, elem.Flow, elem.HoldTime, new string[0] ) );

			// 参照ガス流量
			table = null;
			id = detMethodData.RefGasPGM.GetID();
			name = ReportResources.PGM_ReferenceGasFlow;
			MethodProgramReportData refGas = new MethodProgramReportData( id, name );
			// Reference gas, H2, Air and discharge programs need only SetProgramData to succeed,
			// with no availability or IsEnabled check.
			if (refGas.SetProgramData( detMethodData.RefGasPGM.Elements )) {
				table = refGas.CreateTableData( indent , 0);
			}
			elem = detMethodData.RefGasPGM.Elements.EntryMetaData;
			// Detのパラメータは ch付きのパラメータ名称を設定する
			title = string.Format( ReportResources.Title_Method_DetectorRefGasFlowProgram_Format, detChNo );
			pgmList.Add( CreateTableData( table, detMethodData.RefGasPGM.GetID(), title, elem.Rate, elem.Flow, elem.HoldTime, new string[0] ) );

			// H2流量
			table = null;
			id = detMethodData.H2PGM.GetID();
			name = ReportResources.PGM_H2Flow;
			MethodProgramReportData h2 = new MethodProgramReportData( id, name );
			if (h2.SetProgramData( detMethodData.H2PGM.Elements )) {
				table = h2.CreateTableData( indent , 0);
			}
			elem = detMethodData.H2PGM.Elements.EntryMetaData;
			// Detのパラメータは ch付きのパラメータ名称を設定する
			title = string.Format( ReportResources.Title_Method_DetectorH2FlowProgram_Format, detChNo );
			pgmList.Add( CreateTableData( table, detMethodData.H2PGM.GetID(), title, elem.Rate, elem.Flow, elem.HoldTime, new string[0] ) );

			// Air流量
			table = null;
			id = detMethodData.AirPGM.GetID();
			name = ReportResources.PGM_H2Flow;
			MethodProgramReportData air = new MethodProgramReportData( id, name );
			if (air.SetProgramData( detMethodData.AirPGM.Elements )) {
				table = air.CreateTableData( indent , 0);
			}
			elem = detMethodData.AirPGM.Elements.EntryMetaData;
			// Detのパラメータは ch付きのパラメータ名称を設定する
			title = string.Format( ReportResources.Title_Method_DetectorAirFlowProgram_Format, detChNo );
			pgmList.Add( CreateTableData( table, detMethodData.AirPGM.GetID(), title, elem.Rate, elem.Flow, elem.HoldTime, new string[0] ) );

			// 排出ガス流量
			table = null;
			id = detMethodData.DischGasPGM.GetID();
			// The discharge program's name comes from the parameter's own display name rather than
			// a report resource.
			name = detMethodData.DischGasPGM.GetDisplayName();
			MethodProgramReportData disch = new MethodProgramReportData( id, name );
			if (disch.SetProgramData( detMethodData.DischGasPGM.Elements )) {
				table = disch.CreateTableData( indent , 0);
			}
			elem = detMethodData.DischGasPGM.Elements.EntryMetaData;
			// Detのパラメータは ch付きのパラメータ名称を設定する
			title = string.Format( ReportResources.Title_Method_DetectorDischargeGasFlowProgram_Format, detChNo );
			pgmList.Add( CreateTableData( table, detMethodData.DischGasPGM.GetID(), title, elem.Rate, elem.Flow, elem.HoldTime, new string[0] ) );

			// 検出器ガス流量
			table = null;
			id = detMethodData.ECDGasPGM.GetID();
			name = ReportResources.PGM_ECDFlow;
			MethodProgramReportData ecd = new MethodProgramReportData( id, name );
			// The detector gas program uses the same three conditions as makeup: SetProgramData,
			// availability, and IsEnabled against FlowConst.
			if (ecd.SetProgramData( detMethodData.ECDGasPGM.Elements ) &&
				detMethodData.ECDGasPGM.IsAvailable()) {
				// プログラム機能が Off の場合、StartのみだとInitialと同じ　→ そもそも上位のフローコントロール プログラム機能が無効であればスキップ
				if (detMethodData.ECDGasPGM.IsEnabled( new List<IValueAbstruct>() { detMethodData.FlowConst.GetValue() } )) {
					table = ecd.CreateTableData( indent , 0);
				}
			}
			elem = detMethodData.ECDGasPGM.Elements.EntryMetaData;
			// Detのパラメータは ch付きのパラメータ名称を設定する
			title = string.Format( ReportResources.Title_Method_DetectorECDGasFlowProgram_Format, detChNo );
			pgmList.Add( CreateTableData( table, detMethodData.ECDGasPGM.GetID(), title, elem.Rate, elem.Flow, elem.HoldTime, new string[0] ) );

			// The tables are appended after all scalar rows, keeping the fixed order in which
			// pgmList was filled.
			pgmList.ForEach( n => section.Add( n ) );
		}
		#endregion
	}
}
