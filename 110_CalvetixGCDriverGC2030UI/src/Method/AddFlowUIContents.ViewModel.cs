/*
 * Configures the additional flow program screen for the auxiliary APC ports of the current
 * instrument configuration. After the base view-model setup, SetViewModel visits every
 * FlowPort_General value. For each port it shows either the pressure or the flow program group and
 * panel, index 0 and 1 of the per-port arrays in _dictExpand and _dictPanel, according to the
 * APC's Use flag and control mode. Both are hidden when the port is taken by the ExtHSS vial or
 * dry purge APC. Two grid lookups map AUX_APC1 to AUX_APC18 to their grids, and
 * SetExpectedTraceSender uses them to give each grid its expected-trace sender.
 */
using Infragistics.Win.UltraWinExplorerBar;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCDriver.GC2030UI.Method.UIControl;
using Calvetix.GCGenericUI;
using Calvetix.TalleDex.GC2Def;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Calvetix.GCDriver.GC2030UI.Method
{
    /// <summary>
    /// 追加フロープログラム用追加UI機能管理クラス
    /// </summary>
    public partial class AddFlowUIContents : DeviceMethodUIBase
    {
        /// <summary>
        /// ビューモデルを設定する
        /// </summary>
        /// <param name="viewModel">ビューモデルクラス</param>
        /// <param name="configData">構成コンフィグデータ</param>
        public override void SetViewModel(IViewModelStruct viewModel, GCZConfigData configData, string uiTitle)
        {
            // 基底クラスの設定を先に行う
            base.SetViewModel(viewModel, configData, uiTitle);

            // Every enum value is visited, including values with no entry in the dictionaries; the
            // check below guards only the ExtHSS branch.
            foreach (FlowPort_General port in Enum.GetValues(typeof(FlowPort_General)))
            {
                // None and ports missing from either dictionary skip the ExtHSS test and fall
                // through to the APC lookup.
                if (_dictExpand.ContainsKey(port) && _dictPanel.ContainsKey(port) && 
                    port != FlowPort_General.None)
                {
                    // The port is compared with the ports configured for the ExtHSS vial and dry
                    // purge APCs; a match hides both program groups and panels and skips the APC
                    // lookup, so that port's program settings are never shown.
                    if (port == configData.Modules.GCAutoSamplers.ExtHSS.VialAPC.GetEnumValue()
                        || port == configData.Modules.GCAutoSamplers.ExtHSS.DryPurgeAPC.GetEnumValue())
                    {
                        // EHSSバイアル/ドライパージを使用する場合は、追加制御画面は表示できない
                        _dictExpand[port][0].Visible = false;
                        _dictExpand[port][1].Visible = false;
                        _dictPanel[port][0].Visible = false;
                        _dictPanel[port][1].Visible = false;
                        continue;
                    }
                }

                // The APC list is fetched again on each pass, and the first APC whose port equals
                // the current value is used.
                List<APCModuleConfig> listAPC = configData.Modules.GCAPCs.GetAPCConfigList();
                APCModuleConfig aPCModuleConfigport = listAPC.Where(n => n.Port.GetEnumValue() == port).FirstOrDefault();
                // Ports without an APC entry keep whatever visibility and text they already had.
                if (aPCModuleConfigport != null)
                {
                    string portname = aPCModuleConfigport.Name.GetStringValue();
                    // Example: Use true with ControlMode Flow gives portpress false and portflow
                    // true, so only the flow group and panel at index 1 show. With Use false both
                    // stay hidden, though the titles below are still updated.
                    bool portpress = aPCModuleConfigport.Use.GetBoolValue() && aPCModuleConfigport.ControlMode.GetEnumValue() == AuxAPCControlMode.Press;
                    bool portflow = aPCModuleConfigport.Use.GetBoolValue() && aPCModuleConfigport.ControlMode.GetEnumValue() == AuxAPCControlMode.Flow;

                    _dictExpand[port][0].Visible = portpress;
                    // Titles join the configured APC name and the pressure or flow resource text
                    // with a single space.
                    _dictExpand[port][0].Text = portname + " " + MethodUIResources.Pressure_Program;
                    _dictExpand[port][1].Visible = portflow;
                    _dictExpand[port][1].Text = portname + " " + MethodUIResources.Flow_Programe;
                    _dictPanel[port][0].Visible = portpress;
                    _dictPanel[port][1].Visible = portflow;
                }
            }
        }

        private void ExpandedStateChanging(object sender, CancelEventArgs e)
        {
            // Handler for expand-state changes; it passes the sender and the cancellable args to
            // JudgeExpandedStateChangeable, which receives e and with it the means to set Cancel.
            this.JudgeExpandedStateChangeable(sender, e);
        }

        private Dictionary<FlowPort_General, ProgramGridCommonUI> GetPressGridUIs()
        {
            // A new dictionary is built on each call, mapping each of the 18 AUX_APC ports to its
            // pressure program grid; no other port has a grid here.
            Dictionary<FlowPort_General, ProgramGridCommonUI> result = new Dictionary<FlowPort_General, ProgramGridCommonUI>
            {
                {FlowPort_General.AUX_APC1, _gridAPC1PressPrg},
                {FlowPort_General.AUX_APC2, _gridAPC2PressPrg},
                {FlowPort_General.AUX_APC3, _gridAPC3PressPrg},
                {FlowPort_General.AUX_APC4, _gridAPC4PressPrg},
                {FlowPort_General.AUX_APC5, _gridAPC5PressPrg},
                {FlowPort_General.AUX_APC6, _gridAPC6PressPrg},
                {FlowPort_General.AUX_APC7, _gridAPC7PressPrg},
                {FlowPort_General.AUX_APC8, _gridAPC8PressPrg},
                {FlowPort_General.AUX_APC9, _gridAPC9PressPrg},
                {FlowPort_General.AUX_APC10, _gridAPC10PressPrg},
                {FlowPort_General.AUX_APC11, _gridAPC11PressPrg},
                {FlowPort_General.AUX_APC12, _gridAPC12PressPrg},
                {FlowPort_General.AUX_APC13, _gridAPC13PressPrg},
                {FlowPort_General.AUX_APC14, _gridAPC14PressPrg},
                {FlowPort_General.AUX_APC15, _gridAPC15PressPrg},
                {FlowPort_General.AUX_APC16, _gridAPC16PressPrg},
                {FlowPort_General.AUX_APC17, _gridAPC17PressPrg},
                {FlowPort_General.AUX_APC18, _gridAPC18PressPrg},
            };
            return result;
        }

        private Dictionary<FlowPort_General, ProgramGridCommonUI> GetFlowGridUIs()
        {
            // The same 18 ports as GetPressGridUIs, mapped this time to the flow program grids.
            Dictionary<FlowPort_General, ProgramGridCommonUI> result = new Dictionary<FlowPort_General, ProgramGridCommonUI>
            {
                {FlowPort_General.AUX_APC1, _gridAPC1FlowPrg},
                {FlowPort_General.AUX_APC2, _gridAPC2FlowPrg},
                {FlowPort_General.AUX_APC3, _gridAPC3FlowPrg},
                {FlowPort_General.AUX_APC4, _gridAPC4FlowPrg},
                {FlowPort_General.AUX_APC5, _gridAPC5FlowPrg},
                {FlowPort_General.AUX_APC6, _gridAPC6FlowPrg},
                {FlowPort_General.AUX_APC7, _gridAPC7FlowPrg},
                {FlowPort_General.AUX_APC8, _gridAPC8FlowPrg},
                {FlowPort_General.AUX_APC9, _gridAPC9FlowPrg},
                {FlowPort_General.AUX_APC10, _gridAPC10FlowPrg},
                {FlowPort_General.AUX_APC11, _gridAPC11FlowPrg},
                {FlowPort_General.AUX_APC12, _gridAPC12FlowPrg},
                {FlowPort_General.AUX_APC13, _gridAPC13FlowPrg},
                {FlowPort_General.AUX_APC14, _gridAPC14FlowPrg},
                {FlowPort_General.AUX_APC15, _gridAPC15FlowPrg},
                {FlowPort_General.AUX_APC16, _gridAPC16FlowPrg},
                {FlowPort_General.AUX_APC17, _gridAPC17FlowPrg},
                {FlowPort_General.AUX_APC18, _gridAPC18FlowPrg},
            };
            return result;
        }


        /// <summary>
        /// 予想流量算出用のデータセットを設定する
        /// </summary>
        /// <param name="senderCollection">予想流量算出用データコレクション</param>
        internal void SetExpectedTraceSender(GCZExpectedTraceSenderCollection senderCollection)
        {
            GCZExpectedTraceSender senderPress;
            // Pressure grids are wired first, then flow grids; each grid receives the sender the
            // collection returns for its own port.
            foreach (KeyValuePair<FlowPort_General, ProgramGridCommonUI> junc in GetPressGridUIs())
            {
                senderPress = senderCollection.GetAdditionalAPCPreessure(junc.Key);
                junc.Value.SetSender(senderPress);
            }

            GCZExpectedTraceSender senderFlow;
            foreach (KeyValuePair<FlowPort_General, ProgramGridCommonUI> junc in GetFlowGridUIs())
            {
                // Each flow grid takes the flow sender for the same port key it is stored under.
                senderFlow = senderCollection.GetAdditionalAPCFlow(junc.Key);
                junc.Value.SetSender(senderFlow);
            }
        }
    }
}
