/*
 * Builds a fixed set of virtual-configuration UI data for the Oem2 controller family from literal
 * values only. Create fills local lists for six component groups: system controller, pump,
 * autosampler, oven, detector and PDA. Each group gets a list that pairs integer arrays with
 * VirualConfigRomVersion values, plus a list of integers that picks which entries are shown. Some
 * groups also get further integer lists for optional features. Each call returns new lists with
 * identical contents, and those lists go straight to the UI data constructors.
 */
namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using Calvetix.LCDriver.CBM20A.AutoConfiguration.Properties;
    using Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration.Data;
    using Calvetix.LCDriver.CbmNet;
    using Calvetix.LCDriver.VirtualMode;

    /// <summary>
    /// Oem2 UIデータを作成するクラスです。
    /// </summary>
    /// <remarks>
    /// <para>Update History : 2019/07/17</para>
    /// <list type="table|bullet">
    /// <listheader>
    /// <term>Version</term>
    /// <description>Description</description>
    /// </listheader>
    /// <item>
    /// <term>1.0.0</term>
    /// <description>Created</description>
    /// </item>
    /// </list>
    /// </remarks>
    public class Oem2VirtualAutoConfigUIDataCreator : IVirtualAutoConfigUIDataCreator {

        /// <summary>
        /// Ｏｅｍ２マルチクロマトコントローラの設定データを作成します。
        /// </summary>
        /// <returns>Ｏｅｍ２マルチクロマトコントローラの設定データです。</returns>
        /// <remarks>
        /// <para>Update History : 2019/07/17</para>
        /// <list type="table|bullet">
        /// <listheader>
        /// <term>Version</term>
        /// <description>Description</description>
        /// </listheader>
        /// <item>
        /// <term>1.0.0</term>
        /// <description>Created</description>
        /// </item>
        /// </list>
        /// </remarks>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "共通クラスコメント参照")]
        public List<IVirtualAutoConfigUIData> Create() {

            //
            // System UIデータ
            //

            // バージョン取得構成要素のロムバージョン番号リスト
            List<VirtualRomVersionInformation> systemRomSelectList = new List<VirtualRomVersionInformation>() {
                new VirtualRomVersionInformation(
                    new int[] { 2 },
                    VirualConfigRomVersion.RomVersion_CBM20A),
                new VirtualRomVersionInformation(
                    new int[] { 3 },
                    VirualConfigRomVersion.RomVersion_CBM20Alite),
                new VirtualRomVersionInformation(
                    new int[] { 5 },
                    VirualConfigRomVersion.RomVersion_Exion100),
            };

            // 表示対象にする対象の構成要素のロムバージョン番号リスト
            List<int> systemModelTarget = new List<int> {
                2, 3, 5,
            };

            // ポンプの UIデータ
            // バージョン取得構成要素のロムバージョン番号リスト
            List<VirtualRomVersionInformation> pumpRomSelectList = new List<VirtualRomVersionInformation>() {
                new VirtualRomVersionInformation(
                    new int[] { 7 },
                    VirualConfigRomVersion.RomVersion_LC20ADXR),
                new VirtualRomVersionInformation(
                    new int[] { 6 },
                    VirualConfigRomVersion.RomVersion_LC30AD),
                new VirtualRomVersionInformation(
                    new int[] { 8 },
                    VirualConfigRomVersion.RomVersion_LC20AD),
            };

            // 表示対象にする対象の構成要素のロムバージョン番号リスト
            List<int> pumpModelTarget = new List<int> {
                7, 6, 8,
            };

            // オートサンプラーの UIデータ
            // バージョン取得構成要素のロムバージョン番号リスト
            List<VirtualRomVersionInformation> autosamlerRomSelectList = new List<VirtualRomVersionInformation>() {
                new VirtualRomVersionInformation(
                    new int[] { 8 },
                    VirualConfigRomVersion.RomVersion_SIL20Ax),
                new VirtualRomVersionInformation(
                    new int[] { 6 },
                    VirualConfigRomVersion.RomVersion_SIL30ACMP),
                new VirtualRomVersionInformation(
                    new int[] { 7 },
                    VirualConfigRomVersion.RomVersion_SIL30AC),
            };

            // 表示対象にする対象の構成要素のロムバージョン番号リスト
            List<int> autosamlerModelTarget = new List<int> {
                8, 6, 7,
            };

            // 無限型 Subcontroller/Rack changer/RPED用構成要素のロムバージョン番号リスト
            List<int> autosamlerSub_ROM0780 = new List<int> {
                8, 7
            };

            // SIL-20A  Subcontroller 通常型用構成要素のロムバージョン番号リスト
            List<int> autosamlerSub_ROM0780A = new List<int> {
                7
            };

            // 無限型SRB/RPED (Sample Cooling)用構成要素のロムバージョン番号リスト
            List<int> autosamlerSub_ROM0781 = new List<int> {
                8, 7, 6
            };

            // SIL-20A SRB/RPED (Sample Cooling)通常型用構成要素のロムバージョン番号リスト
            List<int> autosamlerSub_ROM0781A = new List<int> {
                8, 7, 6
            };

            // CTC for SIL-30Series用構成要素のロムバージョン番号リスト
            List<int> autosamlerSub_ROM0C60 = new List<int> {
                6
            };

            // オーブンの UIデータ
            // バージョン取得構成要素のロムバージョン番号リスト
            List<VirtualRomVersionInformation> ovenRomSelectList = new List<VirtualRomVersionInformation>() {
                new VirtualRomVersionInformation(
                    new int[] { 5 },
                    VirualConfigRomVersion.RomVersion_CTO20AC),
                new VirtualRomVersionInformation(
                    new int[] { 4 },
                    VirualConfigRomVersion.RomVersion_CTO30A),
            };

            // 表示対象にする対象の構成要素のロムバージョン番号リスト
            List<int> ovenModelTarget = new List<int> {
                5, 4,
            };

            // オーブンバルブ用構成要素のロムバージョン番号リスト
            List<int> ovenCustomValve = new List<int> {
                5, 4,
            };

            // 検出器の UIデータ
            // バージョン取得構成要素のロムバージョン番号リスト
            List<VirtualRomVersionInformation> detectorRomSelectList = new List<VirtualRomVersionInformation>() {
                new VirtualRomVersionInformation(
                    new int[] { 5 },
                    VirualConfigRomVersion.RomVersion_SPD20Ax),
            };

            // 注入方式変更用対象の構成要素のロムバージョン番号リスト
            List<int> detectorCustomInjectionChange = new List<int> {
                5
            };

            // 同時データ取得可能チャンネル数設定用バージョン番号リスト
            List<int> detectorCustom320chSetting = new List<int>();

            // PDA の UIデータ
            // バージョン取得構成要素のロムバージョン番号リスト
            List<VirtualRomVersionInformation> pdaRomSelectList = new List<VirtualRomVersionInformation>() {
                new VirtualRomVersionInformation(
                    new int[] { 2 },
                    VirualConfigRomVersion.RomVersion_SPDM30A),
            };

            // PDA Custom用対象の構成要素のロムバージョン番号リスト
            List<int> pdaCustom = new List<int> {
                2,
            };

            // The returned list is ordered system controller, pump, autosampler, oven, detector,
            // PDA, and each constructor ends with two integers taken as given. The same numbers
            // recur across groups; for example, 8 picks LC20AD for the pump but SIL20Ax for the
            // autosampler. In each model-target list, the numbers match the arrays in the group's
            // ROM selection list, as with the pump's 7, 6, 8. The autosampler gets five extra
            // lists, and the two ROM0781 variants both hold 8, 7, 6. The detector's 320-channel
            // list is empty, so it names no numbers at all.
            return new List<IVirtualAutoConfigUIData> {
                new SystemControllerUIData(systemRomSelectList, systemModelTarget, 1, 2),
                new PumpUIData(pumpRomSelectList, pumpModelTarget, 4, 6),
                new AutosamplerUIData(autosamlerRomSelectList, autosamlerModelTarget, autosamlerSub_ROM0780, autosamlerSub_ROM0780A, autosamlerSub_ROM0781, autosamlerSub_ROM0781A, autosamlerSub_ROM0C60, 1, 7),
                new OvenUIData(ovenRomSelectList, ovenModelTarget, ovenCustomValve, 4, 4),
                new DetectorUIData(detectorRomSelectList, detectorCustomInjectionChange, detectorCustom320chSetting, 2, 5),
                new PDAUIData(pdaRomSelectList, pdaCustom, 1, 2),
            };
        }
    }
}
