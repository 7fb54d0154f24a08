/*
 * Fills StatusData from the CBM connection for one sampler model. LoadParameterMap picks the
 * resource-based parameter map for Model. UpdateComplexValues computes the fields that need more
 * than a direct copy: the vial text, the temperature-control flags and the cooler temperature.
 * Model is read when the map loads, so set it first; otherwise the SIL30AC default applies.
 */
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    /// <summary>
    /// Sampler status params
    /// </summary>
    internal class StatusParams : CbmParamManager<StatusData>
    {
        /// <summary>
        /// These are the indexes that UpdateComplexValues passes to cbm.Mon for the vial number and
        /// the status word.
        /// </summary>
        private const int IDX_VIAL = 417;
        private const int IDX_STATUS4 = 1199;

        private EnumSamplerType _model = EnumSamplerType.SIL30AC;

        public EnumSamplerType Model
        {
            get
            {
                return this._model;
            }
            set
            {
                this._model = value;
            }
        }

        /// <summary>
        /// Load ParameterMap
        /// </summary>
        protected override void LoadParameterMap()
        {
            switch (Model)
            {
                // A model without a case below loads no parameter map at all.
                default:
                    return;

                case EnumSamplerType.SIL30AC:
                case EnumSamplerType.SIL20A:
                case EnumSamplerType.SIL20AC:
                case EnumSamplerType.SIL20AXR:
                case EnumSamplerType.SIL20ACXR:
                    LoadParameterMap(Calvetix.LCDriver.CBM20A.Autosampler.ValDat.SIL30AC_StatusParamMap.ResourceManager);
                    break;

                case EnumSamplerType.SIL30ACMP:
                    LoadParameterMap(Calvetix.LCDriver.CBM20A.Autosampler.ValDat.SIL30ACMP_StatusParamMap.ResourceManager);
                    break;
            }
        }

        /// <summary>
        /// Update complex values
        /// </summary>
        /// <param name="dst"></param>
        /// <param name="cbm"></param>
        protected override void UpdateComplexValues(StatusData dst, ICbmConnection cbm)
        {
            // VIAL
            dst.Vial = this.GetVialString(cbm.Mon.GetI2(StatusParams.IDX_VIAL));

            if (Model == EnumSamplerType.SIL30ACMP)
            {
                uint status = cbm.Mon.GetUI4(StatusParams.IDX_STATUS4);
                
                // Bits 15, 16 and 17 give the left, middle and right rack flags; for example, a
                // status of 0x18000 sets bits 15 and 16, so L and M are true and R is false.
                dst.RackL_UseTemperatureControl = ((status & (1 << 15)) != 0);
                dst.RackM_UseTemperatureControl = ((status & (1 << 16)) != 0);
                dst.RackR_UseTemperatureControl = ((status & (1 << 17)) != 0);
            }
            else
            {
                uint status = cbm.Mon.GetUI4(StatusParams.IDX_STATUS4);

                // Other models use only bit 15, as the cooler-in-use flag.
                dst.CoolerTemperature_IsUsed = ((status & (1 << 15)) != 0);
            }

            int coolerTemperature = cbm.SilPar.Par1.CLTEMP;
            // A raw 65535 is reported as 0; any other reading is copied as is.
            dst.CoolerTemperature = coolerTemperature == 65535 ? 0 : coolerTemperature;
        }

        /// <summary>
        /// Get Vial string
        /// </summary>
        /// <param name="vialNo"></param>
        /// <returns></returns>
        private string GetVialString(int vialNo)
        {
            if(vialNo <= 0)
            {
                return string.Empty;
            }

            // The thousands of a vial number give the rack: 2015 gives rack 2 and vial 15, shown
            // as "2:15".
            int rack = vialNo / 1000;
            vialNo -= rack * 1000;

            // A number below 1000 is shown as rack 1, so 15 gives "1:15", and rack 20 is shown as
            // 0, so 20003 gives "0:3"; other racks are shown as computed.
            if(rack == 0)
            {
                rack = 1;
            }
            else if(rack == 20)
            {
                rack = 0;
            }

            return string.Format("{0}:{1}", rack, vialNo);
        }
    }
}
