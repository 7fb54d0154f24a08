/*
 * Converts the method's cell temperature and emission wavelength between MethodData and LC
 * parameter codes, and picks the parameter map and codes for module port A or B. LoadParameterMap
 * copies the port's codes into _idxCELLT and _idxEMWAV, which every other method here reads, so
 * ModulePort must be set before it runs. GetComplexParam and GetComplexParams build outgoing LCPAR
 * values, while SetComplexParam and UpdateComplexValues decode incoming ones. In both directions a
 * value of 0 stands for "temperature control off" and "zero-order emission". Any other ID or code
 * falls through to the base class's simple conversion.
 */
using System;
using Calvetix.LCDriver.CbmNet;
using System.Collections.Generic;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CBM20A.FLD.ValDat;

namespace Calvetix.LCDriver.CBM20A.FLD
{

    /// <summary>
    /// CBMパラメータ変換クラス
    /// </summary>
    /// <remarks>
    /// LCの内容に依存するパラメータ変換の内容をのみを記述して下さい。<br/>
    /// 例）LC上のパラメータを含める or   の設定<br/>
    /// </remarks>
    class MethodParams : CbmParamManager<MethodData>
    {
        /// <summary>カラムオーブン温度</summary>
        private const int IDX_ACELLT = 28;
        /// <summary>
        /// Port B cell temperature code, the counterpart of IDX_ACELLT.
        /// </summary>
        private const int IDX_BCELLT = 45;

        /// <summary>
        /// Emission wavelength codes for port A and port B.
        /// </summary>
        private const int IDX_AEMWAV = 18;
        private const int IDX_BEMWAV = 35;

        /// <summary>
        /// モジュールポート
        /// </summary>
        private EnumModulePort _modulePort;

        /// <summary>
        /// カラムオーブン温度パラメータコード
        /// </summary>
        private short _idxCELLT = IDX_ACELLT;

        /// <summary>
        /// Holds port A codes until LoadParameterMap selects the codes for the configured port.
        /// </summary>
        private short _idxEMWAV = IDX_AEMWAV;

        protected override void LoadParameterMap()
        {
            // Ports other than A or B load no map and leave the code fields unchanged.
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
            }
        }

        /// <summary>
        /// UCからコールされます
        /// </summary>
        protected override LCPAR GetComplexParam(string id, MethodData src)
        {
            // Both IDs map to the same code because the flag and the temperature are packed into
            // one value. For example, UseTemperatureControl false with CellTemperature 40 sends 0.
            if (id == "CellTemperature"  ||
                id == "UseTemperatureControl")
            {
                return new LCPAR() { Code = _idxCELLT, Value = (src.UseTemperatureControl) ? (float)src.CellTemperature : (float)0.0 };
            }

            if (id == "EmissionWavelength1" ||
                id == "EmissionWavelength1_ZeroOrder")
            {
                return new LCPAR()
                {
                    Code = _idxEMWAV,
                    Value = (src.EmissionWavelength1_ZeroOrder) ? (float)0.0 : (float)src.EmissionWavelength1,    //EmissionWavelength1_ZeroOrder=trueの場合は0nmで送信
                };
            }
            // Null tells the base class to handle this id itself.
            return null; // 単純変換のジョブは基本クラスにやらせる。
        }

        /// <summary>
        /// LCパラメータを複数生成する。UCからコールされます。
        /// </summary>
        /// <param name="src"></param>
        /// <param name="lcparams"></param>
        protected override void GetComplexParams(MethodData src, List<LCPAR> lcparams)
        {
            //温度制御しない場合は0で送信
            var lcpar = new LCPAR() { Code = _idxCELLT, Value = (src.UseTemperatureControl) ? (float)src.CellTemperature : (float)0.0 };
            // Both entries are always added, whatever the flags are.
            lcparams.Add(lcpar);

            //EmissionWavelength1_ZeroOrder=trueの場合は0nmで送信
            var lcpar2 = new LCPAR()
            {
                Code = _idxEMWAV,
                Value = (src.EmissionWavelength1_ZeroOrder) ? (float)0.0 : (float)src.EmissionWavelength1,
            };
            lcparams.Add(lcpar2);
        }

        /// <summary>
        /// CbmNetからコールされます
        /// </summary>
        protected override Boolean SetComplexParam(MethodData dst, LCPAR param)
        {
            // A value of exactly 0 turns control off and leaves CellTemperature unchanged. This
            // means an enabled setpoint of 0 reads back as disabled.
            if (param.Code == _idxCELLT)
            {
                if (param.Value == (float)0.0) // カラムオーブン温度 0... カラムオーブンしない。
                {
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
                // A value of exactly 0 sets zero order and keeps the previous EmissionWavelength1.
                if (param.Value == (float)0.0)  //0nm - 0次光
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
            return false; // 以下の単純な変換処理を使用
        }

        /// <summary>
        /// リンクパラメータ内容を、リソース値へ更新する
        /// </summary>
        protected override void UpdateComplexValues(MethodData dst, ICbmConnection cbm)
        {
            //カラムオーブン温度
            var val = cbm.Par.GetValue(_idxCELLT);
            // Decodes the same way as SetComplexParam, but reads the current values from the
            // connection's parameter set.
            if (val == (float)0.0)              // カラムオーブン温度 0... カラムオーブンしない。
            {
                dst.UseTemperatureControl = false;
            }
            else
            {
                dst.UseTemperatureControl = true;
                dst.CellTemperature = val;
            }

            var emissionWavelength = cbm.Par.GetValue(_idxEMWAV);
            if (emissionWavelength == (float)0.0)  //0nm - 0次光
            {
                dst.EmissionWavelength1_ZeroOrder = true;
            }
            else
            {
                dst.EmissionWavelength1_ZeroOrder = false;
                dst.EmissionWavelength1 = emissionWavelength;
            }
        }

        /// <summary>
        /// Must be set before LoadParameterMap runs, because that method chooses the resource map
        /// and codes from it.
        /// </summary>
        public EnumModulePort ModulePort
        {
            get { return _modulePort; }
            set { _modulePort = value; }
        }
    }
}
