/*
 * Writes one chosen AFT model into the AFT section of a GC configuration and reports the
 * instrument resources that model needs. Update sets AFT1's type and name, then for APC models
 * assigns ports through AUXAPCProvider to AFT1 and, for BackFlush_x2, also to AFT2. The None model
 * returns default requirements and leaves the configuration untouched.
 */
using GCZConfigData = Calvetix.GCDriver.GC2030Config.GCZConfigData;
using GC2030Config = Calvetix.GCDriver.GC2030Config;
using GC2Def = Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.GC2Def;
using System.Linq;
using IM = Calvetix.GCDriver.GC2030HSS.GCHSPostAutoConfig.InstRequirements;

namespace Calvetix.GCDriver.GC2030HSS.GCHSPostAutoConfig
{
    class DemoAFTUnit : IGCDemoUnit
    {
        private AFTModel _model;
        public DemoAFTUnit(AFTModel aftModel)
        {
            _model = aftModel;
        }

        public InstRequirements GetRequirements()
        {
            if (_model == AFTModel.None)
                return new InstRequirements();

            // Divider2_NoAPC asks for zero electronic flow slots and every other model here asks
            // for one; for example, BackFlush_x2 still gives 1 even though it may take two APC
            // ports.
            int rc = (_model == AFTModel.Divider2_NoAPC) ? 0 : 1;
            var ret = new InstRequirements(tempPort: 0,
                                           ptvTempPort: 0,
                                           eleFlowSlot: rc,
                                           carFlow: 0,
                                           carVar: 0,
                                           detAmp: 0,
                                           hpm: 0,
                                           ftd: 0);

            return ret;
        }   

        private AFTType GetAFTType()
        {
            // The three divider models map to Divider and both back-flush models map to BackFlash;
            // any other value, None included, gives AFTType.None.
            if (_model == AFTModel.Divider2_APC || _model == AFTModel.Divider2_NoAPC || _model == AFTModel.Divider3)
                return AFTType.Divider;
            else if (_model == AFTModel.BackFlush || _model == AFTModel.BackFlush_x2)
                return AFTType.BackFlash;
            else if (_model == AFTModel.HeartCut)
                return AFTType.HeartCut;
            else if (_model == AFTModel.Switch)
                return AFTType.Switch;
            else
                return AFTType.None;
        }

        private string GetAFTName(bool isBF2)
        {
            // isBF2 overrides the model, so the second unit of BackFlush_x2 is named BF2 while
            // AFT1 is named BF.
            if (isBF2)
                return "BF2";

            if (_model == AFTModel.Divider2_APC || _model == AFTModel.Divider2_NoAPC || _model == AFTModel.Divider3)
                return "Div";
            else if (_model == AFTModel.BackFlush || _model == AFTModel.BackFlush_x2)
                return "BF";
            else if (_model == AFTModel.HeartCut)
                return "HC";
            else if (_model == AFTModel.Switch)
                return "Switch";
            else
                return string.Empty;
        }

        public void Update(GCZConfigData gcConfig)
        {
            if (_model == AFTModel.None)
                return;

            var unit = gcConfig.Modules.GCAFTs.AFT1;
            unit.UnitType.UpdateByEnum(GetAFTType());
            unit.Name.UpdateByStringValue(GetAFTName(false));

            // Divider2_NoAPC stops here with its type and name set but no APC port.
            if (_model == AFTModel.Divider2_NoAPC)
                return;
            else
            {
                var apcProvider = new AUXAPCProvider(gcConfig);
                // BackFlush_x2 requests the AUX_APC2 flow type; assign[0] goes to AFT1 and
                // assign[1] goes to AFT2.
                var fType = _model == AFTModel.BackFlush_x2 ? FlowUnitType.AUX_APC2 : FlowUnitType.AUX_APC1;
                var assign = apcProvider.Assign(fType,
                                                GC2Def.AddFlowUseType.AFT);
                // With no port assigned, AFT1 keeps its type and name but gets no APC port.
                if (assign.Count() < 1)
                    return;

                unit.APCPort.UpdateByEnum(assign[0]);

                if (_model != AFTModel.BackFlush_x2)
                    return;

                var unit2 = gcConfig.Modules.GCAFTs.AFT2;
                unit2.UnitType.UpdateByEnum(GetAFTType());
                unit2.Name.UpdateByStringValue(GetAFTName(true));

                // AFT2 already has its type and name at this point, so with only one assigned port
                // it stays without an APC port.
                if (assign.Count() < 2)
                    return;

                unit2.APCPort.UpdateByEnum(assign[1]);
            }
        }
    }
}
