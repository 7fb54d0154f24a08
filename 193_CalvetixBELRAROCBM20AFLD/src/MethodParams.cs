/*
 * Converts between MethodData and device parameter codes for two settings that each pack a switch
 * and a value into one parameter. These are the cell temperature with its on/off flag, and the
 * first emission wavelength with its zero-order flag; in both, 0 on the device means off or zero
 * order. LoadParameterMap picks the parameter map and the two codes for module port A or B. The
 * write methods (GetComplexParam, GetComplexParams) and read methods (SetComplexParam,
 * UpdateComplexValues) then use those codes.
 */
using System.Collections.Generic;
using Calvetix.BELRARO.CBM20A.CbmNet;
using LCPAR = Calvetix.LCDriver.CbmNet.LCPAR;
using Calvetix.BELRARO.CBM20A.FLD.ValDat;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.FLD
{
    internal class MethodParams : CbmParamManager<MethodData>
    {
        #region privates
        /// <summary>Cell温度パラメータ番号のデフォルト</summary>
        private const int IDX_ACELLT = 28;
        /// <summary>Cell温度パラメータ番号のデフォルト</summary>
        private const int IDX_BCELLT = 45;
        /// <summary>必要に応じて値を設定する</summary>
        private short _idxCELLT = IDX_ACELLT;
        /// <summary>Ch1A波長パラメータ番号のデフォルト</summary>
        private const int IDX_AEMWAV = 18;
        /// <summary>Ch1B波長パラメータ番号のデフォルト</summary>
        private const int IDX_BEMWAV = 35;
        /// <summary>必要に応じて値を設定する</summary>
        private short _idxEMWAV = IDX_AEMWAV;
        /// <summary>
        /// LoadParameterMap reads this, so set ModulePort before the map is loaded.
        /// </summary>
        private EnumModulePort _modulePort;
        #endregion privates

        /* ------------------------------------------------------------------ */
        /*  Implement abstract methods                                        */
        /* ------------------------------------------------------------------ */
        protected override void LoadParameterMap()
        {
            // Any port other than A or B loads no map and leaves the two codes at their previous
            // values, which start as the port A codes.
            switch (ModulePort)
            {
                case EnumModulePort.A:
                    base.LoadParameterMap(FldA_MethodParamMap.ResourceManager);
                    _idxCELLT = IDX_ACELLT;
                    _idxEMWAV = IDX_AEMWAV;
                    break;
                case EnumModulePort.B:
                    base.LoadParameterMap(FldB_MethodParamMap.ResourceManager);
                    _idxCELLT = IDX_BCELLT;
                    _idxEMWAV = IDX_BEMWAV;
                    break;
                default:
                    break;
            }
        }
        protected override LCPAR GetComplexParam(string id, MethodData src)
        {
            // Either id of the pair yields the same combined parameter. For example, with
            // CellTemperature 40, UseTemperatureControl false sends 0 and true sends 40.
            if ((id == "CellTemperature") || (id == "UseTemperatureControl"))
            {
                return new LCPAR()
                {
                    Code = this._idxCELLT,
                    Value = src.UseTemperatureControl? (float)src.CellTemperature : 0f
                };
            }
            else if ((id == "EmissionWavelength1") || (id == "EmissionWavelength1_ZeroOrder"))
            {
                // With the zero-order flag set, the device gets 0 whatever EmissionWavelength1
                // holds.
                return new LCPAR()
                {
                    Code = this._idxEMWAV,
                    Value = src.EmissionWavelength1_ZeroOrder ? 0f : (float)src.EmissionWavelength1
                };
            }
            // Returns null for any id not handled here.
            return null;
        }
        /// <summary>
        /// Always appends both combined parameters, cell temperature first, encoded the same way as
        /// in GetComplexParam.
        /// </summary>
        protected override void GetComplexParams(MethodData src, List<LCPAR> lcparams)
        {
            // 温度制御設定
            LCPAR cellTemp = new LCPAR();
            cellTemp.Code = _idxCELLT;
            cellTemp.Value = src.UseTemperatureControl ? (float)src.CellTemperature : 0f;
            lcparams.Add(cellTemp);

            LCPAR emWavelength = new LCPAR();
            emWavelength.Code = _idxEMWAV;
            emWavelength.Value = src.EmissionWavelength1_ZeroOrder ? 0f : (float)src.EmissionWavelength1;
            lcparams.Add(emWavelength);
        }
        /// <summary>
        /// Returns true only for the two combined codes. On 0 only the flag changes, and
        /// CellTemperature or EmissionWavelength1 keeps its previous value. Any nonzero value, say
        /// 40, turns the flag on and is stored. Because 0 marks off, a cell temperature of exactly
        /// 0 with control on reads back as control off.
        /// </summary>
        protected override bool SetComplexParam(MethodData dst, LCPAR param)
        {
            if (param.Code == _idxCELLT)
            {
                if (param.Value == 0f)
                {
                    // param.Value = 0ならセルの温度制御を無効にする
                    dst.UseTemperatureControl = false;
                }
                else
                {
                    dst.UseTemperatureControl = true;
                    dst.CellTemperature = param.Value;
                }
                return true;
            }
            if (param.Code == _idxEMWAV)
            {
                if (param.Value == 0f)
                {
                    dst.EmissionWavelength1_ZeroOrder = true;
                }
                else
                {
                    dst.EmissionWavelength1_ZeroOrder = false;
                    dst.EmissionWavelength1 = param.Value;
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Reads the live values for the same two codes from the connection and decodes them by the
        /// same rule as SetComplexParam. A device value of 0 therefore switches temperature control
        /// off and selects zero order.
        /// </summary>
        protected override void UpdateComplexValues(MethodData dst, ICbmConnection cbm)
        {
            float pv = cbm.Par.GetValue(_idxCELLT);
            if (pv == 0)
            {
                // pv = 0ならセルの温度制御を無効にする
                dst.UseTemperatureControl = false;
            }
            else
            {
                dst.UseTemperatureControl = true;
                dst.CellTemperature = pv;
            }

            pv = cbm.Par.GetValue(_idxEMWAV);
            if (pv == 0)
            {
                dst.EmissionWavelength1_ZeroOrder = true;
            }
            else
            {
                dst.EmissionWavelength1_ZeroOrder = false;
                dst.EmissionWavelength1 = pv;
            }
        }
        public EnumModulePort ModulePort
        {
            get { return _modulePort; }
            set { _modulePort = value; }
        }
    }
}
