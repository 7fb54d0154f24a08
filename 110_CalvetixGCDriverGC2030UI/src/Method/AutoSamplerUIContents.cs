/*
 * Builds the autosampler method-editing panel for one line. The constructor picks the AOC1 or AOC2
 * method data by line number, binds each designer-created control to a method-data ID, and fills
 * the syringe label and unit title from the module config. SetViewModel then chooses, from the
 * configured autosampler modules, whether the solvent-vial panel or the solvent-selection panel is
 * shown. UpdateUI hides the injection-volume panel when no view model matches that control's ID,
 * so it depends on the constructor having set that ID first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCGenericUI;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030UI.Method
{
    /// <summary>
    /// AOCのメソッド情報
    /// </summary>
    public partial class AutoSamplerUIContents : DeviceMethodUIBase
    {
        /// <summary>
        /// AOCのラインNo.
        /// </summary>
        private ELineNo _lineNo;

        /// <summary>
        ///AOCのモジュールコンフィグデータ 
        /// </summary>
        private AutoSamplerModuleConfig _moduleConfig;

        /// <summary>
        /// AutoSamplerUIContentsを初期化する。
        /// </summary>
        /// <param name="gczMethodData">メソッドデータ</param>
        /// <param name="moudleConfig">モジュールコンフィグデータ</param>
        /// <param name="lineNo">ライン番号</param>
        public AutoSamplerUIContents(GCZMethodData gczMethodData, AutoSamplerModuleConfig moudleConfig, ELineNo lineNo)
        {
            // The controls that receive IDs below are created here, so this call must come first
            // or those fields would still be null.
            InitializeComponent();

            _moduleConfig = moudleConfig;
            _lineNo = lineNo;

            SetExpandImage(_expandTempPrg);

            // メソッドデータのバインド
            AOCMethod method = null;
            // Any line other than Line1 falls through to AOC2Method.
            if (_lineNo == ELineNo.Line1)
            {
                method = gczMethodData.AOCsMethod.AOC1Method;
            }
            else
            {
                method = gczMethodData.AOCsMethod.AOC2Method;
            }
            // MethodDataIDList holds just the selected AOC method's ID.
            MethodDataIDList = new List<string> { method.GetID() };

            _dblInjVolume.ID = method.InjectionVolume.GetID();
            _intRinseWithPresolvent.ID = method.RinsesPresolvent.GetID();
            _intRinsesWithSolvent.ID = method.RinsesPostSolvent.GetID();
            _intRinsesWithSample.ID = method.RinsesSample.GetID();
            _ePlungerSpeedInj.ID = method.PlungerInjectionSpeed.GetID();
            _ePlungerSpeedSuction.ID = method.PlungerSuctionSpeed.GetID();
            _eSyringeInsertionSpeed.ID = method.SyringeInsertionSpeed.GetID();
            _dblViscosityCompTime.ID = method.ViscosityCompTime.GetID();
            _intMultiInjectionCount.ID = method.Advanced.MultiInjectionCount.GetID();
            _intPumpingTime.ID = method.Advanced.PumpingTime.GetID();
            _dblInjectionPortDwell.ID = method.Advanced.DwellTime.GetID();
            _eTerminalAirtGap.ID = method.Advanced.AirGap.GetID();
            _ePlungerWashingSpeed.ID = method.Advanced.PlungerWashingSpeed.GetID();
            _eWashingVolume.ID = method.Advanced.WashingVolume.GetID();
            _intSyringeSuctionPosition.ID = method.Advanced.SyringeSuctionPos.GetID();
            _intSyringeInjectionPosition.ID = method.Advanced.SyringeInjectionPos.GetID();
            _eUseSolventVial.ID = method.Advanced.Use3SolventVials.GetID();
            _eSolventSelection.ID = method.Advanced.SolventSelection.GetID();

            // The overlap controls bind to the shared AOCsMethod.Overlap rather than the per-line
            // method, so panels for both lines point at the same overlap IDs.
            _grpOverLap.ID = gczMethodData.AOCsMethod.Overlap.GetID();
            _eRadioOverLap.ID = gczMethodData.AOCsMethod.Overlap.Activate.GetID();
            _eDropType.ID = gczMethodData.AOCsMethod.Overlap.OverlapType.GetID();
            _dblOverlapTime.ID = gczMethodData.AOCsMethod.Overlap.Time.GetID();
            _autosamplerInjectionModeControl.ID = method.Mode.GetID();
            // The injection-mode control gets both its ID and the whole method object, which it
            // keeps for its own UpdateUI call in SetViewModel.
            _autosamplerInjectionModeControl.SetMethodData(method);

            // エキスパンドバーの値を設定する
            GCZEnumResourceProvider enumProvider = new GCZEnumResourceProvider();
            // Swaps the "xxx" placeholder in the resource-supplied label text for the syringe
            // capacity's display string; text without "xxx" is left unchanged.
            _ultraLabelSyringe.Text = _ultraLabelSyringe.Text.Replace("xxx", enumProvider.Get(_moduleConfig.SyringeCapacity.GetEnumValue()));

            // ユニットタイトルを設定する
            MethodUITitle = enumProvider.Get(_moduleConfig.AOCInfo.UnitType.GetEnumValue());

            _lineNo = lineNo;
            // The base class receives the line as an int, e.g. the numeric value of ELineNo.Line1.
            LineNo = (int)_lineNo;

            _helpID = GC2030HelpID.Method_AOC;
        }

        /// <summary>
        /// ビューモデルを設定する
        /// </summary>
        /// <param name="viewModel"></param>
        /// <param name="configData"></param>
        /// <param name="uiTitle"></param>
        public override void SetViewModel(IViewModelStruct viewModel, GCZConfigData configData, string uiTitle)
        {
            // The injection-mode control is refreshed with the module config, view model and line
            // before the base class applies the view model.
            _autosamplerInjectionModeControl.UpdateUI(_moduleConfig, viewModel, _lineNo);

            base.SetViewModel(viewModel, configData, uiTitle);

            // Stays true when no autosampler module's LineNo matches this line, so the
            // solvent-vial panel is the default.
            bool useAOC20i = true;
            // Checks run in order and the first match wins; if AOC20i and another module share
            // this line, the AOC20i branch decides.
            if (ConfigData.Modules.GCAutoSamplers.AOC20i.LineNo.GetEnumValue() == _lineNo)
            {
                useAOC20i = true;
            }
            else if (ConfigData.Modules.GCAutoSamplers.AOC20is.LineNo.GetEnumValue() == _lineNo)
            {
                useAOC20i = false;
            }
            else if (ConfigData.Modules.GCAutoSamplers.AOC20dM.LineNo.GetEnumValue() == _lineNo)
            {
                AutoSamplerModuleConfig aoc20dm = ConfigData.Modules.GCAutoSamplers.AOC20dM;
                if (aoc20dm.UseAOC20s.GetBoolValue())
                {
                    useAOC20i = false;
                }
                else
                {
                    useAOC20i = true;
                }
            }
            else if (ConfigData.Modules.GCAutoSamplers.AOC20dS.LineNo.GetEnumValue() == _lineNo)
            {
                // This branch reads UseAOC20s from the AOC20dM config, not AOC20dS, so the dM and
                // dS branches give the same answer.
                AutoSamplerModuleConfig aoc20dm = ConfigData.Modules.GCAutoSamplers.AOC20dM;
                if (aoc20dm.UseAOC20s.GetBoolValue())
                {
                    useAOC20i = false;
                }
                else
                {
                    useAOC20i = true;
                }
            }

            // Exactly one of the two panels is visible, e.g. an AOC20is line gives false, hiding
            // the vial panel and showing solvent selection.
            _advancedSolventVialPanel.Visible = useAOC20i;
            _advancedSolventSelectionPanel.Visible = !useAOC20i;
         }

        /// <summary>
        /// UI情報を更新する
        /// </summary>
        public override void UpdateUI()
        {
            base.UpdateUI();

            ViewModelFindService viewModelFindService = new ViewModelFindService();
            // A null result means the method view model has no entry for the injection-volume ID.
            IViewModel checkVM = viewModelFindService.Find(_dblInjVolume.ID, MethodViewModelStruct);
            if (checkVM == null)
            {
                // The panel is only ever hidden here; nothing in this method shows it again.
                _injVolumePanel.Visible = false;
            }
        }


        /// <summary>
        /// エキスパンド状態を変更処理
        /// </summary>
        /// <param name="sender">イベントの呼び出し元</param>
        /// <param name="e">イベントの情報</param>
        private void ExpandedStateChanging(object sender, CancelEventArgs e)
        {
            // The designer wires this to _expandTempPrg's ExpandedStateChanging; the base check
            // may cancel the toggle through e.
            JudgeExpandedStateChangeable(sender, e);
        }
    }
}
