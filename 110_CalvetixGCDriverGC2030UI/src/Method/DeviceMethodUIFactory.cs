/*
 * Builds the set of per-device method editing UI contents for a GC configuration. Create walks
 * each configured flow line and adds auto-sampler, injector, column, AFT and detector contents for
 * it, then adds the oven and general contents, plus heater and flow contents when the
 * configuration enables them. Each content is bound through SetViewModel to the root view model,
 * the configuration and a display name looked up in the selector data, then registered under its
 * configuration or method ID. Expected-trace senders are drawn from one collection built from the
 * configuration and the caller's sender. CreateAFTUI maps an AFT unit type to its content class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Method;
using ELineNo = Calvetix.GCDriver.GC2030Definitions.ELineNo;
using AFTType = Calvetix.TalleDex.GC2Def.AFTType;
using HeaterType = Calvetix.TalleDex.GC2Def.HeaterType;
using FlowUnitType = Calvetix.TalleDex.GC2Def.FlowUnitType;
using AOCType = Calvetix.TalleDex.GC2Def.AOCType;
using HeaterUseType = Calvetix.TalleDex.GC2Def.HeaterUseType;
using Calvetix.GCUCDriver;
using AFTNo = Calvetix.TalleDex.GC2Def.AFTNo;
using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.GC2030UI.Method
{
    public class DeviceMethodUIFactory
    {
        /// <summary>
        /// 各デバイスUIコンテンツの生成
        /// </summary>
        /// <param name="selectorData">デバイスセレクタに表示されている情報</param>
        /// <returns>デバイスごとに作成されたUIコンテンツの集合</returns>
        public DeviceMethodUICollection Create(IViewModelStruct rootViewModel, DeviceMethodSelectorData selectorData, IMethodUIExpectedTraceSender sender)
        {
            // A null view model or selector data gives an empty collection rather than an
            // exception; a null sender is not checked here and is passed on as is.
            if (rootViewModel == null || selectorData == null)
                return new DeviceMethodUICollection();
            var uiContentsList = new DeviceMethodUICollection();
            var methodData = selectorData.GetDefaultMethod();
            var config = selectorData.GetConfig();

            // Injector, detector, oven, heater and flow contents all take their expected-trace
            // senders from this one collection, so it must exist before any of them is built.
            var genSender = new GCZExpectedTraceSenderCollection(config, sender);

            #region AOC/Injector/Column/Detector の追加

            // Enum.GetValues returns the values sorted by their underlying number, so lines are
            // visited in ascending numeric order; the break below relies on this.
            var lines = Enum.GetValues(typeof(ELineNo)).OfType<ELineNo>();
            var linesExceptBuiltinDet = lines.Where(n => n != ELineNo.NotInLine).ToList();
            foreach (var lineNo in linesExceptBuiltinDet)
            {
                // Because the lines ascend, the first line numbered above the configured line
                // count ends the loop for every later line. For example, with NumberOfLines set to
                // 1, a line whose value is 2 and all lines after it are skipped.
                if (config.Modules.NumberOfLines.GetIntValue() < (int)lineNo)
                    break;

                // AOCインターフェース搭載時
                List<AutoSamplerModuleConfig> autoSamplers = config.Modules.GCAutoSamplers.GetAOCs();
                // Only the first auto-sampler assigned to this line gets a UI; any further matches
                // on the same line are ignored.
                var aoc = autoSamplers.FirstOrDefault(n => n.LineNo.GetEnumValue() == lineNo);
                if(aoc != null)
                {
                    // とりあえずAOCのみ対応
                    var aocType = aoc.AOCInfo.UnitType.GetEnumValue();
                    // AOCインターフェースとAOC(Liq)は同じAOCIFConfigを持っているため
                    IDeviceMethodUI content = new AutoSamplerUIContents(methodData, aoc, lineNo);
                    string displayName = selectorData.GetDisplayName(aoc.GetID());
                    content.SetViewModel(rootViewModel, config, displayName);
                    uiContentsList.AddUI(aoc.GetID(), content);
                }

                // インジェクタ
                var injList = config.Modules.GCInjs.GetInjs();
                // Every injector on the line gets its own content, and its sender is chosen by
                // both line and injection port.
                List<InjModuleConfig> injs = injList.FindAll(one => one.LineNo.GetEnumValue() == lineNo);
                foreach (var injConfig in injs)
                {
                    var content = new InjUIContents(methodData, lineNo);
                    string displayName = selectorData.GetDisplayName(injConfig.GetID());
                    content.SetViewModel(rootViewModel, config, displayName);
                    var injSender = genSender.GetInjSender(lineNo, injConfig.InjPortNo.GetEnumValue());
                    content.SetInjSender(injSender);
                    uiContentsList.AddUI(injConfig.GetID(), content);
                }

                // カラム
                var columms = methodData.ColumnsMethod.OfType<ColumnMethod>();
                var clm = columms.FirstOrDefault(one => one.GetLineNo() == lineNo);
                var injCfg = config.Modules.GCInjs.GetInjConfig(lineNo);
                // The column UI depends on the line's injector flow control: DAMC selects the
                // dual-column content, while any other flow type, or no injector config for the
                // line, selects the normal one.
                IDeviceMethodUI colContent = (
                    (injCfg == null || injCfg.InjFlowCtrl.FlowType.GetEnumValue() != FlowUnitType.DAMC) ?
                        new ColumnNormalUIContents(methodData, lineNo) :
                        (IDeviceMethodUI)new ColumnDualUIContents(methodData, lineNo));

                // The column content is keyed by the column method's ID, not by a module config ID
                // like the other devices.
                string clmDisplayName = selectorData.GetDisplayName(clm.GetID());
                colContent.SetViewModel(rootViewModel, config, clmDisplayName);
                uiContentsList.AddUI(clm.GetID(), colContent);

                // AFT
                List<AFTModuleConfig> aftList = config.Modules.GCAFTs.GetAfts();
                List<AFTModuleConfig> afts = aftList.FindAll(one => one.LineNo.GetEnumValue() == lineNo);
                foreach (var aftConfig in afts)
                {
                    // AFT unit types that CreateAFTUI does not map return null, and those units
                    // get no UI.
                    IDeviceMethodUI aftContent = CreateAFTUI(aftConfig, methodData, lineNo);
                    if (aftContent != null)
                    {
                        string displayName = selectorData.GetDisplayName(aftConfig.GetID());
                        aftContent.SetViewModel(rootViewModel, config, displayName);
                        uiContentsList.AddUI(aftConfig.GetID(), aftContent);
                    }
                }

                // 検出器
                var detList = config.Modules.GCDets.GetDets().ToList();
                List<DetModuleConfig> dets = detList.FindAll(one => one.LineNo.GetEnumValue() == lineNo);
                foreach (var detConfig in dets)
                {
                    // Detectors are told apart by port, which picks both the content and its
                    // sender.
                    var content = new DetectorUIContents(methodData, lineNo, detConfig.Port.GetEnumValue());
                    string displayName = selectorData.GetDisplayName(detConfig.GetID());
                    content.SetViewModel(rootViewModel, config, displayName);
                    var detSender = genSender.GetDetSender(lineNo, detConfig.Port.GetEnumValue());
                    content.SetDetSender(detSender);
                    uiContentsList.AddUI(detConfig.GetID(), content);
                }
            }
            #endregion

            #region カラムオーブン以外のUIの追加

            // カラムオーブン
            var ovenContent = new OvenUIContents(methodData);
            string ovenDisplayName = selectorData.GetDisplayName(methodData.OvenMethod.GetID());
            ovenContent.SetViewModel(rootViewModel, config, ovenDisplayName);
            var ovenSender = genSender.GetOvenTempSender();
            ovenContent.SetExpectedTraceSender(ovenSender);
            uiContentsList.AddUI(methodData.OvenMethod.GetID(), ovenContent);

            // 汎用
            var generalContent = new GeneralUIContents(methodData);
            string genelDisplayName = selectorData.GetDisplayName(config.GCGeneral.GetID());
            generalContent.SetViewModel(rootViewModel, config, genelDisplayName);
            uiContentsList.AddUI(config.GCGeneral.GetID(), generalContent);

            // 加熱器
            if (config.Modules.GCHeaters.GetAvailableHeaters().Exists(one => one.Use.GetBoolValue() && one.Purpose.GetEnumValue() == HeaterUseType.AddHeater))
            {
                var addHeaterContent = new AddHeaterUIContents(methodData);
                string addHeaterDisplayName = selectorData.GetDisplayName(config.Modules.GCHeaters.GetID());
                addHeaterContent.SetViewModel(rootViewModel, config, addHeaterDisplayName);
                var addHeaterSender = genSender.GetAddHeaterSATTemp();
                addHeaterContent.SetExpectedTraceSender(addHeaterSender);
                uiContentsList.AddUI(config.Modules.GCHeaters.GetID(), addHeaterContent);
            }

            // 流量
            if(config.Modules.GCAPCs.GetAPCConfigList().Exists(one => one.Use.GetBoolValue()))
            {
                var addFlowContent = new AddFlowUIContents(methodData);
                string addFlowDisplayName = selectorData.GetDisplayName(config.Modules.GCAPCs.GetID());
                addFlowContent.SetViewModel(rootViewModel, config, addFlowDisplayName);
                addFlowContent.SetExpectedTraceSender(genSender);
                uiContentsList.AddUI(config.Modules.GCAPCs.GetID(), addFlowContent);
            }
            #endregion

            return uiContentsList;
        }

        /// <summary>
        /// Chooses the AFT content class from the module's unit type; each class gets the method
        /// data, the line and the AFT number.
        /// </summary>
        private IDeviceMethodUI CreateAFTUI(AFTModuleConfig moduleConfig, GCZMethodData idRefMethodData, ELineNo lineNo)
        {
            AFTNo aftNo = moduleConfig.AFTNo.GetEnumValue();

            var unitType = moduleConfig.UnitType.GetEnumValue();

            if (unitType == AFTType.BackFlash)
            {
                return new AftBackFlushUIContents(idRefMethodData, lineNo, aftNo);
            }
            else if (unitType == AFTType.Divider)
            {
                return new AftDividerUIContents(idRefMethodData, lineNo, aftNo);
            }
            else if (unitType == AFTType.HeartCut)
            {
                return new AftHeartCutUIContents(idRefMethodData, lineNo, aftNo);
            }
            else if (unitType == AFTType.Switch)
            {
                return new AftSwitchUIContents(idRefMethodData, lineNo, aftNo);
            }

            // Returning null signals Create to skip this AFT module.
            return null;
        }
    }
}
