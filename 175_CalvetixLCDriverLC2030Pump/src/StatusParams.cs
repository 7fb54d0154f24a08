/*
 * Fills a StatusData from a controller connection. The base CbmParamManager maps simple values
 * using the Pump_StatusParamMap resource, and UpdateComplexValues handles the values that need
 * conversion or bit decoding. Whatever PressureUnit holds when UpdateComplexValues runs decides
 * the unit of both pressure limits and the PressureUnit value written to the data.
 */
using Calvetix.LCDriver.LC2030.Pump.ValDat;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.Pump
{
    class StatusParams : CbmParamManager<StatusData>
    {
        private const int IDX_PAR_APMAX = 61;
        private const int IDX_PAR_APMIN = 62;
        private const uint MASK_PUMPAON = 0x00040000;

        // 圧力単位変換を考慮したインデックス取得用変数
        private int _idxPMAX = IDX_PAR_APMAX;
        private int _idxPMIN = IDX_PAR_APMIN;

        private EnumPressureUnit _pressureUnit;
        public EnumPressureUnit PressureUnit
        {
            get { return _pressureUnit; }
            set { _pressureUnit = value; }
        }

        protected override void LoadParameterMap()
        {
            LoadParameterMap(Pump_StatusParamMap.ResourceManager);
        }

        protected override void UpdateComplexValues(StatusData dst, ICbmConnection cbm)
        {
            // 上下限圧力
            float pmax = cbm.Par.GetValue(_idxPMAX);
            float pmin = cbm.Par.GetValue(_idxPMIN);
            // Both raw limits are treated as MPa and converted to _pressureUnit before being
            // stored.
            dst.MaximumPressureLimit = UnitConverter.ConvertPressureUnitCbm(pmax, EnumPressureUnit.Unit_MPa, _pressureUnit);
            dst.MinimumPressureLimit = UnitConverter.ConvertPressureUnitCbm(pmin, EnumPressureUnit.Unit_MPa, _pressureUnit);
            
            dst.PressureUnit = (int)_pressureUnit;

            // Status1 ※
            
            uint status1 = cbm.Mon.STATUS1;
            // The mask has a single bit, so the comparison is true whenever that bit is set: a
            // status1 of 0x00040001 gives PumpOn true, and 0x00000001 gives false.
            dst.PumpOn = (status1 & MASK_PUMPAON) == MASK_PUMPAON;

            // Only 0x03 selects BGE; 0x00 and every other code map to ISO.
            switch (cbm.Mon.SLVMOD)
            {
                case 0x00:
                    dst.Mode = EnumPumpMode.ISO;
                    break;
                case 0x03:
                    dst.Mode = EnumPumpMode.BGE;
                    break;
                default:
                    dst.Mode = EnumPumpMode.ISO;
                    break;
            }
        }
    }
}
