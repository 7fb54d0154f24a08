/*
 * Converts a MethodData to and from LCPAR code and value pairs for a module on port A or B,
 * handling four settings whose encoding is not a plain one-to-one copy. LoadParameterMap reads
 * ModulePort to choose the resource map and the four parameter codes, so the port must be set
 * before it runs; until then the port A codes are used. The single and bulk outbound conversions
 * and both inbound paths share the same encodings. These are Dual for the wavelength mode, a
 * signed polarity, a cell temperature where 0 means control off, and one recycle value that
 * carries either a mode or a threshold.
 */
using System.Collections.Generic;

using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData;
using LCPAR = Calvetix.LCDriver.CbmNet.LCPAR;

namespace Calvetix.BELRARO.CBM20A.UVD
{
    /// <summary>
    /// cbmパラメータ情報クラス
    /// </summary>
    internal class MethodParams : CbmParamManager<MethodData>
    {
        #region フィールド
        /// <summary>
        /// Fixed parameter codes of the four specially handled settings, one set for port A and one
        /// for port B.
        /// </summary>
        private const int IDX_ADUAL = 71;
        private const int IDX_BDUAL = 105;
        private const int IDX_APOL = 27;
        private const int IDX_BPOL = 44;
        private const int IDX_ACELLT = 28;
        private const int IDX_BCELLT = 45;
        private const int IDX_ASVLVL = 154;
        private const int IDX_BSVLVL = 162;

        private EnumModulePort _modulePort;
        /// <summary>
        /// These start at the port A codes and are swapped by LoadParameterMap; each int constant
        /// fits in a short, so the implicit conversion compiles.
        /// </summary>
        private short _idxDUAL = IDX_ADUAL;
        private short _idxPOL = IDX_APOL;
        private short _idxCELLT = IDX_ACELLT;
        private short _idxSVLVL = IDX_ASVLVL;
        #endregion

        #region CbmParamManagerで処理対象外のCbmパラメータを処理するメソッド
        /// <summary>
        /// カスタムパラメータマップのロード
        /// </summary>
        protected override void LoadParameterMap()
        {
            // A port other than A or B loads no map and leaves the codes from the previous load,
            // or the port A defaults.
            switch (ModulePort)
            {
                case EnumModulePort.A: // A
                    LoadParameterMap(Calvetix.BELRARO.CBM20A.UVD.ValDat.UvdA_MethodParamMap.ResourceManager);
                    // ID変更
                     _idxDUAL = IDX_ADUAL;
                     _idxPOL = IDX_APOL;
                     _idxCELLT = IDX_ACELLT;
                     _idxSVLVL = IDX_ASVLVL;
                    break;
                case EnumModulePort.B: // B
                    LoadParameterMap(Calvetix.BELRARO.CBM20A.UVD.ValDat.UvdB_MethodParamMap.ResourceManager);
                    // ID変更
                     _idxDUAL = IDX_BDUAL;
                     _idxPOL = IDX_BPOL;
                     _idxCELLT = IDX_BCELLT;
                     _idxSVLVL = IDX_BSVLVL;
                    break;
            }
        }

        /// <summary>
        /// 独自のCBmパラメータを返す
        /// </summary>
        /// <remarks>
        /// 以下のパラメータはClassデータ内部で独自に処理を行う
        /// 
        /// WavelengthMode
        /// Polarity
        /// CellTemperature
        /// UseTemperatureControl
        /// RecycleThresholdLevel
        /// RecycleMode
        /// </remarks>
        /// <param name="id"></param>
        /// <param name="src"></param>
        /// <returns></returns>
        protected override LCPAR GetComplexParam(string id, MethodData src)
        {
            // Each recognised id maps to one LCPAR; any other id returns null.
            if (id == "WavelengthMode")
            {
                return new LCPAR() { Code = _idxDUAL, Value = (float)src.Dual };
            }
            if (id == "Polarity")
            {
                return new LCPAR() { Code = _idxPOL, Value = (float)src.PolarityValue };
            }
            // Both ids share one code: the temperature is sent when control is on and 0 otherwise,
            // so UseTemperatureControl false with CellTemperature 40 sends 0.
            if (id == "CellTemperature" || id == "UseTemperatureControl")
            {
                return new LCPAR() { Code = _idxCELLT,
                    Value = (src.UseTemperatureControl) ? (float)src.CellTemperature : 0F };
            }
            if (id == "RecycleThresholdLevel" || id == "RecycleMode")
            {
                // One code carries both mode and threshold: Recycle sends 0, Drain sends 1 and
                // RecycleDrain sends the threshold, for example 0.5. On reading, 0 and 1 always
                // become Recycle and Drain, so a RecycleDrain threshold of exactly 0 or 1 comes
                // back as one of those modes.
                LCPAR lcpar = new LCPAR();
                lcpar.Code = _idxSVLVL;
                switch (src.RecycleMode)
                {
                    case MethodData.EnumRecycleMode.Recycle:
                        lcpar.Value = 0F; break;
                    case MethodData.EnumRecycleMode.Drain:
                        lcpar.Value = 1F; break;
                    case MethodData.EnumRecycleMode.RecycleDrain:
                        lcpar.Value = (float)src.RecycleThresholdLevel; break;
                }

                return lcpar;
            }
            return null;
        }

