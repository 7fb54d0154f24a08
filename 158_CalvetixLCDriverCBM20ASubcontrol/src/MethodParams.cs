/*
 * Maps subcontroller method data to LCPAR device parameters. Plain properties go through a
 * resource-based map. The solenoid valve position gets custom handling under code IDX_SV, encoded
 * according to SVModel. SVModel must be set before any conversion, because both directions parse
 * or format through it.
 */
using System.Collections.Generic;
using System.Resources;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CBM20A.Subcontroller.ValDat;

namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
    internal class MethodParams : CbmParamManager<MethodData>
    {
        const int IDX_SV = 55;

        private EnumSubconSolenoidValveModel _svModel;

        protected override void LoadParameterMap()
        {
            LoadParameterMap(SubconA_MethodParamMap.ResourceManager);
        }

        protected override LCPAR GetComplexParam(string id, MethodData src)
        {
            if (id == "SolenoidValve_Position")
            {
                return new LCPAR()
                {
                    Code = IDX_SV,
                    Value = ValveValue.Parse(SVModel, src.SolenoidValve_Position)
                };
            }
            return null;
        }

        protected override void GetComplexParams(MethodData src, List<LCPAR> lcparams)
        {
            // Unlike GetComplexParam, this adds the valve parameter to the full list whatever the
            // requested IDs.
            var par = new LCPAR();
            par.Code = IDX_SV;
            par.Value = ValveValue.Parse(SVModel, src.SolenoidValve_Position);
            lcparams.Add(par);
        }

        protected override bool SetComplexParam(MethodData dst, LCPAR param)
        {
            // Only code IDX_SV is handled here; returning false leaves other codes to the base
            // mapping.
            if (param.Code == IDX_SV)
            {
                dst.SolenoidValve_Position = ValveValue.ToString(SVModel, (int)param.Value);
                return true;
            }
            return false;
        }

        protected override void UpdateComplexValues(MethodData dst, ICbmConnection cbm)
        {
            // Reads the current valve value from the connection's parameter store.
            dst.SolenoidValve_Position = ValveValue.ToString(SVModel, (int)cbm.Par.GetValue(IDX_SV));
        }

        public EnumSubconSolenoidValveModel SVModel
        {
            get { return _svModel; }
            set { _svModel = value; }
        }
    }
}
