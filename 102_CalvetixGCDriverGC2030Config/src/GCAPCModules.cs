/*
 * Holds the configuration for eighteen auxiliary flow (APC) modules and two helium purifier ports,
 * plus helpers that map device enums to logical device ID strings and back. GCAPCModules builds
 * its eighteen APCModuleConfig members in its constructor, each tied to one FlowPort_General port.
 * It refreshes them from GCZConfig, GCZLineInfo or metadata, and exports them as a port-keyed
 * dictionary, a packed uint array or a system check report. HePurifiersSettings follows the same
 * pattern for two purifier ports read from GCZGeneralConfig. GCModuleInfoIDs holds only constants
 * and conversion methods, and its parse methods return null instead of throwing.
 */
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCKeyValue;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.DataClass;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.GCDriver.GC2030Config
{
    /// <summary>
    /// Every bulk operation below walks the modules through the base type's
    /// GetMembers&lt;APCModuleConfig&gt;() or enumeration, so each of the eighteen properties takes
    /// part once it is set in Initialize.
    /// </summary>
    public class GCAPCModules : StructDataBase<GCAPCModules>, IModulesConfig
    {
        public GCAPCModules(bool isReadOnly)
            : base(DATA_ID, ConfigResource.APCModules, available: true, isReadonly: isReadOnly)
        {
            // Initialize reads IsAvailable() and IsReadonly(), which reflect the values passed to
            // the base constructor, so it can only run after the base call has finished.
            Initialize();
        }


        private void Initialize()
        {
          var nameGetter  = new PropertyNameGetter();
          // The counter is post-incremented in every call, so the display names get the numbers 1
          // to 18 in order: APCFlow1 is formatted with 1, then i becomes 2 for APCFlow2, and so
          // on.
          int i = 1;
            // Each module receives its property name as an identifier, a numbered display name,
            // the container's availability and read-only state, and a fixed AUX_APC port that
            // later lookups use as its key.
            APCFlow1 = new APCModuleConfig(nameGetter.GetName(() => APCFlow1),
                string.Format(ConfigResource.AdditionalFlowFormat,i++ ), IsAvailable(), IsReadonly(), 
                FlowPort_General.AUX_APC1);
            APCFlow2 = new APCModuleConfig(nameGetter.GetName(() => APCFlow2), 
                string.Format(ConfigResource.AdditionalFlowFormat, i++), IsAvailable(), IsReadonly(),
                FlowPort_General.AUX_APC2);
            APCFlow3 = new APCModuleConfig(nameGetter.GetName(() => APCFlow3),
                string.Format(ConfigResource.AdditionalFlowFormat, i++), IsAvailable(), IsReadonly(), 
                FlowPort_General.AUX_APC3);
            APCFlow4 = new APCModuleConfig(nameGetter.GetName(() => APCFlow4),
                string.Format(ConfigResource.AdditionalFlowFormat, i++), IsAvailable(), IsReadonly(), 
                FlowPort_General.AUX_APC4);
            APCFlow5 = new APCModuleConfig(nameGetter.GetName(() => APCFlow5),
                string.Format(ConfigResource.AdditionalFlowFormat, i++), IsAvailable(), IsReadonly(), 
                FlowPort_General.AUX_APC5);
            APCFlow6 = new APCModuleConfig(nameGetter.GetName(() => APCFlow6),
                string.Format(ConfigResource.AdditionalFlowFormat, i++), IsAvailable(), IsReadonly(), 
                FlowPort_General.AUX_APC6);
            APCFlow7 = new APCModuleConfig(nameGetter.GetName(() => APCFlow7),
                string.Format(ConfigResource.AdditionalFlowFormat, i++), IsAvailable(), IsReadonly(),
                FlowPort_General.AUX_APC7);
            APCFlow8 = new APCModuleConfig(nameGetter.GetName(() => APCFlow8),
                string.Format(ConfigResource.AdditionalFlowFormat, i++), IsAvailable(), IsReadonly(), 
                FlowPort_General.AUX_APC8);
            APCFlow9 = new APCModuleConfig(nameGetter.GetName(() => APCFlow9),
               string.Format(ConfigResource.AdditionalFlowFormat, i++), IsAvailable(), IsReadonly(),
               FlowPort_General.AUX_APC9);
            APCFlow10 = new APCModuleConfig(nameGetter.GetName(() => APCFlow10),
                string.Format(ConfigResource.AdditionalFlowFormat, i++), IsAvailable(), IsReadonly(),
                 FlowPort_General.AUX_APC10);
            APCFlow11 = new APCModuleConfig(nameGetter.GetName(() => APCFlow11),
              string.Format(ConfigResource.AdditionalFlowFormat, i++), IsAvailable(), IsReadonly(),
              FlowPort_General.AUX_APC11);
            APCFlow12 = new APCModuleConfig(nameGetter.GetName(() => APCFlow12),
              string.Format(ConfigResource.AdditionalFlowFormat, i++), IsAvailable(), IsReadonly(),
              FlowPort_General.AUX_APC12);
            APCFlow13 = new APCModuleConfig(nameGetter.GetName(() => APCFlow13),
              string.Format(ConfigResource.AdditionalFlowFormat, i++), IsAvailable(), IsReadonly(),
              FlowPort_General.AUX_APC13);
            APCFlow14 = new APCModuleConfig(nameGetter.GetName(() => APCFlow14),
              string.Format(ConfigResource.AdditionalFlowFormat, i++), IsAvailable(), IsReadonly(),
              FlowPort_General.AUX_APC14);
            APCFlow15 = new APCModuleConfig(nameGetter.GetName(() => APCFlow15),
              string.Format(ConfigResource.AdditionalFlowFormat, i++), IsAvailable(), IsReadonly(),
              FlowPort_General.AUX_APC15);
            APCFlow16 = new APCModuleConfig(nameGetter.GetName(() => APCFlow16),
              string.Format(ConfigResource.AdditionalFlowFormat, i++), IsAvailable(), IsReadonly(),
              FlowPort_General.AUX_APC16);
            APCFlow17 = new APCModuleConfig(nameGetter.GetName(() => APCFlow17),
              string.Format(ConfigResource.AdditionalFlowFormat, i++), IsAvailable(), IsReadonly(),
              FlowPort_General.AUX_APC17);
            // This is the last of the eighteen port bindings, which matches the eighteen slots
            // that CreateNCBMLineInfo allocates.
            APCFlow18 = new APCModuleConfig(nameGetter.GetName(() => APCFlow18),
              string.Format(ConfigResource.AdditionalFlowFormat, i++), IsAvailable(), IsReadonly(),
              FlowPort_General.AUX_APC18);
        }

        public APCModuleConfig APCFlow1 { get; private set; }

        public APCModuleConfig APCFlow2 { get; private set; }

        public APCModuleConfig APCFlow3 { get; private set; }

        public APCModuleConfig APCFlow4 { get; private set; }

        public APCModuleConfig APCFlow5 { get; private set; }

        public APCModuleConfig APCFlow6 { get; private set; }

        public APCModuleConfig APCFlow7 { get; private set; }

        public APCModuleConfig APCFlow8 { get; private set; }

        public APCModuleConfig APCFlow9 { get; private set; }

        public APCModuleConfig APCFlow10 { get; private set; }

        public APCModuleConfig APCFlow11 { get; private set; }

        public APCModuleConfig APCFlow12 { get; private set; }

        public APCModuleConfig APCFlow13 { get; private set; }

        public APCModuleConfig APCFlow14 { get; private set; }

        public APCModuleConfig APCFlow15 { get; private set; }

        public APCModuleConfig APCFlow16 { get; private set; }

        public APCModuleConfig APCFlow17 { get; private set; }

        public APCModuleConfig APCFlow18 { get; private set; }

        /// <summary>
        /// Passes the container's current read-only flag so the changed copy keeps the same edit
        /// mode.
        /// </summary>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
           return CreateChangedWithParams(value, IsReadonly());
        }

       

       /// <summary>
       /// Returns a new list built from the container's enumeration, filtered to APCModuleConfig
       /// items, so callers can change the list without affecting the container.
       /// </summary>
       public List<APCModuleConfig> GetAPCConfigList()
        {
            return  this.OfType<APCModuleConfig>().ToList();
        }


       /// <summary>
       /// For each module, asks the GCZConfig for the APC settings of that module's port and
       /// applies them. When the returned settings carry port None, the module is left as it is.
       /// </summary>
       internal void UpdateBy(GCZConfig ncbm3Config)
       {           
          var list = GetMembers<APCModuleConfig>();
           foreach (var  one in list)
           {
                var flowPortNo = one.Port.GetEnumValue();
                GCZAPCConfig ncbm3config;
              ncbm3Config.GetAPCFlow(flowPortNo, out ncbm3config);
               if (ncbm3config.Port == FlowPort_General.None)
               {
                   continue;
               }
               one.UpdateBy(ncbm3config);
           }
       }

       /// <summary>
       /// True as soon as one module reports itself available, and false when none does.
       /// </summary>
       public bool ExistAvailableOne()
       {
           var list = GetMembers<APCModuleConfig>();
           return list.Exists(one => 
                                   one.IsAvailableModule());
       }

        /// <summary>
        /// 使用状態フラグ更新
        /// </summary>
        /// <param name="lineInfo"></param>
       public void UpdateLineInfo(GCZLineInfo lineInfo)
       {
           // All Use flags are cleared first, so any port that is missing from this AddFlow ends
           // up unused. Without this step, flags from an earlier line info would remain set.
           GetMembers<APCModuleConfig>().ForEach(one =>
           {
               one.Use.UpdateByBoolValue(false);
           });
           foreach (var logicalDevPortNo in lineInfo.AddFlow)
           {
               try
               {
                   // Each AddFlow entry packs the port number in its low 16 bits and the unit
                   // pattern above them, the same layout CreateNCBMLineInfo writes. For example,
                   // 0x00020005 gives port 5, because the mask drops the unit pattern 2.
                   var flowPortNo = (FlowPort_General) (logicalDevPortNo & 0xffff);
                   var apcConfig = GetMembers<APCModuleConfig>().FirstOrDefault(one =>
                                                                                 one.Port.GetEnumValue() ==
                                                                                 flowPortNo);
                   // An entry whose port matches no module is skipped. The surrounding catch
                   // discards any exception from a single entry, so the remaining entries are
                   // still processed.
                   if(apcConfig == null) { continue; }
                   apcConfig.Use.UpdateByBoolValue(true);
               }
               catch  
               {
                   
               }
           }
       }

       /// <summary>
       /// True when at least one module reports that it is in use.
       /// </summary>
       public bool ExistUsing()
       {
           var list = GetMembers<APCModuleConfig>();
           return list.Exists(one => one.IsUsing());
       }

       /// <summary>
       /// APCModuleConfigクラスからNCBMのDataClass.GCZAPCConfigを作成
       /// </summary>
       /// <returns></returns>
       public Dictionary<FlowPort_General, GCZAPCConfig> CreateNCBMData()
       {
           // Dictionary.Add throws if two modules report the same port, so each module's port must
           // be distinct for this method to succeed.
           var dictionary = new Dictionary<FlowPort_General, GCZAPCConfig>();
          var list = GetMembers<APCModuleConfig>();
           foreach (var one in list)
           {
               dictionary.Add(one.Port.GetEnumValue(),  one.CreateNCBMData());
           }
           return dictionary;
       }

       internal void UpdateMetaData()
       {
           // Forwards the metadata refresh to every APC module in member order.
           GetMembers<APCModuleConfig>().ForEach(one =>
           {
               one.UpdateMetaData();
           });
       }

        /// <summary>
       /// シリアライズ・デシリアライズに使用しないので不要だと思うが、念のため置いておく
        /// FlowPort_Generalのエナム値でASCの昇順orderbyを行ってから格納。
        /// 参照 GCZLineInfo.AddFlow
        /// </summary>
        /// <returns></returns>
       public UInt32[] CreateNCBMLineInfo()
       {
           // Collects the modules whose Use flag is true, sorts them by ascending port value, and
           // packs each one into a uint.
           var list =  GetMembers<APCModuleConfig>();
           var useList  = new List<APCModuleConfig>();

           var sourceList = list;
           foreach (var one in sourceList)
           {
               if (one.Use.GetBoolValue())
               {
                   useList.Add(one);
               }
           }
           // The comparison subtracts the two port enum values, so a lower port sorts first and
           // matching ports compare as equal.
           useList.Sort(
                 (x, y) => x.Port.GetEnumValue() - y.Port.GetEnumValue() );
           // The array always has eighteen slots, and slots beyond the number of used modules stay
           // 0. For example, if ports 3 (unit 2) and 1 (unit 0) are in use, the result starts with
           // 0x00000001 and then 0x00020003.
           var LIST = new uint[18];
           for (int index = 0; index < useList.Count(); index++)
           {
               var portNo = useList[index].Port.GetEnumValue();
               // The unit pattern is shifted into the upper 16 bits, which is the inverse of the
               // 0xffff mask that UpdateLineInfo applies.
               var unitType = useList[index].UnitType.GetEnumValue();
               //上位2byteに単位パターン、下位2byteにポートNo
                // In the upper 2 bytes, the unit pattern, in the lower 2 bytes, port no.
               LIST[index] = (UInt32)((UInt32)portNo | ((UInt32)unitType << 16));

           }
           return LIST;
       }
       

        /// <summary>
       /// portNoをキーにAPCモジュールコンフィグを取得
        /// Get the APC module configuration with portNo as the key
        /// </summary>
        /// <param name="flowPortNo"></param>
       /// <returns></returns>
       public APCModuleConfig GetAPCConfig(FlowPort_General flowPortNo)
       {
           // Returns null when no module is bound to the given port.
           return GetAPCConfigList().FirstOrDefault(one => one.Port.GetEnumValue() == flowPortNo);
       }


       /// <summary>
       /// system check report: モジュール情報作成
        /// System Check Report: Module information creation
        /// </summary>
       /// <returns></returns>
       public ExtSysCheckReportUnifiedModuleInfo CreateModuleInfo()
       {
           // Only available modules contribute report entries. When none qualify, the method
           // returns null instead of an empty "Apc" group.
           var list = new List<ExtSysCheckReportModuleInfo>();
           foreach (var config in this.OfType<APCModuleConfig>())
           {
               if (config.IsAvailableModule())
               {
                list.Add(config.CreateModuleInfo());
               }
           }
           if (list.Count <= 0) { return null;}

           return new ExtSysCheckReportUnifiedModuleInfo("Apc", list);
       }

        /// <summary>
        /// This ID is passed to the base constructor to identify the APC container's data.
        /// </summary>
        public static readonly string DATA_ID = "APCs";
    }


    /// <summary>
    /// ヘリウムピュリファイヤー設定
    /// Helium Purifier Setting
    /// </summary>
    public class HePurifiersSettings : StructDataBase<HePurifiersSettings>
    {
        /// <summary>
        /// Each property holds one purifier port selection, and UpdateBy fills it from the matching
        /// HePort field of the general config.
        /// </summary>
        public HePurifierPort He1FlowControl { get; private set; } //H e 1ピュリファイヤ出口流調整
        public HePurifierPort He2FlowControl { get; private set; } // He 2 Purifier exit flow adjustment

        public HePurifiersSettings(bool isReadOnly) : 
            base(DATA_ID, ConfigResource.HePurifiers, available: true, isReadonly: isReadOnly)
        {
            Initialize();
        }

        /// <summary>
        /// Both ports share one enum resource provider and take the container's read-only state, so
        /// they must be created after the base constructor has run.
        /// </summary>
        private void Initialize()
        {
           var nameGetter  = new PropertyNameGetter();
            var enumResource = new GCZEnumResourceProvider();
            He1FlowControl = new HePurifierPort(
                nameGetter.GetName(() => He1FlowControl), ConfigResource.HePurifierNo1,enumResource, IsReadonly());
             He2FlowControl = new HePurifierPort(
                nameGetter.GetName(() => He2FlowControl), ConfigResource.HePurifierNo2, enumResource, IsReadonly());
        }

        /// <summary>
        /// Both purifier ports are refreshed against the same injector and detector module sets.
        /// </summary>
        internal void UpdateMetaData(GCInjModules injModules, GCDetModules detModules)
        {
            He1FlowControl.UpdateMetaData(injModules, detModules);
            He2FlowControl.UpdateMetaData(injModules, detModules);

        }

        /// <summary>
        /// Keeps the current read-only state in the changed copy, in the same way as GCAPCModules.
        /// </summary>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return CreateChangedWithParams(value, IsReadonly());
        }


        /// <summary>
        /// HePort1 feeds the first purifier and HePort2 feeds the second, and each value is applied
        /// as an enum.
        /// </summary>
        internal void UpdateBy(GCZGeneralConfig gcConfig)
        {
            He1FlowControl.UpdateByEnum(gcConfig.HePort1);
            He2FlowControl.UpdateByEnum(gcConfig.HePort2);
        }
     
        /// <summary>
        /// This ID is passed to the base constructor for the purifier settings data.
        /// </summary>
        public static readonly string DATA_ID = "HePurifiers";
    }


    public class GCModuleInfoIDs
    {
         #region モジュール固定の IDディーラー
        #region IDs for module fixed

        /// <summary>
        /// These are fixed IDs for modules that exist once. The methods below build IDs from enum
        /// values instead.
        /// </summary>
        public static readonly string GC_SYSTEM_OVEN = "GC";

        // Column board.
        public static readonly string LINE1_COLUMN_L = "Column1";
        public static readonly string LINE1_COLUMN_R = "Column1R";
        public static readonly string LINE2_COLUMN_L = "Column2";
        public static readonly string LINE2_COLUMN_R = "Column2R";
        #endregion
        #endregion

        #region モジュール変数 の IDディーラー
        #region IDs for module variable
        /// <summary>
        /// The ID is the enum name, and IsInj reverses it. A value with no defined name turns into
        /// its number as a string.
        /// </summary>
        public  string CreateInjLogicalDeviceID(InjNo portNo)
        {
            return portNo.ToString();
        }

        /// <summary>
        /// Returns null when the string does not parse as an InjNo, so callers can test each Is
        /// method in turn.
        /// </summary>
        public  InjNo? IsInj(string logicalDeviceID)
        {
            return IsThis<InjNo>(logicalDeviceID);
        }


        public string CreateDetLogicalDeviceID(DetNo portNo)
        {
            return portNo.ToString();
        }

        /// <summary>
        /// Reverses CreateDetLogicalDeviceID, and returns null for strings that are not DetNo
        /// values.
        /// </summary>
        public DetNo? IsDet(string logicalDeviceID)
        {
            return IsThis<DetNo>(logicalDeviceID);
        }

        #region AOC FID
        public string CreateAOCLogicalDeviceID(EAOCType portNo)
        {
            return portNo.ToString();
        }

        /// <summary>
        /// Reverses CreateAOCLogicalDeviceID, and returns null for strings that are not EAOCType
        /// values.
        /// </summary>
        public EAOCType? IsAOC(string logicalDeviceID)
        {
            return IsThis<EAOCType>(logicalDeviceID);
        }
        #endregion

        #region AFT TCD
        public string CreateAFTLogicalDeviceID(AFTNo portNo)
        {
            return portNo.ToString();
        }

        /// <summary>
        /// Reverses CreateAFTLogicalDeviceID, and returns null for strings that are not AFTNo
        /// values.
        /// </summary>
        public AFTNo? IsAFT(string logicalDeviceID)
        {
            return IsThis<AFTNo>(logicalDeviceID);
        }
        #endregion


        #region ヒータ
        public string CreateHeaterLogicalDeviceID(HeaterPort portNo)
        {
            // Heater IDs carry a "Heater_" prefix, so a HeaterPort named X becomes "Heater_X".
            return "Heater" + "_" + portNo.ToString();
        }

        /// <summary>
        /// Rejects null, empty, strings without an underscore, and any first segment other than
        /// "Heater". Only the text between the first and second underscore is parsed as the port.
        /// </summary>
        public HeaterPort? IsHeater(string logicalDeviceID)
        {
            if (string.IsNullOrEmpty(logicalDeviceID)) { return null;}
            var array = logicalDeviceID.Split('_');
            if ( array.Count() < 2) { return null;}
            if (array[0] != "Heater") {return null;}
            return IsThis<HeaterPort>(array[1]);
        }         
        #endregion

        #region APC
        public string CreateAPCLogicalDeviceID(FlowPort_General portNo)
        {
            return portNo.ToString();
        }

        /// <summary>
        /// Reverses CreateAPCLogicalDeviceID, and returns null for strings that are not
        /// FlowPort_General values.
        /// </summary>
        public FlowPort_General? IsAPC(string logicalDeviceID)
        {
            return IsThis<FlowPort_General>(logicalDeviceID);
        }
        #endregion
        #endregion
        #endregion

        /// <summary>
        /// Enum.Parse is case-sensitive and throws on null, empty or unknown names, or when T is
        /// not an enum. All of these cases end in null. Numeric strings such as "7" parse even when
        /// no member has that value.
        /// </summary>
        private T? IsThis<T>(string logicalDeviceID) where T: struct 
        {
            try
            {
                var ret = (T)Enum.Parse(typeof(T), logicalDeviceID);
                return ret;
            }
            catch 
            {
                return null;
            }
        }
    }
}
