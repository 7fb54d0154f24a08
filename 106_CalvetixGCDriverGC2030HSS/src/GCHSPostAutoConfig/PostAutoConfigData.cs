/*
 * Unpacks a combined auto-config from parallel arrays of device IDs and XML strings into oven,
 * HS10 and HS20 config objects. A field stays null when its section is absent or empty. The Setup
 * methods and the SetupCRG, SetupRelay and SetupSAT methods then change the oven config in place
 * or replace it. GetDeviceInformation writes the current state back into single-element arrays
 * under the combined ID. The constructor must run first, and the oven config must be present for
 * the methods that read it without a null check.
 */
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.HS10Config;
using Calvetix.GCDriver.HS20Config;
using Calvetix.GCGenericData;
using Calvetix.GCUCDriverDomain;
using Calvetix.TalleDex.GC2Def;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.GCDriver.GC2030HSS.GCHSPostAutoConfig
{
    /// <summary>
    /// 後オートコンフィグデータ
    /// </summary>
    internal class PostAutoConfigData
    {
        #region フィールド
        private GCZConfigData _gczConfig;
        private HS20ConfigData _hs20Config;
        private HS10ConfigData _hs10Config;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceID"></param>
        /// <param name="autoConfigSettings"></param>
        public PostAutoConfigData(string[] deviceID, string[] autoConfigSettings)
        {
            //最小数をカウント
            int count = Math.Min(deviceID.Count(), autoConfigSettings.Count());

            //IDとコンフィグXMLの２次元リストを作成
            List<KeyValuePair<string, string>> idXMLList = new List<KeyValuePair<string, string>>();
            // Pairs IDs and XML by index only up to the shorter array. With 3 IDs and 2 settings,
            // the third ID is ignored.
            for (int i = 0; i < count; i++)
            {
                idXMLList.Add(new KeyValuePair<string, string>(deviceID[i], autoConfigSettings[i]));
            }

            //結合コンフィグのみ取得
            KeyValuePair<string, string> one = idXMLList.FirstOrDefault((item) => item.Key == IDDefinitions.COMBINED_AUTOCONFIG_ID);
            // When no key matches, FirstOrDefault yields a default pair whose Value is null. The
            // constructor then returns with all three config fields still null.
            if (one.Value == null) { return; }//nullだったら処理しない
            CombinedAutoConfigData combined = new CombinedAutoConfigData(one.Value);

            //後オートコンフィグで取得したXMLに変換して各コンフィグクラスを作る

            //オーブン部
            string ovenXML = combined.GetConfigXML(IDDefinitions.GC_XML_ID);
            // CreateConfig returns null for a null or empty section, so a null field later means
            // the section was absent.
            this._gczConfig = this.CreateConfig<GCZConfigData>(ovenXML, new GCZConfigData());

            //HS部
            string hs10XML = combined.GetConfigXML(IDDefinitions.HS10_XML_ID);
            this._hs10Config = this.CreateConfig<HS10ConfigData>(hs10XML, new HS10ConfigData());

            string hs20XML = combined.GetConfigXML(IDDefinitions.HS20_XML_ID);
            this._hs20Config = this.CreateConfig<HS20ConfigData>(hs20XML, new HS20ConfigData(true));//初期で1seg
        }

        /// <summary>
        /// GCがデモかどうか
        /// </summary>
        /// <returns></returns>
        public bool IsDemo()
        {
            return this._gczConfig.CommunicationSettings.Demo.GetBoolValue();
        }

        /// <summary>
        /// コンフィグ値からインスタンスを作成する
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="configXML"></param>
        /// <param name="defaultData"></param>
        /// <returns></returns>
        private T CreateConfig<T>(string configXML, T defaultData) where T : class, IIDDataStruct
        {
            // The default instance supplies the starting values that the XML changes. The "as T"
            // cast also yields null if the changed object is not of type T.
            return string.IsNullOrEmpty(configXML) ? null : defaultData.CreateChangedByXML(configXML) as T;
        }

        /// <summary>
        /// 後オートコンフィグで取得した情報に戻す
        /// </summary>
        /// <param name="deviceID"></param>
        /// <param name="autoConfigSettings"></param>
        public void GetDeviceInformation(out string[] deviceID, out string[] autoConfigSettings)
        {

            List<CombinedAutoConfigDataElement> elements = new List<CombinedAutoConfigDataElement>();


            //オーブン部のコンフィグ
            var isGCZConfigUpdated = this._gczConfig != null;//コンフィグが設定されていればアップデートする
            // The oven element is always added: with no oven config it carries an empty string and
            // a false updated flag. The HS20 and HS10 elements are added only when their configs
            // exist.
            string gczConfigStr = isGCZConfigUpdated ? this._gczConfig.GetXmlValue() : string.Empty;
            CombinedAutoConfigDataElement oven = new CombinedAutoConfigDataElement(IDDefinitions.GC_XML_ID, gczConfigStr, isGCZConfigUpdated);
            elements.Add(oven);
            //HS部のコンフィグ
            var isHS20ConfigUpdated = this._hs20Config != null;
            if (isHS20ConfigUpdated)
            {
                string hs20ConfigStr = this._hs20Config.GetXmlValue();
                CombinedAutoConfigDataElement hs20 = new CombinedAutoConfigDataElement(IDDefinitions.HS20_XML_ID, hs20ConfigStr, isHS20ConfigUpdated);
                elements.Add(hs20);
            }

            bool isHS10ConfigUpdated = this._hs10Config != null;
            if (isHS10ConfigUpdated)
            {
                string hs10ConfigStr = this._hs10Config.GetXmlValue();
                CombinedAutoConfigDataElement hs10 = new CombinedAutoConfigDataElement(IDDefinitions.HS10_XML_ID, hs10ConfigStr, isHS10ConfigUpdated);
                elements.Add(hs10);
            }
            //コンフィグを結合
            CombinedAutoConfigData combined = new CombinedAutoConfigData(IDDefinitions.COMBINED_XML_ID, elements);

            //返却用に戻す
            deviceID = new string[] { IDDefinitions.COMBINED_AUTOCONFIG_ID };
            // Always returns exactly one ID and one XML string, however many pairs the constructor
            // received.
            autoConfigSettings = new string[] { combined.GetXML() };
        }
        #endregion

        #region パブリック
        /// <summary>
        /// デモコンフィグ設定
        /// </summary>
        /// <param name="model"></param>
        public void Setup(DemoModel model)
        {
            //HSが使われているかどうか
            var isHSUsed = this._hs10Config != null || this._hs20Config != null;

            // Each creator starts from the current oven config and from whether either HS config
            // exists, and its result replaces the field. A model not listed here leaves the oven
            // config unchanged.
            if (model == DemoModel.AF)
            {
                var creator = new GCAFConfigCreator(this._gczConfig);
                var gczConfig = creator.Create(isHSUsed);
                this._gczConfig = gczConfig;
            }
            else if (model == DemoModel.AT)
            {
                var creator = new GCATConfigCreator(this._gczConfig);
                var gczConfig = creator.Create(isHSUsed);
                this._gczConfig = gczConfig;
            }
            else if (model == DemoModel.ATF)
            {
                var creator = new GCATFConfigCreator(this._gczConfig);
                var gczConfig = creator.Create(isHSUsed);
                this._gczConfig = gczConfig;
            }
            else if (model == DemoModel.AFBID)
            {
                var creator = new GCAFBIDConfigCreator(this._gczConfig);
                var gczConfig = creator.Create(isHSUsed);
                this._gczConfig = gczConfig;
            }
            else if (model == DemoModel.AFDual)
            {
                var creator = new GCAFDualConfigCreator(this._gczConfig);
                var gczConfig = creator.Create(isHSUsed);
                this._gczConfig = gczConfig;
            }
        }

        /// <summary>
        /// デモコンフィグ設定
        /// </summary>
        /// <param name="injs">インジェクタのモデルリスト</param>
        /// <param name="dets">ディテクタのモデルリスト</param>
        public void Setup(Dictionary<InjNo, InjModel> injs, Dictionary<DetNo, DetModel> dets, AFTModel aft)
        {
            //リストを作成する
            var aftUnits = new List<IGCDemoUnit>();

            //Injなどを設定
            foreach (var inj in injs)
            {
                // Units are collected in dictionary order: all injectors first, then all
                // detectors, then the AFT unit.
                DemoInjUnit unit = new DemoInjUnit(inj.Key, inj.Value);
                aftUnits.Add(unit);
            }
            foreach (var det in dets)
            {
                DemoDetUnit unit = new DemoDetUnit(det.Key, det.Value);
                aftUnits.Add(unit);
            }
            //AFTを設定（これはオプション）
            DemoAFTUnit unit2 = new DemoAFTUnit(aft);
            // The AFT unit is added even when the other dictionaries are empty, so the list always
            // holds at least one unit.
            aftUnits.Add(unit2);

            //aftUnitsを設定

            aftUnits.ForEach(one => one.Update(this._gczConfig));

            //AUX
            //HSを使っていたらHSS用の流量ユニットを割り当てる
            if (this.IsUsingHSS())
            {
                var provider = new AUXAPCProvider(this._gczConfig);
                provider.Assign(FlowUnitType.AUX_APC1, AddFlowUseType.AddFlow);

            }
        }

        public bool IsUsingHSS()
        {
            //HSのコンフィグが1つでもあるかどうか
            return this._hs10Config != null || this._hs20Config != null;
        }

        public void SetupCRG(bool useOvenCRG)
        {
            // This is the only setup method that returns early when there is no oven config.
            if (this._gczConfig == null) { return; }
            //オーブンCRG（最適化）を使うかどうか
            this._gczConfig.GCConfig.GCCRG.EnableOvenCRG.UpdateByBoolValue(useOvenCRG);
        }

        public void SetupRelay(OptionRelay relay)
        {
            //オプションリレーの設定
            var isAB = relay == OptionRelay.AB;//AB同時なのがBなら
            var isAC = relay == OptionRelay.AC;//AC同時なのがCなら
            this._gczConfig.GCConfig.Relays.EnablePRGAB.UpdateByBoolValue(isAB);
            this._gczConfig.GCConfig.Relays.EnablePRGAC.UpdateByBoolValue(isAC);

        }

        public void SetupSAT(bool useSAT)
        {
            //SATを使うかどうか
            HeaterType ht = useSAT ? HeaterType.StltOVN : HeaterType.None;
            // With useSAT false, the heater gets type None and an empty name. Purpose is set to
            // AddHeater in both cases.
            string name = useSAT ? "SAT" : string.Empty;

            this._gczConfig.Modules.GCHeaters.HeaterSAT.UnitType.UpdateByEnum(ht);
            this._gczConfig.Modules.GCHeaters.HeaterSAT.Purpose.UpdateByEnum(HeaterUseType.AddHeater);
            this._gczConfig.Modules.GCHeaters.HeaterSAT.Name.UpdateByStringValue(name);
        }
        #endregion
    }
}
