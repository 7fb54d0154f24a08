/*
 * Writes one demo detector choice into a GC configuration and reports what resources it needs. The
 * constructor fixes a detector port and model. GetRequirements returns counts for that model.
 * Update finds the detector entry for the port and writes its detector type and name. It then
 * assigns heater and pre-heater ports through one HeaterProvider and a flow controller through
 * DetAPCProvider. For BID only, it also binds a helium purifier to the chosen flow port. The
 * private mappings are if-chains that fall back to None for unlisted models, and model None makes
 * Update do nothing.
 */
using System.Linq;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.TalleDex.GC2Def;
using HeaterType = Calvetix.TalleDex.GC2Def.HeaterType;

namespace Calvetix.GCDriver.GC2030HSS.GCHSPostAutoConfig
{
    class DemoDetUnit : IGCDemoUnit
    {
        private DetNo _portNo;
        private DetModel _model;

        public DemoDetUnit(DetNo portNo, DetModel model)
        {
            _portNo = portNo;
            _model = model;
        }

        public InstRequirements GetRequirements()
        {
            // With no detector, the default-constructed requirements are returned.
            if (_model == DetModel.None) return new InstRequirements();

            //Ｔ-ＣＤについて１カラムあたり２個と判断する
            int det = (_model == DetModel.TCD_S) ? 2 : 1;

            // For example, FTD gives det 1, ftd 1 and bid 0, while TCD_S gives det 2 and 0 for
            // both.
            int ftd = (_model == DetModel.FTD) ? 1 : 0;
            int bid = (_model == DetModel.BID) ? 1 : 0;

            // The positional arguments are det, 0, 1, 0, 0, 1, bid, ftd; only det, bid and ftd
            // change with the model.
            var ret = new InstRequirements(det, 0, 1, 0, 0, 1, bid, ftd);

            return ret;
        }

        private Det_ID GetDetType()
        {
            if (_model == DetModel.FID) { return Det_ID.FID; }
            if (_model == DetModel.TCD_S) { return Det_ID.TCD_S; }
            if (_model == DetModel.FTD) { return Det_ID.FTD; }
            if (_model == DetModel.FPD) { return Det_ID.FPD; }
            if (_model == DetModel.BID) { return Det_ID.BID; }
            if (_model == DetModel.ECD) { return Det_ID.ECD; }
            // AD and ADWide map to detector types but have no heater or pre-heater type, so Update
            // skips both heater steps for them.
            if (_model == DetModel.AD) { return Det_ID.AD_V; }
            if (_model == DetModel.ADWide) { return Det_ID.AD_I; }

            return Det_ID.None;
        }

        private HeaterType GetHeaterType()
        {
            if (_model == DetModel.FID) { return HeaterType.FID; }
            if (_model == DetModel.TCD_S) { return HeaterType.TCD; }
            if (_model == DetModel.FTD) { return HeaterType.FTD; }
            if (_model == DetModel.FPD) { return HeaterType.FPDplus; }
            if (_model == DetModel.BID) { return HeaterType.BID; }
            if (_model == DetModel.ECD) { return HeaterType.ECD; }

            return Calvetix.TalleDex.GC2Def.HeaterType.None;
        }

        private HeaterType GetPreHeaterType()
        {
            if (_model == DetModel.TCD_S) { return HeaterType.PRE_TCD; }

            return Calvetix.TalleDex.GC2Def.HeaterType.None;
        }

        private FlowUnitType GetFlowUnitType()
        {
            if (_model == DetModel.FID) { return FlowUnitType.DAPC_FID; }
            if (_model == DetModel.TCD_S) { return FlowUnitType.DAPC_TCD; }
            if (_model == DetModel.FTD) { return FlowUnitType.DAPC_FTD; }
            if (_model == DetModel.FPD) { return FlowUnitType.DAPC_FPD; }
            if (_model == DetModel.BID) { return FlowUnitType.DAPC_BID; }
            if (_model == DetModel.ECD) { return FlowUnitType.DAPC_ECD; }

            return Calvetix.TalleDex.GC2Def.FlowUnitType.None;
        }

