/*
 * Converts method settings that do not map one-to-one onto a single controller parameter into
 * LCPAR code/value pairs and back, for detector port A or B. LoadParameterMap passes the base
 * class the port's resource map and picks the four composite codes, so ModulePort must be set
 * before the map is loaded. GetComplexParam builds one outgoing pair and GetComplexParams builds
 * all four. SetComplexParam decodes a received pair, and UpdateComplexValues reads values from a
 * connection's parameter table.
 */
using System.Collections.Generic;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CBM20A.RID.ValDat;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.RID
{
    /// <summary>
    /// パラメータマネージャ
    /// </summary>
    internal class MethodParams : CbmParamManager<MethodData>
    {
        /// <summary>
        /// Parameter codes for cell temperature, polarity, threshold level and mode, each with one
        /// value for port A and another for port B.
        /// </summary>
        private const int IDX_ACELLT = 28;

        private const int IDX_BCELLT = 45;

        private const int IDX_APOL = 27;

        private const int IDX_BPOL = 44;

        private const int IDX_ASVLVL = 154;

        private const int IDX_BSVLVL = 162;

        private const int IDX_AMODE = 87;

        private const int IDX_BMODE = 121;


        /// <summary>
        /// The threshold level parameter also carries the recycle mode: 9999 means Recycle, 0 means
        /// Drain, and any other value is a RecycleDrain threshold.
        /// </summary>
        private const float RECYCLE_THRESHOLDLEVEL = 9999F;

        private const float DRAIN_THRESHOLDLEVEL = 0F;
        /// <summary>
        /// 対象ポートを取得または設定します。
        /// </summary>
        private EnumModulePort _modulePort = EnumModulePort.A;
        /// <summary>
        /// These start at the port A codes, matching the default port, until LoadParameterMap
        /// reassigns them.
        /// </summary>
        private short _idxCELLT = IDX_ACELLT;
        private short _idxPOL = IDX_APOL;
        private short _idxSVLVL = IDX_ASVLVL;
        private short _idxMODE = IDX_AMODE;

        /// <summary>
        /// パラメータの登録
        /// </summary>
        protected override void LoadParameterMap()
        {
            // A port other than A or B loads no map and keeps the codes set by the previous call.
            switch (this.ModulePort)
            {
                case EnumModulePort.A:
                    base.LoadParameterMap(RidA_MethodParamMap.ResourceManager);
                    _idxPOL = IDX_APOL;
                    _idxCELLT = IDX_ACELLT;
                    _idxSVLVL = IDX_ASVLVL;
                    _idxMODE = IDX_AMODE;
                    break;
                case EnumModulePort.B:
                    base.LoadParameterMap(RidB_MethodParamMap.ResourceManager);
                    _idxPOL = IDX_BPOL;
                    _idxCELLT = IDX_BCELLT;
                    _idxSVLVL = IDX_BSVLVL;
                    _idxMODE = IDX_BMODE;
                    break;
                default:
                    break;
            }
        }

        protected override LCPAR GetComplexParam(string id, MethodData src)
        {
            // Both paired IDs return the same pair because both properties share one parameter.
            // IDs not listed here return null.
            if (id == "CellTemperature" || id == "UseTemperatureControl")
            {
                return new LCPAR()
                {
                    Code = _idxCELLT,
                    Value = src.UseTemperatureControl ? (float)src.CellTemperature : 0,
                };
            }
            if (id == "Polarity")
            {
                return new LCPAR() { Code = _idxPOL, Value = (float)src.PolarityValue };
            }
            if (id == "RecycleThresholdLevel" || id == "RecycleMode")
            {
                LCPAR items = new LCPAR() { Code = _idxSVLVL };
                switch (src.RecycleMode)
                {
                    case MethodData.EnumRecycleMode.Recycle:
                        items.Value = RECYCLE_THRESHOLDLEVEL;
                        break;
                    case MethodData.EnumRecycleMode.Drain:
                        items.Value = DRAIN_THRESHOLDLEVEL;
                        break;
                    case MethodData.EnumRecycleMode.RecycleDrain:
                        // A RecycleDrain threshold of exactly 0 or 9999 is read back by
                        // SetComplexParam as Drain or Recycle.
                        items.Value = (float)src.RecycleThresholdLevel;
                        break;
                }
                return items;
            }
            if (id == "Mode")
            {
                return new LCPAR() { Code = _idxMODE, Value = (float)src.ModeValue };
            }
            return null;
        }

        /// <summary>
        /// Appends the four composite pairs in the order polarity, cell temperature, threshold
        /// level, mode, using the same encodings as GetComplexParam.
        /// </summary>
        protected override void GetComplexParams(MethodData src, List<LCPAR> lcparams)
        {
            LCPAR item1 = new LCPAR();
            item1.Code = _idxPOL;
            item1.Value = (float)src.PolarityValue;
            lcparams.Add(item1);
            LCPAR item2 = new LCPAR();
            item2.Code = _idxCELLT;
            item2.Value = src.UseTemperatureControl ? (float)src.CellTemperature : 0;
            lcparams.Add(item2);
            LCPAR item3 = new LCPAR();
            item3.Code = _idxSVLVL;
            switch (src.RecycleMode)
            {
                case MethodData.EnumRecycleMode.Recycle:
                    item3.Value = RECYCLE_THRESHOLDLEVEL;
                    break;
                case MethodData.EnumRecycleMode.Drain:
                    item3.Value = DRAIN_THRESHOLDLEVEL;
                    break;
                case MethodData.EnumRecycleMode.RecycleDrain:
                    item3.Value = (float)src.RecycleThresholdLevel;
                    break;
            }
            lcparams.Add(item3);
            LCPAR item4 = new LCPAR();
            item4.Code = _idxMODE;
            item4.Value = (float)src.ModeValue;
            lcparams.Add(item4);
        }

        /// <summary>
        /// Returns true when the code is one of the four composite codes and the pair was decoded
        /// into dst, and false otherwise.
        /// </summary>
        protected override bool SetComplexParam(MethodData dst, LCPAR param)
        {
            if (param.Code == this._idxPOL)
            {
                // The float is truncated before the sign test, so -0.5 becomes 0 and decodes as
                // Positive.
                dst.PolarityValue = (int)param.Value;
                return true;
            }
            if (param.Code == this._idxCELLT)
            {
                // A value of 0 turns temperature control off and leaves CellTemperature as it was.
                if (param.Value == 0.0)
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
            if (param.Code == this._idxSVLVL)
            {
                if (param.Value == RECYCLE_THRESHOLDLEVEL)
                {
                    dst.RecycleMode = MethodData.EnumRecycleMode.Recycle;
                }
                else if (param.Value == DRAIN_THRESHOLDLEVEL)
                {
                    dst.RecycleMode = MethodData.EnumRecycleMode.Drain;
                }
                else
                {
                    dst.RecycleMode = MethodData.EnumRecycleMode.RecycleDrain;
                    dst.RecycleThresholdLevel = (double)param.Value;
                }
                return true;
            }
            if (param.Code == this._idxMODE)
            {
                // A value of 1.0 decodes as Preparative. A code such as 3.0 is ignored by
                // ModeValue and leaves Mode unchanged.
                dst.ModeValue = (int)param.Value;
                return true;
            }
            return false;
        }

        protected override void UpdateComplexValues(MethodData dst, ICbmConnection cbm)
        {
            // Decodes polarity, mode and cell temperature the same way SetComplexParam does. The
            // threshold level code is not read here.
            dst.PolarityValue = (int)cbm.Par.GetValue(_idxPOL);
            dst.ModeValue = (int)cbm.Par.GetValue(_idxMODE);
            float param = cbm.Par.GetValue(_idxCELLT);
            if (param == 0)
            {
                dst.UseTemperatureControl = false;
            }
            else
            {
                dst.UseTemperatureControl = true;
                dst.CellTemperature = (double)param;
            }
        }

        /// <summary>
        /// 対象ポートを取得または設定します。
        /// </summary>
        public EnumModulePort ModulePort
        {
            get { return _modulePort; }
            set { _modulePort = value; }
        }
    }
}
