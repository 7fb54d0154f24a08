/*
 * Resolves display text for enum values, keyed by the enum's type name and member name. Get(Enum)
 * splits a value into those two names and hands them to Get(string, string). That method handles a
 * fixed set of type names itself: the PreviewRun status, whose text depends on an optional
 * setting, and several AOC, pressure and input-range types, whose text is a number formatted from
 * an in-class table keyed "TypeName_Member". Any pair not matched there, including a special type
 * whose key is missing from its table, falls back to a DefaultEnumResourceProvider over
 * EnumResource.ResourceManager. GetGCModelName skips the special cases and asks that default
 * provider directly for both culture-specific and invariant text.
 */
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using System.Collections.Generic;
using System;

namespace Calvetix.GCDriver.GC2030Definitions
{
    /// <summary>
    /// GC列挙型定義のメタデーターをアプリケーションの辞書から取得するクラスの実装
    /// </summary>
    ///<remarks>
    ///列挙型名、項目名とリソース辞書との関係は以下のとおり。
    ///列挙型名＋"_"＋項目名　
    /// </remarks>
    public class GCZEnumResourceProvider : IEnumResourceProvider
    {
        /// <summary>
        /// Created with the provider and never replaced here; its ChangeStatusDisplayStringPreview
        /// flag is read on every PreviewRun lookup, so the result follows whatever the flag holds
        /// at call time.
        /// </summary>
        GC2030OptionalSettings _settings = new GC2030OptionalSettings();

        #region GCModel


        /// <summary>
        /// 列挙値のリソーステキストを取得する。
        /// </summary>
        /// <param name="value">列挙値</param>
        /// <returns>リソーステキスト</returns>
        public string Get(Enum value)
        {
            // A null value throws on GetType. Type.Name carries no namespace, so two enums with
            // the same simple name share resource keys.
            Type enumType = value.GetType();
            string enumTypeName = enumType.Name;
            // For a value with no named member, ToString gives its number, so the key becomes the
            // type name plus "_5", for example, and normally lands in the default provider.
            string enumName = value.ToString();

            return Get(enumTypeName, enumName);
        }

        /// <summary>
        /// GCモデルのリソースを取得する。
        /// </summary>
        /// <param name="model">GCモデル</param>
        /// <param name="modelDisplay">GCモデルの文字列</param>
        /// <param name="modelDisplayInvariant">文化圏に依存しない文字表記</param>
        public void GetGCModelName(EGCZModel model, out string modelDisplay, out string modelDisplayInvariant)
        {
            // Unlike Get(string, string), this goes straight to the default provider, so no
            // special case applies to EGCZModel; both outputs use the same type and member key.
            Type enumType = model.GetType();
            modelDisplay = _defaultProvider.Get(enumType.Name, model.ToString());
            modelDisplayInvariant = _defaultProvider.GetInvariant(enumType.Name, model.ToString());
        }

        #endregion


        #region Get Application Resource

        /// <summary>
        /// Fallback for every pair the tables below do not cover, and the only source used by
        /// GetGCModelName.
        /// </summary>
        private DefaultEnumResourceProvider _defaultProvider = new DefaultEnumResourceProvider(EnumResource.ResourceManager);

        //Vial体積取得定義リソースマップ
        private Dictionary<string, ValueResource> _aocVialTypeResources = new Dictionary<string, ValueResource>
        {
            { "AOCVialType_Vial1_5ml", new ValueResource(1.5, "{0:f1}") },
            { "AOCVialType_Vial4ml" ,new ValueResource(4.0,"{0:f1}")}
        };

        //シリンジ洗浄量取得定義リソースマップ
        private Dictionary<string, ValueResource> _aocWashingVolumeResources = new Dictionary<string, ValueResource>
        {
            { "AOCWashingVolume_nL500_Percent60", new ValueResource(0.3,EnumResource.AOCWashingVolume_nL_Format) },
            { "AOCWashingVolume_nL500_Percent80", new ValueResource(0.4,EnumResource.AOCWashingVolume_nL_Format) },
            { "AOCWashingVolume_uL10_Percent60", new ValueResource(6,EnumResource.AOCWashingVolume_uL_Format) },
            { "AOCWashingVolume_uL10_Percent80", new ValueResource(8,EnumResource.AOCWashingVolume_uL_Format) },
            { "AOCWashingVolume_uL250_Percent60", new ValueResource(150,EnumResource.AOCWashingVolume_uL_Format) },
            { "AOCWashingVolume_uL250_Percent80", new ValueResource(200,EnumResource.AOCWashingVolume_uL_Format) },
            { "AOCWashingVolume_uL5_Percent60", new ValueResource(3,EnumResource.AOCWashingVolume_uL_Format)},
            { "AOCWashingVolume_uL5_Percent80", new ValueResource(4,EnumResource.AOCWashingVolume_uL_Format) },
            { "AOCWashingVolume_uL50_Percent60", new ValueResource(30,EnumResource.AOCWashingVolume_uL_Format) },
            { "AOCWashingVolume_uL50_Percent80", new ValueResource(40,EnumResource.AOCWashingVolume_uL_Format) },
        };

