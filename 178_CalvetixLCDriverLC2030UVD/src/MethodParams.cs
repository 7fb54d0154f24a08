/*
 * Converts MethodData settings to and from LCPAR code/value pairs for the device parameter table.
 * LoadParameterMap gives the base class the resource manager that holds the parameter map. The
 * five settings whose encoding is not a plain value copy are handled here: lamp, wavelength mode,
 * polarity, cell temperature and recycle mode. GetComplexParam encodes one property id,
 * GetComplexParams appends all five pairs, SetComplexParam decodes one incoming pair, and
 * UpdateComplexValues reads live values back from a connection. Cell temperature and recycle
 * settings each pack two properties into one code, with special values standing for a mode or an
 * off state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LC2030.UVD.ValDat;

namespace Calvetix.LCDriver.LC2030.UVD
{
    /// <summary>
    /// UVDメソッドパラメータ
    /// </summary>
    class MethodParams : CbmParamManager<MethodData>
    {
        /// <summary>
        /// パラメータマップリソースをロードする
        /// </summary>
        protected override void LoadParameterMap()
        {
            base.LoadParameterMap(UvdA_MethodParamMap.ResourceManager);
        }

        /// <summary>
        /// These codes must match in every method below so that encode, decode and read-back stay
        /// symmetric.
        /// </summary>
        private const int IDX_ALAMP		= 29; // Lamp
        private const int IDX_ADUAL		= 71; // Wavelength mode
        private const int IDX_APOL		= 27; // Polarity
        private const int IDX_ACELLT	= 28; // Cell temp
        private const int IDX_ASVLVL	= 154; // Recycle mode

        // ----------------------------------------------------------------------
        #region パラメータ設定

        /// <summary>
        /// パラメータ設定
        /// </summary>
        /// <param name="id"> ID</param>
        /// <param name="src"> メソッドデータ</param>
        /// <returns>コードと値</returns>
        protected override LCPAR GetComplexParam(string id, MethodData src)
        {
            if (id == "Lamp")
            {
                return new LCPAR { Code = IDX_ALAMP, Value = src.LampValue };
            }

            if (id == "WavelengthMode")
            {
                // Dual is WavelengthMode minus one, so Single (1) is sent as 0 and Dual (2) is
                // sent as 1.
                return new LCPAR { Code = IDX_ADUAL, Value = src.Dual };
            }

            if (id == "Polarity")
            {
                // PolarityValue is -1 for Reversed and 1 otherwise.
                return new LCPAR { Code = IDX_APOL, Value = src.PolarityValue };
            }

            // Both property ids produce the same combined pair, because the two properties share
            // one code.
            if ((id == "CellTemperature") || (id == "UseTemperatureControl"))
            {
                // Control off is sent as 0. For example, control on at 40.0 sends 40, while
                // control off sends 0 whatever CellTemperature holds.
                return new LCPAR { Code = IDX_ACELLT, Value = src.UseTemperatureControl ? (float)src.CellTemperature : 0 };
            }

            // Recycle mode and threshold share one code: 0 means Recycle, 1 means Drain, and any
            // other value is the RecycleDrain threshold.
            if ((id == "RecycleThresholdLevel") || (id == "RecycleMode"))
            {
                LCPAR param = new LCPAR { Code = IDX_ASVLVL };
                
                switch (src.RecycleMode)
                {
                    case MethodData.EnumRecycleMode.Recycle: // 循環
                        param.Value = 0;
                        break;
                    
                    case MethodData.EnumRecycleMode.Drain: // 排液
                        param.Value = 1;
                        break;

                    case MethodData.EnumRecycleMode.RecycleDrain: // 循環と排液(循環を排液に切り替え)
                        // On decode, only values other than 0 and 1 come back as RecycleDrain.
                        param.Value = (float) src.RecycleThresholdLevel;
                        break;
                }

                return param;
            }

            // Null tells the caller that this id is not one of the combined parameters handled
            // here.
            return null;
        }

		/// <summary>
		/// パラメータ設定
		/// </summary>
		/// <param name="src"> メソッドデータ</param>
		/// <param name="lcparams"> コードと値</param>
        protected override void GetComplexParams(MethodData src, List<LCPAR> lcparams)
        {
            // ランプタイプ(field)
            lcparams.Add(new LCPAR { Code = IDX_ALAMP, Value = src.LampValue });

            // Single/Dual(field)
            lcparams.Add(new LCPAR { Code = IDX_ADUAL, Value = src.Dual });

            // Polarity
            lcparams.Add(new LCPAR { Code = IDX_APOL, Value = src.PolarityValue });
            
            // Cell temp(field)
            lcparams.Add(new LCPAR { Code = IDX_ACELLT, Value = src.UseTemperatureControl ? (float)src.CellTemperature : 0 });

            // Recycle mode...
            LCPAR param_145 = new LCPAR { Code = IDX_ASVLVL };

            switch (src.RecycleMode)
            {
                case MethodData.EnumRecycleMode.Recycle: // 循環
                    param_145.Value = 0;
                    break;

                case MethodData.EnumRecycleMode.Drain: // 排液
                    param_145.Value = 1;
                    break;

                case MethodData.EnumRecycleMode.RecycleDrain: // 循環と排液(循環を排液に切り替え)
                    param_145.Value = (float)src.RecycleThresholdLevel;
                    break;
            }

            // The recycle pair is appended last, so this method adds five entries to lcparams.
            lcparams.Add(param_145);
        }

		/// <summary>
		/// パラメータ設定
		/// </summary>
		/// <param name="dst"> メソッドデータ</param>
		/// <param name="param"> LCPAR</param>
		/// <returns>設定結果</returns>
		protected override bool SetComplexParam(MethodData dst, LCPAR param)
        {
            if (param.Code == IDX_ALAMP)
            {
                // The cast truncates the float. The LampValue setter ignores numbers not defined
                // in EnumLampType, leaving Lamp unchanged, but true is still returned.
                dst.LampValue = (int)param.Value;
                return true;
            }

            if (param.Code == IDX_ADUAL)
            {
                // For example, 1 sets WavelengthMode to 2 (Dual).
                dst.Dual = (int)param.Value;
                return true;
            }

            if (param.Code == IDX_APOL)
            {
                // Any negative value gives Reversed, and zero or a positive value gives Positive.
                dst.PolarityValue = (int)param.Value;
                return true;
            }

            if (param.Code == IDX_ACELLT)
            {
                // Zero means control off, and CellTemperature keeps its previous value.
                if (param.Value == 0)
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

            if (param.Code == IDX_ASVLVL)
            {
                // These are exact float comparisons against 0 and 1.
                if (param.Value == 0)
                {
                    dst.RecycleMode = MethodData.EnumRecycleMode.Recycle;
                }
                else if (param.Value == 1)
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

            // False tells the caller that the code is not one of the five combined codes.
            return false;
        }

        /// <summary>
        /// OLP-10と連携する場合はメソッドに値を逆流
        /// </summary>
        /// <param name="dst"> メソッドデータ</param>
        /// <param name="cbm"> CbmConnection</param>
        protected override void UpdateComplexValues(MethodData dst, ICbmConnection cbm)
        {
            // Recycle mode is not read back here, so RecycleMode and RecycleThresholdLevel keep
            // their current method values.
            dst.LampValue = (int)cbm.Par.GetValue(IDX_ALAMP);
            
            dst.Dual = (int)cbm.Par.GetValue(IDX_ADUAL);
            dst.PolarityValue = (int)cbm.Par.GetValue(IDX_APOL);
            
            float cellTemperature = cbm.Par.GetValue(IDX_ACELLT);

            // Uses the same zero-means-off rule as SetComplexParam.
            if (cellTemperature == 0)
            {
                dst.UseTemperatureControl = false;
            }
            else
            {
                dst.UseTemperatureControl = true;
                dst.CellTemperature = cellTemperature;
            }
        }

        #endregion
        // ----------------------------------------------------------------------
    }
}
