/*
 * Holds a complete GC method made of a config object and nine groups of sub-methods, and converts
 * it between XML, key-value resources and the GC device control object. Constructors and Update
 * load the config first and then call Initialize, which builds every sub-method from that config
 * in dependency order; a config change through Update rebuilds all of them. SendBy has each group
 * write into the device object and then downloads, while UpdateBy uploads first and then has each
 * group read back. Lookups by line, port or category search the sub-method collections and return
 * null when nothing matches.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GCAutoInjectorDomain;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCKeyValue;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;
using Calvetix.UniversalControl.ResourceInterfaces;
using System.Xml.Linq;


namespace Calvetix.GCDriver.GC2030Method
{
    /// <summary>
    /// メソッドデータ一式
    /// </summary>
    public class GCZMethodData : MethodDataBase<GCZMethodData>, IMethodDataXMLResolver
    {
        /// <summary>
        /// Passed to the base constructor as this data's ID; both constructors pass it together
        /// with the config's DATA_ID.
        /// </summary>
        public static readonly string DATA_ID = "GCZMethod";
        /// <summary>
        /// IDENTIFER_METHOD and IDENTIFER_METHOD_SETONLY are two of the four keys returned by
        /// GetIdentifiers. GetResources builds validating resources for the first and
        /// non-validating ones for the second.
        /// </summary>
        public static readonly string IDENTIFER_METHOD = "method";
        public static readonly string IDENTIFER_METHOD_SETONLY = "method_setonly";
        /// <summary>
        /// GetDeviceMaxRunTime multiplies this by 60, which gives 599940.0.
        /// </summary>
        public static readonly double DEVICE_MAXIMUM_RUNTIME_MIN = 9999.0;

        // members

        public GC2030Config.GCZConfigData ConfigData { get; private set; }
        /// <summary>
        /// Initialize replaces every sub-method property with a new object, so a reference taken
        /// before a config change keeps pointing at the replaced object.
        /// </summary>
        public GCAOCsMethod AOCsMethod { get; private set; }
        public GCInjsMethod   InjsMethod { get; private set; }
        public GCDetectorsMethod    DetsMethod { get; private set; }
        public GCColumnsMethod ColumnsMethod { get; private set; }
        public GCOvenMethod OvenMethod { get; private set; }
        public GCHeatersMethod HeatersMethod { get; private set; }
        public GCAPCsMethod APCsMethod { get; private set; }
        public GCAFTsMethod AFTsMethod { get; private set; }
        public GCGeneralMethod GeneralMethod { get; private set; }

        // creators

        public GCZMethodData()
            : base(DATA_ID, MethodResource.Method, true, false, GCZConfigData.DATA_ID)
        {
            // The config is created before Initialize because every sub-method constructor reads
            // its modules and settings from ConfigData.
            ConfigData = new GCZConfigData(true, true);
            Initialize();
        }

        /// <summary>
        /// Builds its own config object and loads the given config's value into it, so the
        /// sub-methods are shaped by that config; the caller's object itself is not kept.
        /// </summary>
        public GCZMethodData(GCZConfigData config)
            : base(DATA_ID, MethodResource.Method, true, false, GCZConfigData.DATA_ID)
        {
            ConfigData = new GCZConfigData(true, true);
            ConfigData.Update(config.GetValue());
            Initialize();
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // Uses the config carried by the incoming value, either the value itself or its child
            // with the config ID. When the value has none, it falls back to the current config,
            // and a fresh config object holding the result goes to CreateChangedWithParams.
            var config = GetConfigValue(value) ?? ConfigData.GetValue();
            var newConfig = new GCZConfigData(true, true);
            newConfig.Update(config);
            return CreateChangedWithParams(value, newConfig);
        }

        /// <summary>
        /// Turns method XML into a new GCZMethodData. Every failure path, including an exception,
        /// returns a copy built from this instance's current value.
        /// </summary>
        public override IIDDataStruct CreateChangedByXML(string xmlValue)
        {
            // エラー時の復帰値はメソッド初期値とする
            IIDDataStruct retDefaultStruct = this.CreateChanged(this.GetValue()) as IIDDataStruct;
            // Null or empty XML skips parsing and returns that copy.
            if (string.IsNullOrEmpty(xmlValue)) return retDefaultStruct;

            try
            {
                // XML解析
                XElement xml = XElement.Parse(xmlValue, LoadOptions.PreserveWhitespace);
                // The default value's XElement creator maps the XML onto the value tree; without
                // it nothing can be parsed, so the copy is returned.
                var createor = this.GetDefault() as IValueXelementCreator;
                if (createor == null) return retDefaultStruct;

                // XMLから値を生成
                IValueAbstruct current;
                // The struct check that follows decides whether the result can be used; the call's
                // own return value plays no part in that.
                createor.TryCreateChanged(xml, out current);

                // 構造を確認
                IValueStruct currentStruct = current as IValueStruct;
                // Only a struct value can contain the config child that is searched for next.
                if (currentStruct == null) return retDefaultStruct;

                // Config を取得
                IValueAbstruct configAbstruct = currentStruct.FirstOrDefault(one => one.GetID() == ConfigData.GetID());
                if (configAbstruct == null) return retDefaultStruct;  // Config情報がない場合は復帰

                // Config初期化
                var newConfig = new GCZConfigData(true, true);
                // The config is loaded first and then used to construct the new method, so its
                // sub-methods match the modules in the XML before the other values are applied.
                newConfig.Update(configAbstruct);

                // method値生成
                var newMethod = new GCZMethodData(newConfig);
                // The config child is applied again through Update, which rebuilds the sub-methods
                // only if it differs from the config given to the constructor.
                newMethod.Update(currentStruct);
                return newMethod;
            }
            catch
            {
                // エラー時の復帰値はメソッド初期値とする
                return retDefaultStruct;
            }
        }

        // compatible

        private void Initialize()
        {
            // Order matters here. Columns come first because injectors need both column types, and
            // injectors come before AFTs because AFTs need the carrier-gas flow-control modes.
            // Columns and AFTs come before the oven because it takes their maximum temperatures,
            // and the oven comes before the detectors, which take its temperature program.
            ColumnsMethod = new GCColumnsMethod(ConfigData.Modules);

            AOCsMethod = new GCAOCsMethod(ConfigData.Modules.GCAutoSamplers);

            // Both column types are read from Column1 and Column2 whatever number of lines is
            // configured.
            string col1Type = this.ColumnsMethod.Column1.ColumnType.GetID();
            string col2Type = this.ColumnsMethod.Column2.ColumnType.GetID(); ;
            this.InjsMethod = new GCInjsMethod( ConfigData, col1Type, col2Type);

            this.AFTsMethod = new GCAFTsMethod(ConfigData,
                this.InjsMethod.Inj1Method.CarrierGas.FlowCtrlMode.GetID(),
                this.InjsMethod.Inj2Method.CarrierGas.FlowCtrlMode.GetID());

            // MaxTempの最小値を求める
            List<DoubleData> maxTempList = new List<DoubleData>();
            // Only available columns, and the second-column info of available AFTs, add a MaxTemp.
            // For example, two available columns and no available AFT give the oven a two-entry
            // list, and nothing available gives it an empty list.
            foreach (var colm in this.ColumnsMethod.OfType<ColumnMethod>().Where(one=>one.IsAvailable()))
            {
                maxTempList.Add(colm.MaxTemp);
            }
            foreach (var aft in this.AFTsMethod.OfType<AFTMethod>().Where(one=>one.IsAvailable()))
            {
                maxTempList.Add(aft.Column2ndInfo.MaxTemp);
            }
            OvenMethod = new GCOvenMethod(ConfigData.GCConfig.GCCRG, maxTempList);

            // DetsをInjectorとColumn Typeで初期化
            DetsMethod = new GCDetectorsMethod(ConfigData.Modules.GCDets, 
                ConfigData.Modules.GCInjs, ConfigData.Modules.GCAFTs, OvenMethod.TempProgram);

            var gcdets = ConfigData.Modules.GCDets;
            // The ECD maximum-temperature setting from the detector config reaches the heaters as
            // an enum value.
            var ecdModel = gcdets.ECDMaxTemp.GetEnumValue();

            HeatersMethod = new GCHeatersMethod(ConfigData.Modules.GCHeaters, ecdModel, ConfigData.GCConfig.GCCRG);

            // The APCs get the general pressure-unit limit, the APC modules and the
            // GCAutoSamplers.ExtHSS value.
            APCsMethod = new GCAPCsMethod(ConfigData.GCGeneral.PressUnitMax,
                ConfigData.Modules.GCAPCs,
                ConfigData.Modules.GCAutoSamplers.ExtHSS);

            GeneralMethod = new GCGeneralMethod(ConfigData.Modules, ConfigData.GCConfig.Relays, ConfigData.GCConfig.GCCRG);
        }

        /// <summary>
        /// Returns the value itself if its ID is the config ID, otherwise the first child of a
        /// struct with that ID, otherwise null. Update and CreateChanged treat null as meaning the
        /// value carries no config.
        /// </summary>
        private IValueAbstruct GetConfigValue(IValueAbstruct value)
        {
            if (value.GetID() == ConfigData.GetID()) return value;

            var valueStruct = value as IValueStruct;
            if (valueStruct != null)
            {
                return valueStruct.FirstOrDefault(one => one.GetID() == ConfigData.GetID());
            }
            return null;
        }

        /// <summary>
        /// A config that differs from the current one is applied, and Initialize rebuilds every
        /// sub-method before the base update runs, so base.Update works on sub-method objects that
        /// match the new config. An absent or identical config leaves the existing sub-methods in
        /// place.
        /// </summary>
        public override EUpdateResult Update( IValueAbstruct value)
        {
            var newConfig = this.GetConfigValue(value);
            if (newConfig != null && !newConfig.AreSame(ConfigData.GetValue()))
            {
                // ConfigDataのバージョンが変わった
                ConfigData.Update(newConfig);

                // バージョンが変更された場合は、メソッドパラメータを再設定コンストラクト
                Initialize();
            }

            // メソッドデータを読み込む
            return base.Update(value);
        }

        /// <summary>
        /// Exposes the base enumeration as a public non-generic enumerator.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return base.GetEnumerator();
        }
        /// <summary>
        /// Each identifier returned here has a matching branch in GetResources.
        /// </summary>
        public List<string> GetIdentifiers()
        {
            return new List<string> { 
                IDENTIFER_METHOD,
                IDENTIFER_METHOD_SETONLY,
                GCZConfigData.IDENTIFER_PRI_INJECTOR, 
                GCZConfigData.IDENTIFER_SEC_INJECTOR,
            };
        }
        public IUCResources GetResources(string identifier)
        {
            GC2030OptionalSettings optionalSettings = new GC2030OptionalSettings();
            // For both method identifiers, KeyValueIDisXMLID picks the converter:
            // DefaultValueConverter when it is set, otherwise GCZMethodValueIDConverter over this
            // method.
            if (IDENTIFER_METHOD == identifier)
            {
                if(optionalSettings.KeyValueIDisXMLID)
                {
                    return new UCResources(new DefaultValueConverter(), this);  // LS3互換フォーマット
                }
                else
                {
                    return new UCResources(new GCZMethodValueIDConverter(this), this);  // パラメータコンソールメソッド
                }
            }
            else if (IDENTIFER_METHOD_SETONLY == identifier)
            {
                // Uses the same converter choice as above, but builds the resources through
                // CreateNoValidate.
                if (optionalSettings.KeyValueIDisXMLID)
                {
                    return UCResources.CreateNoValidate(new DefaultValueConverter(), this);  // LS3互換フォーマット
                }
                else
                {
                    return UCResources.CreateNoValidate(new GCZMethodValueIDConverter(this), this);  // パラメータコンソールメソッド
                }
            }
            else if (GCZConfigData.IDENTIFER_PRI_INJECTOR == identifier)
            {
                // The vial volume data for the line comes from the config, and its VialMax is then
                // overwritten with the count from GetMaxNo. Without an AOC config or AOC method
                // for the line, that count is int.MaxValue.
                var vialVolume = ConfigData.CreateVialVolumeData( ELineNo.Line1);
                int maxVialNo = this.GetMaxNo(ELineNo.Line1);
                vialVolume.VialMax.UpdateByIntValue(maxVialNo);
                return new UCResources(new DefaultValueConverter(), vialVolume);
            }
            else if (GCZConfigData.IDENTIFER_SEC_INJECTOR == identifier)
            {
                var vialVolume = ConfigData.CreateVialVolumeData( ELineNo.Line2);
                int maxVialNo = this.GetMaxNo(ELineNo.Line2);
                vialVolume.VialMax.UpdateByIntValue(maxVialNo);
                return new UCResources(new DefaultValueConverter(), vialVolume);
            }

            // Unknown identifiers yield null, so callers must check the result.
            return null;
        }

        // メソッド作成用の方法

        public GCLineModuleMethodData GetLineMethodData(ELineNo lineNo)
        {
            // ラインメソッド初期化
            if (ELineNo.NotInLine == lineNo) // 系統指定なし
            {
                // ライン番号のみ指定で、詳細メソッドデータの指定がないものを返却
                var lineNon = new GCLineModuleMethodData(lineNo);
                // NotInLine returns line data that holds only the line number and no sub-methods.
                return lineNon;
            }
            //ライン情報を絞り込む
            var column = lineNo == ELineNo.Line1 ?
                this.ColumnsMethod.Column1 : this.ColumnsMethod.Column2;
            // Any line other than Line1 selects Column2 and Column2R.
            var columnR = lineNo == ELineNo.Line1 ?
                this.ColumnsMethod.Column1R : this.ColumnsMethod.Column2R;
            // The AOC, injector and AFT may each be null when no entry has this line number. The
            // detector list may be empty but is never null.
            var aoc = this.AOCsMethod.OfType<AOCMethod>()
                        .FirstOrDefault(one => one.GetLineNo() == lineNo);
            var inj = this.InjsMethod.OfType<InjMethod>()
                        .FirstOrDefault(one => one.GetLineNo() == lineNo);
            var dets = this.DetsMethod.OfType<DetMethod>()
                        .Where(one => one.GetLineNo() == lineNo).ToList();
            var aft = this.AFTsMethod.OfType<AFTMethod>()
                        .FirstOrDefault(one => one.GetLineNo() == lineNo); ;
            var lineData = new GCLineModuleMethodData(lineNo, column, columnR,
                aoc, inj, dets, aft, ConfigData.GCConfig.GCCRG);
            return lineData;
        }
        /// <summary>
        /// For each ID the provider relates to, finds the matching node in this method tree and
        /// updates it with the provider's result for its old value. IDs that have no node, or whose
        /// node is unavailable, are skipped.
        /// </summary>
        public void InitializeBy(IValueProvider valueProvider)
        {
            var idList = valueProvider.GetAllRelatedIDList();
            DataSearchService searchService = new DataSearchService();
            foreach (var id in idList)
            {
                IIDData target = searchService.Find(this, id);
                // その値の取得できるメソッドが存在し、使用可能
                if (target != null && target.IsAvailable())
                {
                    var oldValue = target.GetValue();
                    var newValue = valueProvider.CreateUpdated(oldValue);
                    target.Update(newValue);
                }
            }
        }

        /// <summary>
        /// メソッドの分析時間を分で取得
        /// </summary>
        /// <returns></returns>
        public override double GetMethodRunTimeMin()
        {
            DataSearchService searchService = new DataSearchService();
            List<double> timelist = new List<double>();

            // The totals of available SPL and total-program time nodes found anywhere in the tree
            // become candidates for the run time.
            var spl = searchService.FindByType<TotalSPLProgramTime>(this).FindAll(one => one.IsAvailable());
            spl.ForEach(one => timelist.Add(one.GetDoubleValue()));
            var tft = searchService.FindByType<TotalProgramTime>(this).FindAll(one => one.IsAvailable());
            tft.ForEach(one => timelist.Add(one.GetDoubleValue()));

            // Detector acquisition end times count only when the oven program is not linked to
            // acquisition.
            if (OvenMethod.TempProgram.LinkToAcq.GetBoolValue() == false)
            {
                var dets = DetsMethod.GetAvailableMethods();
                dets.ForEach(one => timelist.Add(one.AcqInfo.EndTime.GetDoubleValue()));
            }

            // The general time program total is always added, so the list is never empty and Max
            // cannot fail. For example, candidates 10.0, 25.5 and 5.0 give 25.5.
            timelist.Add(GeneralMethod.TimeProgram.TotalTime.GetDoubleValue());

            // 登録された実行する時間が異なる場合は、もっともながいもの選択
            return timelist.Max();
        }

        /// <summary>
        /// 装置の最長実行時間取得
        /// </summary>
        /// <returns></returns>
        public override double GetDeviceMaxRunTime()
        {
            // Returns 9999.0 * 60 = 599940.0.
            return DEVICE_MAXIMUM_RUNTIME_MIN * 60;
        }

        // MethodData

        /// <summary>
        /// GC装置にメソッドデータを送信
        /// </summary>
        /// <param name="gczCtrl"></param>
        /// <param name="columnArgs"></param>
        public void SendBy(CBMObjZ gczCtrl, ColumnMethodDLArgs columnArgs)
        {
            // GC装置へのダウンロード

            AOCsMethod.SendBy(gczCtrl);

            // Each group writes its own part into gczCtrl in turn; the columns also receive
            // columnArgs.
            InjsMethod.SendBy(gczCtrl);

            DetsMethod.SendBy(gczCtrl);

            ColumnsMethod.SendBy(gczCtrl, columnArgs);

            OvenMethod.SendBy(gczCtrl);

            HeatersMethod.SendBy(gczCtrl);

            APCsMethod.SendBy(gczCtrl);

            AFTsMethod.SendBy(gczCtrl);

            GeneralMethod.SendBy(gczCtrl);

            // Time Program (Dets, AFTs の後にくることに注意)
            var timeProgramUploader = new TimeProgramNCBMDownloadUploader();
            // The time program is sent together with both AFT switching programs once every group
            // has written its part.
            timeProgramUploader.Download(gczCtrl, GeneralMethod.TimeProgram,
                AFTsMethod.AFT1Method.SwitchingPGM, AFTsMethod.AFT2Method.SwitchingPGM);

            // Download runs last, after every group and the time program have written into
            // gczCtrl.
            gczCtrl.Download();
        }

        /// <summary>
        /// GC装置からメソッドデータを更新
        /// </summary>
        /// <param name="gczCtrl"></param>
        public void UpdateBy(CBMObjZ gczCtrl)
        {
            // Upload is called before any group reads from gczCtrl.
            gczCtrl.Upload();

            AOCsMethod.UpdateBy(gczCtrl);

            InjsMethod.UpdateBy(gczCtrl);

            DetsMethod.UpdateBy(gczCtrl);

            ColumnsMethod.UpdateBy(gczCtrl);

            OvenMethod.UpdateBy(gczCtrl);

            HeatersMethod.UpdateBy(gczCtrl);

            APCsMethod.UpdateBy(gczCtrl);

            AFTsMethod.UpdateBy(gczCtrl);

            GeneralMethod.UpdateBy(gczCtrl);

            // Time Program
            var timeProgramUploader = new TimeProgramNCBMDownloadUploader();
            // Reads back the time program with both AFT switching programs, mirroring the download
            // step in SendBy.
            timeProgramUploader.Upload(gczCtrl, GeneralMethod.TimeProgram,
                AFTsMethod.AFT1Method.SwitchingPGM, AFTsMethod.AFT2Method.SwitchingPGM);
        }

        /// <summary>
        /// 指定ポートのGCDetMethodを取得
        /// </summary>
        /// <param name="detNo"></param>
        /// <returns></returns>
        public DetMethod GetDetMethod(DetNo detNo)
        {
            // Returns the first detector method whose port equals detNo, or null when there is
            // none.
            var detMethod = this.DetsMethod.OfType<DetMethod>()
                .FirstOrDefault(one => one.GetPortNo() == detNo);
            return detMethod;
        }

        /// <summary>
        /// ValueControl 用
        /// </summary>
        /// <param name="methodXML"></param>
        /// <returns></returns>
        public IValueAbstruct GetXMLResolved(string methodXML)
        {
            // A missing config element, which makes config.ToString() throw, or any other parse or
            // update failure lands in the catch, which falls back to CreateChangedByXML.
            try
            {
                // メソッドから汎用 Iterator で解決できないプロパティを持つ Config を抽出し、適用
                var xDoc = XElement.Parse(methodXML);
                var config = xDoc.Element(ConfigData.GetID());
                // A fresh default method takes the config from the XML first, so that the method
                // values that follow are applied to sub-methods matching that config.
                var tempMethod = new GCZMethodData();
                tempMethod.UpdateConfig(config.ToString());
                tempMethod.UpdateMethod(methodXML);
                return tempMethod.GetValue();
            }
            catch
            {
                // The fallback yields the value of a copy of this method when the XML is empty or
                // cannot be used.
                var tempMethod = this.CreateChangedByXML(methodXML);
                return tempMethod.GetValue();
            }
        }

        public override string CreateResolved(string methodXML, IDataResolver dataResolver)
        {
            // Resolvers that are not IGCZMethodResolver go through the base resolution. GCZ
            // resolvers first apply config changes and then run the generic resolution on that
            // result.
            var resolver = dataResolver as IGCZMethodResolver;
            if (resolver == null)
            {
                return base.CreateResolved(methodXML, dataResolver);
            }
            else
            {
                // メソッドから汎用 Iterator で解決できないプロパティを持つ Config を抽出し、適用
                var tempMethod = resolver.CreateConfigChangeResolved(methodXML, this.ConfigData);
                // 引き続き汎用 Iterator による解決
                var ret = dataResolver.CreateResolved(tempMethod);
                // The resolved data is returned as XML text.
                return ret.GetXmlValue();
            }
        }

        /// <summary>
        /// RO NO=?? で使用 RO設定情報を取得する
        /// </summary>
        /// <param name="lineNo"></param>
        /// <returns></returns>
        public IVialInfo GetVialInfo(ELineNo lineNo)
        {
            // A line whose integer value is greater than the configured number of lines, or
            // NotInLine, gets a fixed fallback vial info. It differs from the fallback below only
            // in one boolean argument of its IntData.
            if (this.ConfigData.Modules.NumberOfLines.GetIntValue() < (int)lineNo || lineNo == ELineNo.NotInLine)
            {
                // このラインが存在しなければ、最大1で作成
                return new GCVialInfo(new IntData(AutoSamplerModuleConfig.VIAL_INFO_DATA_ID,
                          AutoSamplerModuleConfig.VIAL_INFO_DATA_ID, 1, string.Empty, 1, int.MaxValue, 1, false, true), true);
            }
            var aocconfig = this.ConfigData.Modules.GCAutoSamplers.OfType<AutoSamplerModuleConfig>()
                .FirstOrDefault(one => one.LineNo.GetEnumValue() == lineNo);
            
            // Line2 selects AOC2Method; every other line selects AOC1Method.
            AOCMethod aocmethod =
                lineNo == ELineNo.Line2 ? AOCsMethod.AOC2Method : AOCsMethod.AOC1Method;
            if (aocconfig == null || aocmethod == null)
            {
                return new GCVialInfo(new IntData(AutoSamplerModuleConfig.VIAL_INFO_DATA_ID,
                        AutoSamplerModuleConfig.VIAL_INFO_DATA_ID, 1, string.Empty, 1, int.MaxValue, 1, true, true), true);
            }
            // When both the config and the method exist, the count from the type-based rules below
            // is passed to the config's GetVialInfo.
            int max = GetMaxNo(aocconfig, aocmethod);
            return aocconfig.GetVialInfo(max); 
        }

        /// <summary>
        /// GUI用vial範囲用
        /// </summary>
        /// <param name="lineNo"></param>
        /// <returns></returns>
        private int GetMaxNo(ELineNo lineNo)
        {
            // Unlike GetVialInfo, a missing AOC config or AOC method here gives int.MaxValue,
            // which GetResources then writes into VialMax.
            var aocconfig = this.ConfigData.Modules.GCAutoSamplers.OfType<AutoSamplerModuleConfig>()
                .FirstOrDefault(one => one.LineNo.GetEnumValue() == lineNo);

            AOCMethod aocmethod =
                lineNo == ELineNo.Line2 ? AOCsMethod.AOC2Method : AOCsMethod.AOC1Method;
            if (aocconfig == null || aocmethod == null)
            {
                return int.MaxValue;
            }
            return GetMaxNo(aocconfig, aocmethod);

        }

        /// <summary>
        /// Picks the count from the detected unit type, the configured sampler and vial capacity,
        /// or, failing those, from the rack type and the solvent-vial setting of the method.
        /// </summary>
        private int GetMaxNo(AutoSamplerModuleConfig aocConfig, AOCMethod aocMethod)
        {
            var unitType = aocConfig.AOCInfo.UnitType.GetEnumValue();
            var rackType = aocConfig.RackType.GetEnumValue();
            var vialCap = aocConfig.VialCapacity.GetEnumValue();
            if (unitType == EAOCType.UNKNOWN // 検出失敗
                || unitType == EAOCType.None) // 非接続 GC測定前はUnknownに変更されるため、念のための確認
            {
                return 1; // それ以外は1が最大本数
            }
            else if (unitType == EAOCType.AOC20is
                || (aocConfig.UseAOC20s.GetBoolValue() == true 
                && aocConfig.SamplerInfo.UnitType.GetEnumValue() == EAOCSamplerType.AOC20s))
            {  // 正規名称の AOC-5000H または AOC-5000 + AOC-20sが選択されている
                // In this branch any vial capacity other than Vial1_5ml gives 96, and Vial1_5ml
                // gives 150.
                if(vialCap != AOCVialType.Vial1_5ml) // AOC-005ならそのキャパシティ
                {
                   return 96;
                }
                else
                {                    
                    return 150;
                }
            }
            else
            { // AOC-2x
                // For all other unit types the solvent-vial setting comes from the method, not the
                // config. A Long rack gives 6 with Vial_1 and 2 otherwise; any other rack gives 15
                // with Vial_1 and 11 otherwise.
                AOCSolventVialNum slvVialnum = aocMethod.Advanced.Use3SolventVials.GetEnumValue();
                if (rackType == AOCTurretType.Long) // AOC-20
                {
                    if (slvVialnum == AOCSolventVialNum.Vial_1 )
                    {
                        return 6;  // ３溶媒使用せず=6
                    }
                    else
                    {
                        return 2;
                    }
                }
                else // AOC-21 or AOC-21A or AOC-23
                {
                    if (slvVialnum == AOCSolventVialNum.Vial_1 )
                    {
                        return 15;  // ３溶媒使用せず=15
                    }
                    else
                    {
                        return 11;
                    }
                }
            }
        }

        /// <summary>
        /// 認証用にカテゴリで検索する
        /// </summary>
        /// <param name="category">カテゴリ</param>
        /// <returns>カテゴリに対応したメソッド部分データ</returns>
        public IIDDataStruct Find(string category)
        {
            // Categories are tried in a fixed order: the literal "config", the system oven, the
            // four column categories, then injector, detector, AOC, APC, AFT and heater parsing.
            // The first kind that matches decides the result, even when its lookup returns null.
            if (category == "config")
            {
                return this.ConfigData;
            }
            else if (category == GCModuleInfoIDs.GC_SYSTEM_OVEN)
            {
                // The system oven category has no single node, so a new struct is built around the
                // oven, general and AOC overlap parts, with the category as its ID.
                return
                    new StructData(category, category, true, false,
                        this.OvenMethod, this.GeneralMethod, this.AOCsMethod.Overlap 
                        );
            }
            else if (category == GCModuleInfoIDs.LINE1_COLUMN_L)
            {
                return this.ColumnsMethod.Column1;
            }
            else if (category == GCModuleInfoIDs.LINE1_COLUMN_R)
            {
                return this.ColumnsMethod.Column1R;
            }
            else if (category == GCModuleInfoIDs.LINE2_COLUMN_L)
            {
                return this.ColumnsMethod.Column2;
            }
            else if (category == GCModuleInfoIDs.LINE2_COLUMN_R)
            {
                return this.ColumnsMethod.Column2R;
            }
            else
            {
                // A new GCModuleInfoIDs maps the category to a port or type for each kind. A null
                // or valueless result moves the search on to the next kind.
                var gcDevInfo = new GCModuleInfoIDs();
                var injPort = gcDevInfo.IsInj(category);
                if (injPort != null && injPort.HasValue)
                {
                    return this.InjsMethod.OfType<InjMethod>().FirstOrDefault(one => one.GetInjNo() == injPort.Value);
                }

                var detPort = gcDevInfo.IsDet(category);
                if (detPort != null && detPort.HasValue)
                {
                    return this.DetsMethod.OfType<DetMethod>().FirstOrDefault(one => one.GetPortNo() == detPort.Value);
                }

                var aocType = gcDevInfo.IsAOC(category);
                if (aocType != null && aocType.HasValue)
                {
                    return this.AOCsMethod.OfType<AOCMethod>().FirstOrDefault(one => one.GetAOCType() == aocType.Value);
                }

                var apcPort = gcDevInfo.IsAPC(category);
                if (apcPort != null && apcPort.HasValue)
                {
                    return this.APCsMethod.OfType<APCMethod>().FirstOrDefault(one => one.GetApcFlowPort() == apcPort.Value);
                }

                // AFT切替え条件
                var aftPort = gcDevInfo.IsAFT(category);
                if (aftPort != null && aftPort.HasValue)
                {
                    return this.AFTsMethod.OfType<AFTMethod>().FirstOrDefault(one => one.GetPortNo() == aftPort.Value);
                }
               
                // Heater
                var port = gcDevInfo.IsHeater(category);
                // Each handled heater port wraps its temperature node in a new struct under the
                // category; the satellite oven also includes the heater temperature program. Any
                // other port falls through to null.
                if (port != null && port.HasValue)
                {
                    if(port.Value == HeaterPort.INJ1)
                    {
                        return new StructData(category,category, true, false, this.HeatersMethod.Inj1Temp);
                    }
                    else if (port.Value == HeaterPort.DET1)
                    {
                        return new StructData(category, category, true, false, this.HeatersMethod.Det1Temp);
                    }
                    else if(port.Value == HeaterPort.INJ2)
                    {
                        return new StructData(category, category, true, false, this.HeatersMethod.Inj2Temp);
                    }
                    else if (port.Value == HeaterPort.DET2)
                    {
                        return new StructData(category, category, true, false, this.HeatersMethod.Det2Temp);
                    }
                    else if (port.Value == HeaterPort.AUX3)
                    {
                        return new StructData(category, category, true, false, this.HeatersMethod.AUX3Temp);
                    }
                    else if (port.Value == HeaterPort.AUX4)
                    {
                        return new StructData(category, category, true, false, this.HeatersMethod.AUX4Temp);
                    }
                    else if (port.Value == HeaterPort.AUX5)
                    {
                        return new StructData(category, category, true, false, this.HeatersMethod.AUX5Temp);
                    }
                    else if(port.Value == HeaterPort.SatelliteOven)
                    {
                        return new StructData(category, category, true, false, this.HeatersMethod.SATTemp, this.HeatersMethod.HeaterTempProgram);
                    }
                }

            }
            // Reached for unrecognized categories and for heater ports not handled above.
            return null;
        }
    }
}