        //シリンジサイズ取得定義リソースマップ
        private Dictionary<string, ValueResource> _aocSyrSizeResourcces = new Dictionary<string, ValueResource>
        {
            { "AOCSyringeSize_nL500", new ValueResource(0.5,"{0:f1}") },
            { "AOCSyringeSize_uL10",  new ValueResource(10, "{0:f0}") },
            { "AOCSyringeSize_uL250", new ValueResource(250, "{0:f0}") },
            { "AOCSyringeSize_uL5",   new ValueResource(5,"{0:f0}") },
            { "AOCSyringeSize_uL50",  new ValueResource(50, "{0:f0}") },
        };

        //Primary Pressure Min-Maxの取得定義
        private Dictionary<string, MinMaxValueResource> _flowPrimPressMinMaxResources = new Dictionary<string, MinMaxValueResource>()
        {
            { "PrimaryPressure_Bar_e400", new MinMaxValueResource(3, 5, EnumResource.PrimaryPressure_Bar_Format) },
            { "PrimaryPressure_Bar_e600", new MinMaxValueResource(5, 9, EnumResource.PrimaryPressure_Bar_Format) },
            { "PrimaryPressure_Bar_e980", new MinMaxValueResource(9, 9.8, EnumResource.PrimaryPressure_Bar_Format) },

            { "PrimaryPressure_Kpa_e400", new MinMaxValueResource(300, 500, EnumResource.PrimaryPressure_Kpa_Format) },
            { "PrimaryPressure_Kpa_e600", new MinMaxValueResource(500, 900, EnumResource.PrimaryPressure_Kpa_Format) },
            { "PrimaryPressure_Kpa_e980", new MinMaxValueResource(900, 980, EnumResource.PrimaryPressure_Kpa_Format) },

            { "PrimaryPressure_Psi_e400", new MinMaxValueResource(43.5, 72.5, EnumResource.PrimaryPressure_Psi_Format) },
            { "PrimaryPressure_Psi_e600", new MinMaxValueResource(72.5, 130.5, EnumResource.PrimaryPressure_Psi_Format) },
            { "PrimaryPressure_Psi_e980", new MinMaxValueResource(130.5, 142.1, EnumResource.PrimaryPressure_Psi_Format) },
        };

        //SamplerのInput Range Unitの取得定義
        private Dictionary<string, ValueResource> _inputRangeUnitResources = new Dictionary<string, ValueResource>
        {
           { "InputRangeUnit_Unit1V", new ValueResource(1, "{0:f0}V") },
           { "InputRangeUnit_Unit0_1V", new ValueResource(0.1, "{0:f1}V") },
        };