        public void Update(GCZConfigData gcConfig)
        {
            if (_model == DetModel.None) return;

            // The entry is matched by port; if no detector entry has this port, the configuration
            // is left unchanged.
            var cfg = gcConfig.Modules.GCDets.GetDets().FirstOrDefault(one => one.Port.GetEnumValue() == _portNo);
            if (cfg == null) return;

            // 検出器
            {
                var detType = GetDetType();
                cfg.UnitType.UpdateByEnum(detType);
                // The name is copied from the display text of the type just written, so the name
                // follows the type.
                cfg.Name.UpdateByStringValue(cfg.UnitType.GetDisplayValue());
            }

            // ヒータ
            {
                // One provider instance serves both Assign calls in turn, heater first and then
                // pre-heater; TCD_S is the only model that reaches both.
                var hp = new HeaterProvider(gcConfig);
                {
                    var detType = GetHeaterType();
                    if (detType != Calvetix.TalleDex.GC2Def.HeaterType.None)
                    {
                        cfg.Heater.UnitType.UpdateByEnum(detType);

                        var heaterPort = hp.Assign(detType);
                        cfg.Heater.Port.UpdateByEnum(heaterPort);
                    }
                }
                {
                    var detType = GetPreHeaterType();
                    if (detType != Calvetix.TalleDex.GC2Def.HeaterType.None)
                    {
                        cfg.PreHeater.UnitType.UpdateByEnum(detType);
                        cfg.PreHeater.Name.UpdateByStringValue(cfg.PreHeater.UnitType.GetDisplayValue());

                        var heaterPort = hp.Assign(detType);
                        cfg.PreHeater.Port.UpdateByEnum(heaterPort);
                    }
                }
            }

            // 流量
            var portNo = DetAPCNo.None;
            {
                var type = GetFlowUnitType();
                var dp = new DetAPCProvider(gcConfig);
                var assigned = dp.Assign(type);
                var port = assigned.Key;
                var slot = assigned.Value;
                // The flow fields are written only when a real port and a non-zero slot were both
                // assigned; otherwise the existing flow settings stay.
                if (port != DetAPCNo.None && slot != 0)
                {
                    //流量
                    cfg.Flow.APCType.UpdateByEnum(type);
                    cfg.Flow.APCPort.UpdateByEnum(port);
                    cfg.Flow.APCSlot.UpdateByEnum(slot);
                }

                // The assigned port is passed on to the purifier step even when the flow fields
                // were not written.
                portNo = port;
            }

            // Ｈｅ精製器
            UpdateHPM(gcConfig, portNo);
        }

        /// <summary>
        /// Only DetAPC1 to DetAPC4 map to purifier control ports; any other value, including None,
        /// gives NoUse.
        /// </summary>
        private HPC GetHpcPortNo(DetAPCNo portNo)
        {
            //APCの制御ポートとHPＣの制御ポートが1対1の対応になっているので、DefSysのDet APC No.をそのまま
            //HPM Slot#とする。

            if (portNo == DetAPCNo.DetAPC1) { return HPC.DETAPC1; }
            if (portNo == DetAPCNo.DetAPC2) { return HPC.DETAPC2; }
            if (portNo == DetAPCNo.DetAPC3) { return HPC.DETAPC3; }
            if (portNo == DetAPCNo.DetAPC4) { return HPC.DETAPC4; }

            return HPC.NoUse;
        }

        private void UpdateHPM(GCZConfigData gcConfig, DetAPCNo portNo)
        {
            // Only BID detectors need a helium purifier binding.
            if (_model != DetModel.BID) return;

            // He1 is filled first, so He2 is set only when He1 is already in use; if both are set,
            // nothing changes. A NoUse result written here leaves that slot still free.
            if (gcConfig.GCConfig.HePurifiers.He1FlowControl.GetEnumValue() == HPC.NoUse)
            {
                var hpm = GetHpcPortNo(portNo);
                gcConfig.GCConfig.HePurifiers.He1FlowControl.UpdateByEnum(hpm);
                return;
            }

            if (gcConfig.GCConfig.HePurifiers.He2FlowControl.GetEnumValue() == HPC.NoUse)
            {
                // He1FlowControlが設定済みなときだけHe2FlowControlの設定を行う

                var hpm = GetHpcPortNo(portNo);
                gcConfig.GCConfig.HePurifiers.He2FlowControl.UpdateByEnum(hpm);
                return;
            }
        }
    }
}
