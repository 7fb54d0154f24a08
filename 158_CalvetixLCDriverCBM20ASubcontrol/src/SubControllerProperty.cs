/*
 * Wraps one sub-controller configuration, either a ConfigData or a ConfigDataB, and answers
 * report-style queries about it: model name, installed rotary valves and their model names,
 * degassing unit and solenoid valve names, valve table format, report ID and tab label. The
 * configuration is either passed in directly or deserialized from a method's ConfigurationXml, and
 * every constructor leaves at most one of the two fields set. Each getter checks the A
 * configuration before the B one and falls back to an empty string, false or null when neither is
 * present, so an instance built from null or unreadable input can still be queried. The degassing
 * unit, solenoid valve and table format queries only have answers for the A configuration.
 */
namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;
    using Calvetix.LCDriver.CBM20A.Subcontroller.Properties;
    using Calvetix.LCDriver.CommonData;
    using Calvetix.LCDriver.DataHelper;
    using Calvetix.LCDriver.Logger;

    /// <summary>
    /// サブコンのプロパティ情報を持つクラス
    /// </summary>
    public class SubControllerProperty
    {
        /// <summary>
        /// ConfigData型のコンフィグライン
        /// </summary>
        private ConfigData _configDataA;

        /// <summary>
        /// ConfigDataB型のコンフィグライン
        /// </summary>
        private ConfigDataB _configDataB;

        /// <summary>
        /// サブコンの種類を表すDictionary
        /// </summary>
        private readonly Dictionary<EnumSubControllerType, string> TABLE_MODELNAME = new Dictionary<EnumSubControllerType, string>()
                        {
                            { EnumSubControllerType.OptionBoxVp, Properties.Resources.SubcontrollerType_VP },
                            { EnumSubControllerType.OptionBoxVpB, Properties.Resources.SubcontrollerType_VP_B }
                        };

        /// <summary>
        /// MethodData引数付きコンストラクタ
        /// </summary>
        /// <param name="methodData">引き渡されたMethodData</param>
        public SubControllerProperty(MethodData methodData)
        {
            // Only the A field can be filled by this constructor; the B field is cleared so the
            // getters, which read A before B, see at most one source. With null method data or an
            // empty ConfigurationXml the instance holds no configuration, and every getter returns
            // its empty result.
            this._configDataB = null;
            if (methodData == null)
            {
                return;
            }

            string xml = methodData.ConfigurationXml;
            if (string.IsNullOrEmpty(xml))
            {
                return;
            }

            // Any deserialization failure is swallowed and leaves _configDataA null, so bad XML
            // behaves like no XML; the string reader is closed in finally on both paths.
            StringReader sr = new StringReader(xml);
            XmlSerializer serializer = ConfigData.Serializer;

            // Serializeに成功したらモデルを設定情報から生成
            try
            {
                this._configDataA = (ConfigData)serializer.Deserialize(XmlReader.Create(sr));
            }
            catch
            {
            }
            finally
            {
                sr.Close();
            }
        }

        /// <summary>
        /// MethodDataB引数付きコンストラクタ
        /// </summary>
        /// <param name="methodData">引き渡されたMethodData</param>
        public SubControllerProperty(MethodDataB methodData)
        {
            // Mirror of the MethodData constructor for the B type: A is cleared, and null input or
            // empty XML leaves both fields null.
            this._configDataA = null;
            if (methodData == null)
            {
                return;
            }

            string xml = methodData.ConfigurationXml;
            if (string.IsNullOrEmpty(xml))
            {
                return;
            }

            // Any failure while deserializing leaves _configDataB null rather than throwing to the
            // caller.
            StringReader sr = new StringReader(xml);
            XmlSerializer serializer = ConfigDataB.Serializer;

            // Serializeに成功したらモデルを設定情報から生成
            try
            {
                this._configDataB = (ConfigDataB)serializer.Deserialize(XmlReader.Create(sr));
            }
            catch
            {
            }
            finally
            {
                sr.Close();
            }
        }


        /// <summary>
        /// ConfigData引数付きコンストラクタ
        /// </summary>
        /// <param name="config">引き渡したConfigData</param>
        public SubControllerProperty(ConfigData config)
        {
            // Passing null here yields an instance with no configuration, the same as the empty
            // cases above.
            this._configDataA = config;
            this._configDataB = null;
        }

        /// <summary>
        /// ConfigDataB引数付きコンストラクタ
        /// </summary>
        /// <param name="config">引き渡したConfigDataB</param>
        public SubControllerProperty(ConfigDataB config)
        {
            this._configDataA = null;
            this._configDataB = config;
        }


        /// <summary>
        /// ValveModelに対応する文字列を返す
        /// </summary>
        /// <param name="stringEnumValue">stringに変換した列挙型の値</param>
        /// <returns>ValveModelに対応する文字列</returns>
        private string GetValveModelName( string stringEnumValue)
        {
            // The enum name, for example the text of ValveA_Model.ToString(), is used as the key
            // into the ValveModel resources; ResourceManager.GetString returns null when no entry
            // has that name, so callers can receive null rather than an empty string.
            return Resources.ValveModel.ResourceManager.GetString(stringEnumValue);
        }

        /// <summary>
        /// サブコンのモデル名を取得しstringで返す
        /// </summary>
        /// <returns>モデル名</returns>
        public string GetModelName()
        {
            // Because every constructor leaves at most one field set, checking A first only
            // decides which type is read; with neither set the result is string.Empty.
            if (this._configDataA != null)
            {
                return this._configDataA.ModelName;
            }

            if (this._configDataB != null)
            {
                return this._configDataB.ModelName;
            }

            return string.Empty;
        }

        /// <summary>
        /// 瞬間切替バルブが搭載されているかをbool値として取得する
        /// </summary>
        /// <param name="valveID">瞬間切替バルブのID</param>
        /// <returns>ロータリーバルブ搭載の有無</returns>
        public bool IsRotaryValveinstalled(string valveID)
        {
            // valveID must be exactly "A", "B", "C" or "D" (ordinal, case-sensitive); any other
            // value, including null or "b", falls through both blocks and returns false even if
            // that valve is installed.
            if (this._configDataA != null)
            {
                if (valveID == "A")
                {
                    return this._configDataA.ValveA_Installed;
                }

                if (valveID == "B")
                {
                    return this._configDataA.ValveB_Installed;
                }

                if (valveID == "C")
                {
                    return this._configDataA.ValveC_Installed;
                }

                if (valveID == "D")
                {
                    return this._configDataA.ValveD_Installed;
                }
            }

            if (this._configDataB != null)
            {
                if (valveID == "A")
                {
                    return this._configDataB.ValveA_Installed;
                }

                if (valveID == "B")
                {
                    return this._configDataB.ValveB_Installed;
                }

                if (valveID == "C")
                {
                    return this._configDataB.ValveC_Installed;
                }

                if (valveID == "D")
                {
                    return this._configDataB.ValveD_Installed;
                }
            }

            return false;
        }


        /// <summary>
        /// 瞬間切替バルブのモデル名を取得しstringで返す
        /// </summary>
        /// <param name="valveID">瞬間切替バルブのID</param>
        /// <returns>モデル名</returns>
        public string GetRotaryValveModelName(string valveID)
        {
            // Same ID rule as IsRotaryValveinstalled: unknown IDs give string.Empty, while a known
            // ID can still give null when the valve model enum name has no resource entry.
            if (this._configDataA != null)
            {
                if (valveID == "A")
                {
                    return this.GetValveModelName(this._configDataA.ValveA_Model.ToString());
                }

                if (valveID == "B")
                {
                    return this.GetValveModelName(this._configDataA.ValveB_Model.ToString());
                }

                if (valveID == "C")
                {
                    return this.GetValveModelName(this._configDataA.ValveC_Model.ToString());
                }

                if (valveID == "D")
                {
                    return this.GetValveModelName(this._configDataA.ValveD_Model.ToString());
                }
            }

            if (this._configDataB != null)
            {
                if (valveID == "A")
                {
                    return this.GetValveModelName(this._configDataB.ValveA_Model.ToString());
                }

                if (valveID == "B")
                {
                    return this.GetValveModelName(this._configDataB.ValveB_Model.ToString());
                }

                if (valveID == "C")
                {
                    return this.GetValveModelName(this._configDataB.ValveC_Model.ToString());
                }

                if (valveID == "D")
                {
                    return this.GetValveModelName(this._configDataB.ValveD_Model.ToString());
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// 脱気ユニットのモデル名を取得しstringで返す
        /// </summary>
        /// <returns>モデル名</returns>
        public string GetDegassingUnitModelName()
        {
            // Only the A configuration carries a degassing unit model here, and only DGU10A maps
            // to a name (the DGU10A10B resource text); any other model, or a B configuration,
            // yields string.Empty.
            if (this._configDataA != null)
            {
                if (this._configDataA.DegassingUnit_Model == DegassingUnitData.EnumDegassingUnitType.DGU10A)
                {
                    return Properties.Resources.DegassingType_DGU10A10B;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// ソレノイドバルブモデル名を取得
        /// </summary>
        /// <returns>ソレノイドバルブモデル名</returns>
        public string GetSolenoidValveModelName()
        {
            // A B configuration has no solenoid valve model in this class, so it gets
            // string.Empty.
            if (this._configDataA != null)
            {
                return this.GetValveModelName(this._configDataA.SolenoidValve_Model.ToString());
            }

            return string.Empty;
        }

        /// <summary>
        /// バルブポジションテーブルの段組み情報を取得する
        /// </summary>
        /// <param name="tableTitle">テーブルタイトル</param>
        /// <returns>テーブルの段組み情報</returns>
        public IReportTableFormat GetSVTableFormat(string tableTitle)
        {
            // Returns null rather than a default layout when no A configuration is present, so
            // callers must check. The FCV15AL solenoid valve selects TableValveWithRinsePump;
            // every other model gets TableValvePosition, both titled with tableTitle.
            if (this._configDataA == null)
            {
                return null;
            }

            if (this._configDataA.SolenoidValve_Model == EnumSubconSolenoidValveModel.FCV15AL)
            {
                return new DataHelper.ReportTableFormat.TableValveWithRinsePump(tableTitle);
            }
            else
            {
                return new DataHelper.ReportTableFormat.TableValvePosition(tableTitle);
            }
        }

        /// <summary>
        /// サブコンのID(A/Bを判別する数値)を返す
        /// </summary>
        /// <returns>サブコンのID</returns>
        public string GetReportID()
        {
            // The report ID is the enum name of Type from whichever configuration is present.
            if (this._configDataA != null)
            {
                return this._configDataA.Type.ToString();
            }

            if (this._configDataB != null)
            {
                return this._configDataB.Type.ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// サブコンのタイプ「VP/VP_B」を表示するメソッド
        /// </summary>
        /// <returns>サブコンのタイプ</returns>
        public string GetModuleType()
        {
            // The label text comes from the configuration's own GetTabLabel.
            if (this._configDataA != null)
            {
                return this._configDataA.GetTabLabel();
            }

            if (this._configDataB != null)
            {
                return this._configDataB.GetTabLabel();
            }

            return string.Empty;
        }
    }
}