        /// <summary>
        /// リソースキーから、表示するリソーステキストを取得する。
        /// </summary>
        /// <param name="enumName">列挙型名</param>
        /// <param name="enumValue">リソースキー</param>
        /// <returns>リソーステキスト</returns>
        public string Get(string enumName, string enumValue)
        {
            //Keyをもとにリソースの取得。
            //ユーザー設定でステータスを変更させる
            if(enumName == "EGCUCStatus" &&  enumValue == "PreviewRun")
            {
                // When the flag is false the plain PreviewRun text is returned; when it is true,
                // the monitor variant is returned. No other EGCUCStatus member is affected.
                if (!_settings.ChangeStatusDisplayStringPreview)
                {
                    return EnumResource.EGCUCStatus_PreviewRun;
                }
                else
                {
                    return EnumResource.EGCUCStatus_PreviewRun_Monitor;
                }
            }
            else if (enumName == "AOCWashingVolume_nL500"
                    || enumName == "AOCWashingVolume_uL10"
                    || enumName == "AOCWashingVolume_uL250"
                    || enumName == "AOCWashingVolume_uL5"
                    || enumName == "AOCWashingVolume_uL50")
            {
                // Keys join type name and member: "AOCWashingVolume_uL10" and "Percent60" give
                // "AOCWashingVolume_uL10_Percent60", stored as 6 in the uL format. Each stored
                // volume is 60% or 80% of the matching syringe size: 10 × 0.6 = 6, 250 × 0.8 = 200
                // and 0.5 × 0.6 = 0.3.
                string washingvolumekey = enumName + "_" + enumValue;
                if (_aocWashingVolumeResources.ContainsKey(washingvolumekey))
                {
                    return _aocWashingVolumeResources[washingvolumekey].GetResourceString();
                }

            }
            else if (enumName == "AOCVialType")          //バイアルタイプ
            {
                // The two vial sizes use "{0:f1}", giving "1.5" and "4.0" with the decimal
                // separator of the current culture.
                string viltypekeykey = enumName + "_" + enumValue;
                if (_aocVialTypeResources.ContainsKey(viltypekeykey))
                {
                    return _aocVialTypeResources[viltypekeykey].GetResourceString();
                }
            }
            else if(enumName == "AOCSyringeSize")       //シリンジサイズ
            {
                // Whole sizes are formatted with "{0:f0}", so 10 gives "10"; only the 0.5 size
                // uses "{0:f1}" so that its fraction shows.
                string syrsizekey = enumName + "_" + enumValue;
                if(_aocSyrSizeResourcces.ContainsKey(syrsizekey))
                {
                    return _aocSyrSizeResourcces[syrsizekey].GetResourceString();
                }
            }
            else if(enumName == "PrimaryPressure_Bar" || 
                    enumName == "PrimaryPressure_Kpa" || 
                    enumName == "PrimaryPressure_Psi")
            {
                // Each unit's key picks a min-max pair; for example "PrimaryPressure_Kpa" with
                // "e600" gives 500 and 900. The kPa pairs are the bar pairs times 100 and the psi
                // pairs are the bar pairs times 14.5 (9.8 × 14.5 = 142.1); neighbouring ranges
                // share their boundary value.
                string primaryPressKey = enumName + "_" + enumValue;

                if (_flowPrimPressMinMaxResources.ContainsKey(primaryPressKey))
                {
                    return _flowPrimPressMinMaxResources[primaryPressKey].GetResourceString();
                }
            }
            else if(enumName == "InputRangeUnit")
            {
                // The unit symbol sits in the format itself, so Unit1V gives "1V" and Unit0_1V
                // gives "0.1V", with the separator following the current culture.
                string inputRangeUnitKey = enumName + "_" + enumValue;

                if(_inputRangeUnitResources.ContainsKey(inputRangeUnitKey))
                {
                    return _inputRangeUnitResources[inputRangeUnitKey].GetResourceString();
                }
            }
            // Reached for any type name not tested above, and for any special type whose key has
            // no table entry.
            return _defaultProvider.Get(enumName, enumValue);
        }
        #endregion
    }

    
    /// <summary>
    /// 値のリソース定義
    /// </summary>
    class ValueResource
    {
        /// <summary>
        /// Holds one number and a composite format whose {0} receives it.
        /// </summary>
        double _value;
        string _foramt;

        /// <summary>
        /// 値のリソース定義コンストラクタ
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="format">表示フォーマット</param>
        public ValueResource(double value, string format)
        {
            _value = value;
            _foramt = format;
        }

        /// <summary>
        /// リソース形式で文字列を取得
        /// </summary>
        public string GetResourceString()
        {
            // Formats with the current culture. Placeholders beyond {0} make string.Format throw
            // FormatException; a format with no placeholder comes back unchanged.
            return string.Format(_foramt, _value);
        }

    }

    /// <summary>
    /// Like ValueResource, but formats a range: {0} receives the minimum and {1} the maximum.
    /// </summary>
    class MinMaxValueResource
    {
        double _min;
        double _max;
        string _foramt;

        public MinMaxValueResource(double min, double max, string format)
        {
            _min = min;
            _max = max;
            _foramt = format;
        }


        public string GetResourceString()
        {
            return String.Format(_foramt, _min, _max);
        }
    }
}
