using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.UVD
{
    /// <summary>
    /// Reads the UVD status values from the controller's parameter and monitor files.
    /// </summary>
    class StatusParams : CbmParamManager<StatusData>
    {
        // Set temperature and dual-wavelength mode codes: port B is port A + 17 / + 34.
        private const int IDX_PAR_ACELLT = 28;
        private const int IDX_PAR_BCELLT = 45;
        private const int IDX_PAR_ADUAL = 71;
        private const int IDX_PAR_BDUAL = 105;

        private int _idxCELLT = IDX_PAR_ACELLT;
        private int _idxDUAL = IDX_PAR_ADUAL;

        public EnumModulePort ModulePort { get; set; }

        protected override void LoadParameterMap()
        {
            switch (ModulePort)
            {
                case EnumModulePort.A:
                    LoadParameterMap(ValDat.UvdA_StatusParamMap.ResourceManager);
                    _idxCELLT = IDX_PAR_ACELLT;
                    _idxDUAL = IDX_PAR_ADUAL;
                    break;
                case EnumModulePort.B:
                    LoadParameterMap(ValDat.UvdB_StatusParamMap.ResourceManager);
                    _idxCELLT = IDX_PAR_BCELLT;
                    _idxDUAL = IDX_PAR_BDUAL;
                    break;
            }
        }

        protected override void UpdateComplexValues(StatusData dst, ICbmConnection cbm)
        {
            // A set temperature of 0 means the cell temperature control is off.
            float f = cbm.Par.GetValue(_idxCELLT);
            dst.UseTemperatureControl = (f != 0);
            dst.CellTemperature = f;

            // Dual/MDA mode: 0 single, 1 dual wavelength.
            dst.WavelengthMode = cbm.Par.GetValue(_idxDUAL) != 0;
        }
    }
}
