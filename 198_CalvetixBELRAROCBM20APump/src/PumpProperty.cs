/*
 * Answers questions about a pump configuration for method screens and reports: the operation mode,
 * the pump models and valves, whether autopurge and mobile-phase mixing apply, and how flow values
 * are formatted. It wraps a ConfigData that is either passed in directly or deserialized from XML.
 * Most queries return false, empty or null when that configuration is null. Per-pump queries map
 * the IDs "A", "B" and "C" to positions 0, 1 and 2 of the module list. The flow format,
 * IsQuaternary and the autopurge port check look only at the first module.
 */
using System.Linq;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.Pump.Resources;
using System.IO;
using System.Xml.Serialization;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    /// <summary>
    /// Pumpの共通ヘッダ情報を取り扱うクラス
    /// </summary>
    public class PumpProperty
    {
        /// <summary>
        /// コンフィグデータ
        /// </summary>
        private ConfigData _configData;
        /// <summary>
        /// Flow values use four decimals unless the XML constructor finds an LC20AT as the first
        /// module, which gives three. For example, 1.5 prints as "1.5000" with "f4" and "1.500"
        /// with "f3". The ConfigData constructor keeps "f4".
        /// </summary>
        private string _flowStringFormat = "f4";
        private readonly System.Collections.Generic.Dictionary<PumpMode, int> OFFSET_TABLE =
            new System.Collections.Generic.Dictionary<PumpMode,int>()
            {
                {PumpMode.ISO, 1},
                {PumpMode.BGE, -1},
                {PumpMode.LPGE, 0},
                {PumpMode.TGE, -2},
            };
        /// <summary>
        /// コンフィグデータを指定したPumpPropertyを生成する
        /// </summary>
        /// <param name="configData">コンフィグデータ</param>
        public PumpProperty(ConfigData configData)
        {
            // The configuration is kept as given and may be null, in which case the null-guarded
            // queries report false or empty.
            this._configData = configData;
        }
        
        public PumpProperty(string configXML)
        {
            // A null or empty string leaves the configuration null.
            if (string.IsNullOrEmpty(configXML))
            {
                _configData = null;
                return;
            }

            StringReader stringReader = new StringReader(configXML);
            XmlSerializer xmlSerializer = ConfigData.Serializer;
            try
            {
                // Any deserialization error is swallowed, and the reader is closed in every case.
                this._configData = (ConfigData)xmlSerializer.Deserialize(stringReader);
            }
            catch { }
            finally
            {
                stringReader.Close();
            }

            // After a failed deserialization the configuration is null here, so the flow format
            // stays "f4" and the null-guarded queries report false or empty.
            if (this._configData != null && this._configData.ModuleConfigDataList != null
                && 0 < this._configData.ModuleConfigDataList.Count)
            {
                ModuleConfigData baseConfig = this._configData.ModuleConfigDataList.First();
                _flowStringFormat = (EnumPumpType.LC20AT == baseConfig.Model ?
                    "f3" : "f4");
            }
        }

        /// <summary>
        /// 条件変更が可能かどうかを取得
        /// </summary>
        /// <returns>
        /// true＝可能
        /// false=不可能
        /// </returns>
        public bool IsInitConcReplacementEnabled()
        {
            if (this._configData == null)
            {
                return false;
            }
            // Every mode other than ISO enables the replacement setting, including BGEx2, TGE and
            // LPGE.
            return (this._configData.OperationMode != PumpMode.ISO);
        }

        /// <summary>
        /// Isocratic運転モードかどうかを判定する
        /// </summary>
        /// <returns>Isocratic運転モードの場合はTrue、それ以外はFalse</returns>
        public bool IsIsocratic()
        {
            if (this._configData == null)
            {
                return false;
            }
            return (this._configData.OperationMode == PumpMode.ISO);
        }

        /// <summary>
        /// Binary運転モードかどうかを判定する
        /// </summary>
        /// <returns>Binary運転モードの場合はTrue、それ以外はFalse</returns>
        public bool IsBinary()
        {
            if (this._configData == null)
            {
                return false;
            }
            // BGEx2 counts as binary as well as BGE.
            return (this._configData.OperationMode == PumpMode.BGE ||
                this._configData.OperationMode == PumpMode.BGEx2);
        }

        /// <summary>
        /// Ternary運転モードかどうかを判定する
        /// </summary>
        /// <returns>Ternary運転モードの場合はTrue、それ以外はFalse</returns>
        public bool IsTernary()
        {
            if (this._configData == null)
            {
                return false;
            }

            return (this._configData.OperationMode == PumpMode.TGE);
        }

        /// <summary>
        /// Quaternary運転モードかどうかを判定する
        /// </summary>
        /// <returns>Quaternary運転モードの場合はTrue、それ以外はFalse</returns>
        public bool IsQuaternaryLPGE()
        {
            if (this._configData == null)
            {
                return false;
            }

            return (this._configData.OperationMode == PumpMode.LPGE);
        }

        /// <summary>
        /// ポンプ流量値フォーマット取得
        /// </summary>
        /// <returns>ポンプ流量値フォーマット文字列</returns>
        public string GetFlowStringFormat()
        {
            return _flowStringFormat;
        }

        /// <summary>
        /// Quaternary（4flow）運転モードかどうかを判定する
        /// </summary>
        /// <returns>
        /// true：Quaternary（4flow）運転モード
        /// false：Quaternary（4flow）運転モード以外
        /// </returns>
        public bool IsQuaternary()
        {
            // Expects a non-null configuration with a module list. A quaternary setup means an
            // LC30AD as the first module fitted with an FCV15AL valve, regardless of
            // OperationMode.
            if (_configData.ModuleConfigDataList.Count == 0)
            {
                return false;
            }

            ModuleConfigData baseConfig = _configData.ModuleConfigDataList.First();

            return baseConfig.Model == EnumPumpType.LC30AD &&
                baseConfig.Valve_Model == EnumSolenoidValveType.FCV15AL;
        }

        /// <summary>
        /// Config情報のレポートID文字列を取得する。
        /// レポートプロパティの"Type"用。
        /// </summary>
        /// <returns>ポンプオペレーションモードの文字列</returns>
        public string GetReportIDString()
        {
            if (this._configData == null)
            {
                return string.Empty;
            }

            // The enum name of the configuration's Type serves as the report ID.
            return this._configData.Type.ToString();
        }
  
        /// <summary>
        /// ポンプオペレーションモードの文字列を取得する。
        /// </summary>
        /// <returns>ポンプオペレーションモードの文字列</returns>
        public string GetOperationModeString()
        {
            if (this._configData == null)
            {
                return string.Empty;
            }

            return this._configData.GetTabLabel();
        }
        
        /// <summary>
        /// ポンプモデル名の文字列を取得する。
        /// </summary>
        /// <returns>ポンプモデル名の文字列</returns>
        public string GetModelName()
        {
        
            if (_configData == null ||
                _configData.ModuleConfigDataList.Count == 0)
            {
                return string.Empty;
            }

            // Model names are joined in module order with ", " between them and no trailing
            // separator, e.g. three modules give "M1, M2, M3".
            System.Text.StringBuilder modelNames = new System.Text.StringBuilder();
            for (int i = 0; i < _configData.ModuleConfigDataList.Count; i++)
            {
                modelNames.Append(_configData.ModuleConfigDataList[i].ModelName);

                if (i < _configData.ModuleConfigDataList.Count - 1)
                {
                    modelNames.Append(", ");
                }
            }
            return modelNames.ToString();
        }

        /// <summary>
        /// オートパージ機能が有効かどうかを取得する
        /// </summary>
        /// <returns>Trueの場合はオートパージ実行可能、Falseの場合は実行不可</returns>
        public bool IsAutopurgeEnabled()
        {
            if (this._configData == null)
            {
                return false;
            }

            if (this._configData.ModuleConfigDataList == null ||
                this._configData.ModuleConfigDataList.Count == 0)
            {
                return false;
            }

            // Autopurge needs an autosampler that uses direct injection and a first module on port
            // 0; any other port disables it.
            int pumpPortNumber =
                this._configData.ModuleConfigDataList.First().ModulePortNumber;

            return this._configData.Attribute_ContainAutosampler &&
                this._configData.Attribute_AutosamplerIsDirectInjection &&
                pumpPortNumber == 0; //ポート０だけ有効
        }

        /// <summary>
        /// ポンプIDからコンフィグデータ上のポンプIDを取得 
        /// </summary>
        /// <param name="pumpID">
        /// 取得したいポンプID（"A", "B", "C"等）
        /// </param>
        /// <returns></returns>
        private int ConvertPumpIDToConfigDataID(string pumpID)
        {
            // IDs are case-sensitive and cover three pumps only. "D", "a" and null all map to -1.
            switch (pumpID)
            {
            case "A":
                return 0;
            case "B":
                return 1;
            case "C":
                return 2;
            default:
                return -1;
            }
        }

        /// <summary>
        /// ポンプIDを指定してポンプ情報を取得 
        /// </summary>
        /// <param name="pumpID">
        /// 取得したいポンプID（"A", "B", "C"等）
        /// </param>
        /// <returns></returns>
        private ModuleConfigData GetModuleConfigData(string pumpID)
        {
            if (this._configData == null)
            {
                return null;
            }
            int configID = ConvertPumpIDToConfigDataID(pumpID);
  
            // Unknown or out-of-range IDs give null. For example, with two modules "C" maps to 2,
            // and 2 <= 2 fails the bounds check.
            if (configID < 0 || this._configData.ModuleConfigDataList.Count() <= configID)
            {
                return null;
            }
            
            return this._configData.ModuleConfigDataList[configID];
        }

        /// <summary>
        /// 電磁弁が搭載されているか
        /// </summary>
        /// <param name="pumpID">ユニットコンフィグ上のポンプ名("A", "B", "C"等）</param>
        /// <returns>
        /// true :搭載済み
        /// false：未搭載
        /// </returns>
        public bool IsValveInstalled(string pumpID)
        {
            ModuleConfigData moduleConfigData = GetModuleConfigData(pumpID); 
            if (moduleConfigData == null)
            {
                return false;
            }
            return moduleConfigData.ValveInstalled;
        }

        /// <summary>
        /// Mobile Phase Mixingを行う電磁弁ボードのタイプかどうか。
        /// </summary>
        /// <param name="pumpID">ユニットコンフィグ上のポンプ名("A", "B", "C"等）</param>
        /// <returns>true：Mobile Phase Mixing搭載</returns>
        public bool CanMobilePhaseMixing(string pumpID)
        {
            ModuleConfigData moduleConfigData = GetModuleConfigData(pumpID);
            if (moduleConfigData == null)
            {
                return false;
            }

            EnumSolenoidValveType valveType = moduleConfigData.Valve_Model;
            // Only these three valve types support mixing. Whether mixing is actually switched on
            // is the flag read by IsMobilepahseMixingEnabled.
            return (valveType == EnumSolenoidValveType.LPGEUnit ||
                valveType == EnumSolenoidValveType.FCV10AL ||
                valveType == EnumSolenoidValveType.FCV10ALvp);
        }

        /// <summary>
        /// 電磁弁の名称取得
        /// </summary>
        /// <param name="pumpID">ユニットコンフィグ上のポンプ名("A", "B", "C"等）</param>
        /// <returns>EnumSolenoidValveTypeと対応する言語の文字列</returns>
        public string GetValveModelName(string pumpID)
        {          
            ModuleConfigData moduleConfigData = GetModuleConfigData(pumpID); 
            if (moduleConfigData == null)
            {
                return string.Empty;
            }
            // The display name comes from a resource key built from the valve enum name, e.g.
            // FCV15AL looks up "Valve_Model_FCV15AL". ResourceManager returns null for a missing
            // key.
            return NamedValues.ResourceManager.GetString("Valve_Model_" +
                    moduleConfigData.Valve_Model.ToString());
        }

        /// <summary>
        /// Mobile Phase Mixingが有効かどうか。
        /// </summary>
        /// <param name="pumpID">ユニットコンフィグ上のポンプ名("A", "B", "C"等）</param>
        /// <returns>true：Mobile Phase Mixing有効</returns>
        public bool IsMobilepahseMixingEnabled(string pumpID)
        {
            ModuleConfigData moduleConfigData = GetModuleConfigData(pumpID);
            if (moduleConfigData == null)
            {
                return false;
            }

            return moduleConfigData.Valve_MobilePhaseMixingEnabled;
        }

        /// <summary>
        /// ModuleConfigDataにValve_MobilePhaseMixingEnabledがtrueのオブジェクトがあるか
        /// </summary>
        /// <returns>true：オブジェクトが存在</returns>
        public bool ExsistsMobilepahseMixing()
        {
            if (this._configData == null)
            {
                return false;
            }

            System.Collections.Generic.List<ModuleConfigData> list = this._configData.ModuleConfigDataList;
            // Returns true as soon as any module has mixing enabled.
            return list.Exists(oneConfig => oneConfig.Valve_MobilePhaseMixingEnabled);
        }
        
        /// <summary>
        /// ポンプ台数を取得
        /// </summary>
        /// <returns></returns>
        public int GetPumpCount()
        {
            // Expects a non-null configuration.
            return this._configData.ModuleConfigDataList.Count();        
        }

        /// <summary>
        /// リンスポンプ，バックアップポンプが有効かどうか。
        /// </summary>
        /// <param name="pumpID">ユニットコンフィグ上のポンプ名("A", "B", "C"等）</param>
        /// <returns>true：リンスポンプ，バックアップポンプ搭載</returns>
        public bool IsRinsePumpExsists(string pumpID)
        {
            ModuleConfigData moduleConfigData = GetModuleConfigData(pumpID);
            if (moduleConfigData == null)
            {
                return false;
            }
            // An FCV15AL valve is taken to mean rinse and backup pumps are present; every other
            // valve type gives false.
            return moduleConfigData.Valve_Model == EnumSolenoidValveType.FCV15AL;
        }

        /// <summary>
        /// 電磁弁のレポートテーブルフォーマットを取得
        /// </summary>
        /// <param name="pumpID">ユニットコンフィグ上のポンプ名("A", "B", "C"等）</param>
        /// <returns>
        /// 電磁弁タイプにあった適切なレポートテーブルフォーマット
        /// </returns>
        public IReportTableFormat GetValveReportTableFormat(string pumpID)
        {
            if (this._configData == null)
            {
                return null;
            }

            // Uses the same ID mapping and bounds check as GetModuleConfigData, returning null for
            // an unknown ID or a missing module.
            int configID = ConvertPumpIDToConfigDataID(pumpID);
            if (configID < 0 || this._configData.ModuleConfigDataList.Count() <= configID)
            {
                return null;
            }

            ModuleConfigData moduleConfigData = this._configData.ModuleConfigDataList[configID]; 
            // The title is the solenoid-valve title resource, a space and the pump ID, e.g. ending
            // in " B" for pump B.
            string title = MethodReportStrings.SolenoidValveTableTitle + " " + pumpID;

            // Mixing takes precedence, so a module with mixing enabled gets the mixing table even
            // if its valve is an FCV15AL. An FCV15AL without mixing gets the rinse-pump table, and
            // every other valve gets the position table.
            if (moduleConfigData.Valve_MobilePhaseMixingEnabled)
            {
                return new Calvetix.BELRARO.DataHelper.ReportTableFormat.TableValveMixing(title);
            }
            else if (moduleConfigData.Valve_Model == EnumSolenoidValveType.FCV15AL)
            {
                return new Calvetix.BELRARO.DataHelper.ReportTableFormat.TableValveWithRinsePump(title);
            }
            else
            {
                return new Calvetix.BELRARO.DataHelper.ReportTableFormat.TableValvePosition(title);
            }
        }

        /// <summary>
        /// 圧縮率設定が使用可能かどうか。
        /// </summary>
        /// <returns>Quaternaryポンプが搭載されている場合、使用可能</returns>
        public bool IsCompressibilitySettingsEnabled()
        {
            // Enabled when any module, not only the first, is an LC30AD. An empty list gives
            // false.
            foreach (var moduleConfig in _configData.ModuleConfigDataList)
            {
                if (moduleConfig.Model == EnumPumpType.LC30AD)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
