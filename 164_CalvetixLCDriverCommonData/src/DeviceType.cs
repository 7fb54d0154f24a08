/*
 * Converts between integrated LC model enum values and their display strings, sorts models into
 * families (MT, Plus, 2040), converts pump module names to pump enum values and back, and reports
 * which pump features apply to a given pump type and valve setup. All members are stateless static
 * functions that switch on their input, so they share no state and can be called in any order. The
 * model and pump converters come in forward and reverse pairs, and the listed values round-trip
 * through each pair.
 */
using System;
using Calvetix.LCDriver;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CommonData {
    /// <summary>
    /// Type of device.
    /// </summary>
    /// <remarks>
    ///   [Warning] It's META data that we attach to the file.
    ///             When we change this definition, it is necessary to make a plan that considers the treatment about METADATA files anothers developers also have created (I was created).
    ///             Moreover it is necessary to make working environments notifying we make any changes of these definitions,
    ///             And must not use this definition file around any other my Implements.
    /// </remarks>
    public static class DeviceType {
        #region Device Type
        /// <summary>
        /// Gets the device name.
        /// </summary>
        /// <param name="type">Target device type</param>
        /// <returns>Device name</returns>
        public static string ToModelString(EnumIntegratedLCModel type) {
            // Each listed model gets one fixed string, and FromIntegratedLCModelString turns every
            // one of them back into the same enum value. A maintainer who adds a model must add it
            // to both switches.
            switch (type) {
                case EnumIntegratedLCModel.LC2030:
                    return "LC-2030";
                case EnumIntegratedLCModel.LC2030C:
                    return "LC-2030C";
                case EnumIntegratedLCModel.LC2030C3D:
                    return "LC-2030C 3D";
                case EnumIntegratedLCModel.LC2040C:
                    return "LC-2040C";
                case EnumIntegratedLCModel.LC2040C3D:
                    return "LC-2040C 3D";
                case EnumIntegratedLCModel.LC2030CS:
                    return "ExionLC 100";
                case EnumIntegratedLCModel.LC2030CLT:
                    return "LC-2030C LT";
                case EnumIntegratedLCModel.LC2040CLT:
                    return "LC-2040C LT";
                case EnumIntegratedLCModel.LC2040CMT:
                    return "LC-2040C MT";
                case EnumIntegratedLCModel.LC2040C3DMT:
                    return "LC-2040C 3D MT";
                case EnumIntegratedLCModel.LC2030Plus:
                    return "LC-2030+";
                case EnumIntegratedLCModel.LC2030CPlus:
                    return "LC-2030C+";
                case EnumIntegratedLCModel.LC2030C3DPlus:
                    return "LC-2030C 3D+";
                case EnumIntegratedLCModel.LC2040CPlus:
                    return "LC-2040C+";
                case EnumIntegratedLCModel.LC2040C3DPlus:
                    return "LC-2040C 3D+";
                case EnumIntegratedLCModel.LC2030CLTPlus:
                    return "LC-2030C LT+";
                case EnumIntegratedLCModel.LC2040CLTPlus:
                    return "LC-2040C LT+";
                case EnumIntegratedLCModel.LC2040CMTPlus:
                    return "LC-2040C MT+";
                case EnumIntegratedLCModel.LC2040C3DMTPlus:
                    return "LC-2040C 3D MT+";
                // Unknown and any enum value not listed here return an empty string, not an
                // exception. FromIntegratedLCModelString turns that empty string into Unknown, so
                // an unlisted model round-trips to Unknown.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Convert from model string to EnumIntegratedLCModel
        /// </summary>
        /// <param name="model">Device model</param>
        /// <returns>Converted result</returns>
        public static EnumIntegratedLCModel FromIntegratedLCModelString(string model) {
            // Null and empty input, including the empty string from ToModelString's default
            // branch, end here as Unknown before the switch runs.
            if (string.IsNullOrEmpty(model)) {
                return EnumIntegratedLCModel.Unknown;
            }

            // A string switch needs an exact, case-sensitive match. For example, "lc-2030" or
            // "LC-2030 " with a trailing space falls through to Unknown.
            switch (model) {
                case "LC-2030":
                    return EnumIntegratedLCModel.LC2030;
                case "LC-2030C":
                    return EnumIntegratedLCModel.LC2030C;
                case "LC-2030C 3D":
                    return EnumIntegratedLCModel.LC2030C3D;
                case "LC-2040C":
                    return EnumIntegratedLCModel.LC2040C;
                case "LC-2040C 3D":
                    return EnumIntegratedLCModel.LC2040C3D;
                case "ExionLC 100":
                    return EnumIntegratedLCModel.LC2030CS;
                case "LC-2030C LT":
                    return EnumIntegratedLCModel.LC2030CLT;
                case "LC-2040C LT":
                    return EnumIntegratedLCModel.LC2040CLT;
                case "LC-2040C MT":
                    return EnumIntegratedLCModel.LC2040CMT;
                case "LC-2040C 3D MT":
                    return EnumIntegratedLCModel.LC2040C3DMT;
                case "LC-2030+":
                    return EnumIntegratedLCModel.LC2030Plus;
                case "LC-2030C+":
                    return EnumIntegratedLCModel.LC2030CPlus;
                case "LC-2030C 3D+":
                    return EnumIntegratedLCModel.LC2030C3DPlus;
                case "LC-2040C+":
                    return EnumIntegratedLCModel.LC2040CPlus;
                case "LC-2040C 3D+":
                    return EnumIntegratedLCModel.LC2040C3DPlus;
                case "LC-2030C LT+":
                    return EnumIntegratedLCModel.LC2030CLTPlus;
                case "LC-2040C LT+":
                    return EnumIntegratedLCModel.LC2040CLTPlus;
                case "LC-2040C MT+":
                    return EnumIntegratedLCModel.LC2040CMTPlus;
                // Two spellings, with and without the space after "C", are accepted for this
                // model. ToModelString only produces the spaced form, so the other spelling reads
                // in but is never written back.
                case "LC-2040C 3D MT+":
                case "LC-2040C3D MT+":
                    return EnumIntegratedLCModel.LC2040C3DMTPlus;
                default:
                    return EnumIntegratedLCModel.Unknown;
            }
        }

        /// <summary>
        /// Judge whether it is a MT model.
        /// </summary>
        /// <param name="type">device type</param>
        /// <returns>
        /// true: MT model
        /// false: other
        /// </returns>
        public static bool IsMTModel(EnumIntegratedLCModel type) {
            // The MT family has four members here, the two MT models and their Plus versions.
            // Every other value, Unknown included, returns false.
            switch (type) {
                case EnumIntegratedLCModel.LC2040CMT:
                case EnumIntegratedLCModel.LC2040C3DMT:
                case EnumIntegratedLCModel.LC2040CMTPlus:
                case EnumIntegratedLCModel.LC2040C3DMTPlus:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Judge whether it is a Plus model.
        /// </summary>
        /// <param name="type">device type</param>
        /// <returns>
        /// true: Plus model
        /// false: other
        /// </returns>
        public static bool IsPlusModel(EnumIntegratedLCModel type) {
            // Unlike the other checks, this one compares the enum's underlying integers against an
            // inclusive range instead of naming members. LC2030Plus and LC2040C3DMTPlus are
            // themselves Plus. Any member whose number falls between them also counts as Plus, and
            // any member numbered outside them does not, whatever its name. Changing the enum's
            // numbering therefore changes this answer without any edit here.
            if ((int)type < (int)EnumIntegratedLCModel.LC2030Plus || (int)type > (int)EnumIntegratedLCModel.LC2040C3DMTPlus) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Check 2040
        /// </summary>
        /// <param name="type">EnumIntegratedLCModel</param>
        /// <returns>Check result.</returns>
        public static bool Is2040(EnumIntegratedLCModel type) {
            // The ten values listed here are the LC2040 base, 3D, LT and MT variants and their
            // Plus versions. Any other value falls out of the switch to false.
            switch (type) {
                case EnumIntegratedLCModel.LC2040C:
                case EnumIntegratedLCModel.LC2040C3D:
                case EnumIntegratedLCModel.LC2040CLT:
                case EnumIntegratedLCModel.LC2040CMT:
                case EnumIntegratedLCModel.LC2040C3DMT:
                case EnumIntegratedLCModel.LC2040CPlus:
                case EnumIntegratedLCModel.LC2040C3DPlus:
                case EnumIntegratedLCModel.LC2040CLTPlus:
                case EnumIntegratedLCModel.LC2040CMTPlus:
                case EnumIntegratedLCModel.LC2040C3DMTPlus:
                    return true;
            }

            return false;
        }
        #endregion

        /// <summary>
        /// Convert ModuleName -> EnumPumpType 
        /// </summary>
        public static EnumPumpType ConvertToEnumPumpType(string pumpTypeString) {
            // The static string.Equals compares ordinally and case-sensitively, and a null
            // argument simply fails to match. The checks run in order, and the first matching
            // module name decides the result. No match, null included, gives Unknown. This method
            // never returns LC20AP, LC20AR or the OEM2 variants.
            if (string.Equals(pumpTypeString, ComponentName.Module_LC30AD)) {
                return EnumPumpType.LC30AD;
            }
            if (string.Equals(pumpTypeString, ComponentName.Module_LC20AD)) {
                return EnumPumpType.LC20AD;
            }
            if (string.Equals(pumpTypeString, ComponentName.Module_LC20AT)) {
                return EnumPumpType.LC20AT;
            }
            if (string.Equals(pumpTypeString, ComponentName.Module_LC20ADXR)) {
                return EnumPumpType.LC20ADXR;
            }
            if (string.Equals(pumpTypeString, ComponentName.Module_LC20Ai)) {
                return EnumPumpType.LC20Ai;
            }
            if (string.Equals(pumpTypeString, ComponentName.Module_LC20AB)) {
                return EnumPumpType.LC20AB;
            }
            if (string.Equals(pumpTypeString, ComponentName.Module_LC40D)) {
                return EnumPumpType.LC40D;
            }
            if (string.Equals(pumpTypeString, ComponentName.Module_LC40DXR)) {
                return EnumPumpType.LC40DXR;
            }
            if (string.Equals(pumpTypeString, ComponentName.Module_LC40BXR)) {
                return EnumPumpType.LC40BXR;
            }
            return EnumPumpType.Unknown;
        }

        /// <summary>
        /// Convert EnumPumpType -> ModuleName
        /// </summary>
        public static string ConvertToPumpTypeString(EnumPumpType enumPumpType) {
            // This is the reverse of ConvertToEnumPumpType for the nine pump types listed. Unknown
            // breaks out on purpose, and values with no case here also fall through to the empty
            // string below, such as LC30AD_OEM2 or LC20AP.
            switch (enumPumpType) {
                case EnumPumpType.Unknown:
                    break;
                case EnumPumpType.LC30AD:
                    return ComponentName.Module_LC30AD;
                case EnumPumpType.LC20AD:
                    return ComponentName.Module_LC20AD;
                case EnumPumpType.LC20AT:
                    return ComponentName.Module_LC20AT;
                case EnumPumpType.LC20ADXR:
                    return ComponentName.Module_LC20ADXR;
                case EnumPumpType.LC20Ai:
                    return ComponentName.Module_LC20Ai;
                case EnumPumpType.LC20AB:
                    return ComponentName.Module_LC20AB;
                case EnumPumpType.LC40D:
                    return ComponentName.Module_LC40D;
                case EnumPumpType.LC40DXR:
                    return ComponentName.Module_LC40DXR;
                case EnumPumpType.LC40BXR:
                    return ComponentName.Module_LC40BXR;
            }
            return "";
        }

        /// <summary>
        /// Check whether constant pressure mode is enabled
        /// </summary>
        public static bool IsConstantPressureModeEnabled(EnumPumpType model) {
            // The logic is inverted: only these three pump types are excluded. Every other value,
            // including Unknown and any pump type added later, counts as supporting constant
            // pressure mode.
            switch (model) {
                case EnumPumpType.LC30AD:    // LC-30AD(2014.8)以降に対応
                case EnumPumpType.LC20AB:    // LC-20AB対応で追加
                case EnumPumpType.LC40BXR:   // LC-40BXR対応で追加
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// LPGE
        /// </summary>
        public static bool IsLPGEModeEnabled(EnumPumpType pumpType, EnumSolenoidValveModel internalValveModel, EnumSolenoidValveModel externalValveModel) {

            // Only these eight pump types can use LPGE mode, and only with a suitable valve. The
            // valve can be the internal LPGE unit or one of three external valve models. For any
            // other pump type the valves are ignored and the result is false.
            switch (pumpType)
            {
                case EnumPumpType.LC30AD:
                case EnumPumpType.LC20AD:
                case EnumPumpType.LC20ADXR:
                case EnumPumpType.LC20Ai:
                case EnumPumpType.LC40D:
                case EnumPumpType.LC40DXR:
                case EnumPumpType.LC30AD_OEM2:
                case EnumPumpType.LC20ADXR_OEM2:
                    if (internalValveModel == EnumSolenoidValveModel.LPGEUnit)
                    {
                        return true;
                    }
                    else if (externalValveModel == EnumSolenoidValveModel.FCV10AL || externalValveModel == EnumSolenoidValveModel.FCV10ALvp || externalValveModel == EnumSolenoidValveModel.FCV200AL)
                    {
                        return true;
                    }
                    return false;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Binary pump
        /// </summary>
        public static bool IsBinaryPump(EnumPumpType pumpType) {
            // Only LC20AB counts as a binary pump. Every other value, Unknown included, returns
            // false.
            switch (pumpType) {
                case EnumPumpType.LC20AB:
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Solvent blending
        /// </summary>
        public static bool IsSolventBlendingEnabled(EnumPumpType model, EnumSolenoidValveModel internalValveModel, EnumSolenoidValveModel externalValveModel) {
            // Solvent blending depends on both the pump family and the valves, and only the LC40D
            // and LC30AD families can return true. The LC40D family needs the internal LPGE unit.
            // The LC30AD family also accepts the external FCV10AL or FCV10ALvp.
            switch (model) {
                case EnumPumpType.LC40D:
                case EnumPumpType.LC40DXR:
                    // LC-40Dシリーズは、LPGE内蔵の場合のみ設置が可能
                    if (internalValveModel == EnumSolenoidValveModel.LPGEUnit)
                    {
                        return true;
                    }
                    return false;
                case EnumPumpType.LC30AD:
                case EnumPumpType.LC30AD_OEM2:
                    // LC-30ADシリーズは、LPGE内蔵されるか外付けの低圧グラジエントバルブを使用する場合は設置が可能
                    if (internalValveModel == EnumSolenoidValveModel.LPGEUnit ||
                        externalValveModel == EnumSolenoidValveModel.FCV10AL || externalValveModel == EnumSolenoidValveModel.FCV10ALvp
                       )
                    {
                        return true;
                    }
                    return false;

                // These explicit cases fall through to the default branch and give the same false
                // result. They list the known pump types that never support blending.
                case EnumPumpType.Unknown:
                case EnumPumpType.LC20AD:
                case EnumPumpType.LC20ADXR:
                case EnumPumpType.LC20AD_OEM2:
                case EnumPumpType.LC20Ai:
                case EnumPumpType.LC20AB:   // LC-20AB対応で追加
                case EnumPumpType.LC40BXR:  // LC-40BXR対応で追加
                default:
                    return false;
            }
        }
        /// <summary>
        /// Compressibility setting
        /// </summary>
        public static bool IsCompressibilitySettingEnabled(EnumPumpType model) {
            // The eight pump types listed here get the compressibility setting, including LC20AP
            // and LC20AR, which the module-name converters never produce. LC20AD, the OEM2
            // variants and Unknown return false.
            switch (model) {
                case EnumPumpType.LC30AD:    // LC-30ADと
                case EnumPumpType.LC20ADXR:  // LC-20ADXR と
                case EnumPumpType.LC20Ai:    // LC-20ADiを流速48mL/min対応する場合は、New Inlet CVユニットに合わせて圧縮率の射束も変更にする。
                case EnumPumpType.LC40D:     // New Inlet CVユニットを搭載できるLC-40Dは対象に
                case EnumPumpType.LC40DXR:   // LC-40DXRも対象
                case EnumPumpType.LC40BXR:   // New Inlet CVユニットを搭載できるLC-40BXRは対象に
                case EnumPumpType.LC20AP:    // LC-20APとLC-20ARも油圧感覚対応で圧縮率を反映する
                case EnumPumpType.LC20AR:    
                    return true;
                default: 
                    return false;
            }
        }

        /// <summary>
        /// Check whether multi mobile phase settings is enabled
        /// </summary>
        /// <param name="model">EnumPumpType</param>
        /// <returns>true... Enabled false... Disabled</returns>
        public static bool IsMultiMobilePhaseSettingsEnabled(EnumPumpType model) {
            // Only LC30AD, LC40D and LC40DXR support multiple mobile phase settings. This list is
            // narrower than IsSolventBlendingEnabled: LC30AD_OEM2 returns false here even though
            // it can blend.
            switch (model) {
                case EnumPumpType.LC30AD:
                case EnumPumpType.LC40D:
                case EnumPumpType.LC40DXR:
                    return true;
                default:
                    return false;
            }
        }
    }
}
