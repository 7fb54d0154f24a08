/*
 * Reads the UVD status values that need conversion from the CBM parameter block into StatusData.
 * The parameter indices it uses depend on whether the detector sits on module port A or B, so
 * ModulePort has to be set before LoadParameterMap runs.
 */
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.UVD
{
    class StatusParams : CbmParamManager<StatusData>
    {
        /// <summary>
        /// 0ch流通池温度
        /// </summary>
        int _idxCELLT = 28;
        /// <summary>
        /// 0chDual/MDA
        /// </summary>
        int _idxDUAL = 71;
        private const int IDX_ACELLT = 193;
        private const int IDX_BCELLT = 261;
        private const int IDX_PAR_ACELLT = 28;
        private const int IDX_PAR_BCELLT = 45;
        private const int IDX_PAR_ADUAL = 71;
        private const int IDX_PAR_BDUAL = 105;
        private EnumModulePort _modulePort;

        protected override void LoadParameterMap()
        {
            // Port A uses indices 28 and 71, and port B uses 45 and 105. For any other port no map
            // is loaded, and the field defaults stay in use, which are the port A indices.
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

        /// <summary>
        /// Takes the cell temperature and the Dual/MDA value from the indices chosen in
        /// LoadParameterMap. Setting Dual stores the raw value plus one in WavelengthMode, so a raw
        /// value of 1 becomes WavelengthMode 2.
        /// </summary>
        protected override void UpdateComplexValues(StatusData dst, ICbmConnection cbm)
        {
            // 计算流通池温度以及是否启用流通池温度控制
            float f = cbm.Par.GetValue(_idxCELLT);
            // A setpoint of exactly 0 means temperature control is off, and any other value means
            // it is on. For example, 40 turns control on and sets CellTemperature to 40.
            if (f == 0)
            {
                dst.UseTemperatureControl = false;
            }
            else
            {
                dst.UseTemperatureControl = true;
            }
            // The raw value is copied even when it is 0, so CellTemperature is 0 while control is
            // off.
            dst.CellTemperature = f;

            // 计算Dual/MDA模式
            dst.Dual = (int)cbm.Par.GetValue(_idxDUAL);
        }

        /// <summary>
        /// 获取及设置两个Module通道的类型
        /// </summary>
        public EnumModulePort ModulePort
        {
            get { return _modulePort; }
            set { _modulePort = value; }
        }

    }
}