        /// <summary>
        /// 独自のCBmパラメータを一括で返す
        /// </summary>
        /// <remarks>
        /// 追加された独自Cbmパラメータがあったら、追加する
        /// </remarks>
        /// <param name="src"></param>
        /// <param name="lcparams"></param>
        protected override void GetComplexParams(MethodData src, List<LCPAR> lcparams)
        {
            // Appends the four values in a fixed order with the same encodings as GetComplexParam,
            // so a change to any encoding has to be made in both methods to keep them matching.
            LCPAR para = new LCPAR();
            para.Code = _idxDUAL;
            para.Value = (float)src.Dual;
            lcparams.Add(para);

            LCPAR para2 = new LCPAR();
            para2.Code = _idxPOL;
            para2.Value = (float)src.PolarityValue;
            lcparams.Add(para2);

            LCPAR para3 = new LCPAR();
            para3.Code = _idxCELLT;
            para3.Value = (src.UseTemperatureControl) ? (float)src.CellTemperature : 0F;
            lcparams.Add(para3);

            LCPAR para4 = new LCPAR();
            para4.Code = _idxSVLVL;
            switch (src.RecycleMode)
            {
                case MethodData.EnumRecycleMode.Recycle:
                    para4.Value = 0F; break;
                case MethodData.EnumRecycleMode.Drain:
                    para4.Value = 1F; break;
                case MethodData.EnumRecycleMode.RecycleDrain:
                    para4.Value = (float)src.RecycleThresholdLevel; break;
            }

            lcparams.Add(para4);
        }

        /// <summary>
        /// 画面パラメータにデータベースのCbmパラメータを設定する
        /// </summary>
        /// <remarks>
        /// CbmParamManagerに任せなかった処理を記述する箇所
        /// </remarks>
        /// <param name="dst"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        protected override bool SetComplexParam(MethodData dst, LCPAR param)
        {
            // Returns true only when the code is one of the four special codes; the float is
            // truncated by the int cast, so 1.9 gives Dual 1.
            if (param.Code == _idxDUAL)
            {
                dst.Dual = (int)param.Value;
                return true;
            }

            if (param.Code == _idxPOL)
            {
                dst.PolarityValue = (int)param.Value;
                return true;
            }

            if (param.Code == _idxCELLT)
            {
                // A value of 0 turns control off and leaves CellTemperature as it was; any other
                // value turns control on and stores that temperature.
                if (param.Value == 0F)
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

            if (param.Code == _idxSVLVL)
            {
                // 0 : Recycle
                // 1 : Drain
                // 他 : Recycle & Drain

                if (param.Value == 0F)
                {
                    dst.RecycleMode = MethodData.EnumRecycleMode.Recycle;
                }
                else if (param.Value == 1F)
                {
                    dst.RecycleMode = MethodData.EnumRecycleMode.Drain;
                }
                else
                {
                    dst.RecycleMode = MethodData.EnumRecycleMode.RecycleDrain;
                    dst.RecycleThresholdLevel = param.Value;
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// cbmから画面パラメータを更新する
        /// </summary>
        /// <param name="dst"></param>
        /// <param name="cbm"></param>
        protected override void UpdateComplexValues(MethodData dst, ICbmConnection cbm)
        {
            // Reads the same four codes directly from the connection's parameter set and decodes
            // them as SetComplexParam does, overwriting the matching MethodData fields.
            dst.Dual = (int)cbm.Par.GetValue(_idxDUAL);

            dst.PolarityValue = (int)cbm.Par.GetValue(_idxPOL);

            float TempCode = cbm.Par.GetValue(_idxCELLT);

            if (TempCode == 0F )
            {
                dst.UseTemperatureControl = false;
            }
            else
            {
                dst.UseTemperatureControl = true;
                dst.CellTemperature = TempCode;
            }

            // The recycle value is read back the same way as in SetComplexParam.
            float RecycleCode = cbm.Par.GetValue(_idxSVLVL);

            if (RecycleCode == 0F)
            {
                dst.RecycleMode = MethodData.EnumRecycleMode.Recycle;
            }
            else if (RecycleCode == 1F)
            {
                dst.RecycleMode = MethodData.EnumRecycleMode.Drain;
            }
            else
            {
                dst.RecycleMode = MethodData.EnumRecycleMode.RecycleDrain;
                dst.RecycleThresholdLevel = RecycleCode;
            }

        }
        #endregion
        /// <summary>
        /// モジュールポートの取得と設定
        /// </summary>
        public EnumModulePort ModulePort
        {
            // Only a stored field; changing it has no effect on the parameter codes until
            // LoadParameterMap runs again.
            get { return this._modulePort; }
            set { this._modulePort = value; }
        }
    }
}
