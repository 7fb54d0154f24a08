/*
 * Builds the Chromeleon driver properties for a column oven by wrapping a general
 * CustomPropertyFactory held in _default, which handles every request this class does not answer
 * itself. The oven-specific additions are temperature control on/off, the valve position, one
 * column nickname per valve port chosen by the configured valve type, a valve rotation count
 * status, and an OvenOff command. The constructor must run first, then Initialize, which sets the
 * logger and model type that later calls read. _temperatureUpdator is only filled when
 * CreateCmCustomProperty handles the Temperature key. If CreateCustomMethodProperties runs before
 * that, the oven-on action receives null for it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.UnifiedControlInterfaces;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Driver
{
    /// <summary>
    /// 作成クラス名：CustomPropertyFactoryColumnOven
    /// 
    /// Column Oven driverのためのカスタムプロパティを生成する
    /// </summary>
    public class CustomPropertyFactoryColumnOven : ICustomPropertyFactory
    {
        /// <summary>
        /// バルブロータリ回数の設定下限値
        /// </summary>
        private const int MinValveRotations = 0;
        
        /// <summary>
        /// バルブロータリ回数の設定上限値
        /// </summary>
        private const int MaxValveRotations = 999999;

        /// <summary>
        /// UC id of the oven on/off switch. IsCustomProperty claims it for every model, and it is
        /// the only entry in the boolean set-property list.
        /// </summary>
        private const string UCNameOvenOn = "UseTemperatureControl";

        /// <summary>
        /// DDK name of the writeable on/off property built in CreateTempCtrlProperty.
        /// </summary>
        private const string DDKNameOvenOn = "TempCtrl";

        /// <summary>
        /// DDK name of the rotation count status property, which is created only when the
        /// configuration reports an installed valve.
        /// </summary>
        private const string DDKNameValveRotations = "ValveRotations";

        private const string UCNameTemperature = "Temperature";

        /// <summary>
        /// Read as a bool from the Config resource in CreateCustomStatusProperties. It is also one
        /// of the three valve ids claimed as custom on LC2040CMT and LC2040C3DMT models.
        /// </summary>
        private const string UCNameValveInstalled = "Valve_Installed";

        /// <summary>
        /// Config resource string that decides how many nickname properties exist:
        /// "TwoPositionValve" gives 2, "SixPositionValve" gives 6, and anything else gives none.
        /// </summary>
        private const string UCNameValveType = "Valve_Type";

        private const string UCNameValvePosition = "ValvePosition";

        /// <summary>
        /// Formats the nickname id from a column number, so 3 gives "Column3_Nickname". Each
        /// formatted id must be a key of DDKTextPropertyMaxLengthMap, because
        /// CreateNickNameProperty reads that map with the indexer.
        /// </summary>
        private const string UCNameNickNameFormat = "Column{0}_Nickname";

        private const string CheckValveInstalled = "Valve_Installed";

        
        #region ニックネーム
        /// <summary>
        /// Maximum text lengths by DDK id. CreateNickNameProperty uses it to size each nickname,
        /// and GetPropertyTextLength passes it to the default factory. Column ids 1 to 6 cover the
        /// six-position valve case.
        /// </summary>
        private readonly Dictionary<string, int> DDKTextPropertyMaxLengthMap = 
            new Dictionary<string, int>
                {
                    { "Valve_SerialNumber", 15 },
                    { "Column1_Nickname", 15 },
                    { "Column2_Nickname", 15 },
                    { "Column3_Nickname", 15 },
                    { "Column4_Nickname", 15 },
                    { "Column5_Nickname", 15 },
                    { "Column6_Nickname", 15 }
                };
        #endregion
        
        #region CSVで生成する駆動プロパティ情報

        #region SetPropTypeOneParam
        /// <summary>
        /// 単一引数のSet系コマンドCSVで生成する駆動プロパティのリスト v2.1.0
        /// </summary>
        private static readonly List<CustomPropertyFactory.CmCustomPropertyData> SetableMethodPropertyList = new List<CustomPropertyFactory.CmCustomPropertyData>
        {
            //オーブン温度設定値
            new CustomPropertyFactory.CmCustomPropertyData(UCNameTemperature, new CBM20A.Property.DDKProperties.DoDirectControlTempUpdator(UCNameTemperature, UCNameOvenOn, UCNameTemperature, UCNameOvenOn, false)),
            //温度上限値
            new CustomPropertyFactory.CmCustomPropertyData("MaximumTemperatureLimit"),
        };
        #endregion
        
        #region SetPropBoolParam
        /// <summary>
        /// ブール値を引数に持つSetプロパティコマンドのリスト
        /// </summary>
        private static readonly List<CustomPropertyFactory.CmCustomPropertyData> SetableBooleanMethodPropertyList = new List<CustomPropertyFactory.CmCustomPropertyData>
        {
            //温度調節ON/OFF
            new CustomPropertyFactory.CmCustomPropertyData(UCNameOvenOn),
        };
        #endregion
        
        #region SetPropOffSetParameter
        /// <summary>
        /// オフセット(0)系コマンドCSVで生成する駆動プロパティのリスト
        /// </summary>
        private static readonly List<CustomPropertyFactory.CmCustomPropertyData> SetableOfffsetMethodPropertyList = new List<CustomPropertyFactory.CmCustomPropertyData>
        {
            //バルブ位置
            new CustomPropertyFactory.CmCustomPropertyData(UCNameValvePosition, "Valve_Position", CBM20A.Property.DDKProperties.DoDirectControlData.EnumSetPropertyType.OffsetOne),
        };
        #endregion

        #endregion
        /// <summary>
        /// Generic factory that receives every call this class does not specialise. Its
        /// DeviceControl is shared with the oven-on and valve-rotation properties built here.
        /// </summary>
        private CustomPropertyFactory _default;
        
        /// <summary>
        /// Stays null until Initialize runs, so properties built before then get a null logger.
        /// </summary>
        private DriverLogger _logger;

        private UCCreator _creator;

        /// <summary>
        /// The Temperature updator captured in CreateCmCustomProperty. CreateTempCtrlProperty hands
        /// it to the oven-on action as a recent-value source, cast with as, so a non-matching type
        /// also arrives as null.
        /// </summary>
        private CBM20A.Property.DDKProperties.IDoDirectControlUpdator _temperatureUpdator = null;

        /// <summary>
        /// Model type derived from config.ModelName in Initialize. It gates whether the valve ids
        /// count as custom properties.
        /// </summary>
        private CustomPropertyFactory.ModelType _modelType;
        
        /// <summary>
        /// カスタムプロパティを生成するインスタンス
        /// </summary>
        /// <param name="packageKey"></param>
        /// <param name="updator"></param>
        public CustomPropertyFactoryColumnOven(string packageKey, IPropertyUpdator updator)
        {
            // Only the updator and the package key are available here. Device-dependent setup
            // waits for Initialize.
            _default = new CustomPropertyFactory(updator);
            _creator = new UCCreator(packageKey);
        }

        /// <summary>
        ///     初期化処理を実施する
        /// </summary>
        /// <param name="ddk"></param>
        /// <param name="ddkDevice"></param>
        /// <param name="deviceControl"></param>
        /// <param name="config"></param>
        /// <param name="cmChannels"></param>
        /// <param name="logger"></param>
        public void Initialize(IDDK ddk, IDevice ddkDevice, DeviceControl.IDeviceControl deviceControl,
            AbstructInstrument.IDeviceSettings config, List<ICMChannel> cmChannels, DriverLogger logger)
        {
            // The default factory is initialised first so that the DDK, device and configuration
            // it stores are ready for the delegated calls made afterwards.
            _default.Initialize(ddk, ddkDevice, deviceControl, config, cmChannels, logger);
            _logger = logger;
            // モデルタイプ設定
            _modelType = CustomPropertyFactory.GetModelType(config.ModelName);
        }

        /// <summary>
        /// 機器のUid
        /// </summary>
        /// <returns></returns>
        public AbstructInstrument.ModuleUniqueID GetModuleID()
        {
            return _default.GetModuleID();
        }

        /// <summary>
        ///     The IDD that owns the property.
        /// </summary>
        /// <param name="ddkID">ddk id</param>
        /// <returns>symbol</returns>
        public ISymbol GetOwnerSymbol(ref string ddkID)
        {
            return _default.GetOwnerSymbol(ref ddkID);
        }

        /// <summary>
        /// UCのプロパティ名からカスタムプロパティ対象かどうかを取得する
        /// </summary>
        /// <param name="ucID"></param>
        /// <param name="category"></param>
        /// <returns></returns>
        public bool IsCustomProperty(string ucID, CMDriver.PropertyCategory category)
        {
            //積算オーブンコマンド
            if (ucID.StartsWith("@UCTime.Integrated_Oven_Command_"))
            {
                // Every UC id with the integrated oven command prefix is handled here, whatever
                // its category.
                return true;
            }

            //温度調整ON/OFF
            if (ucID == UCNameOvenOn)
            {
                return true;
            }

            // The valve ids count as custom only on these two models. On other models they fall
            // through to the default factory's decision.
            if (_modelType == CustomPropertyFactory.ModelType.LC2040CMT ||
                _modelType == CustomPropertyFactory.ModelType.LC2040C3DMT)
            {
                // バルブ
                if (ucID == UCNameValveInstalled || ucID == UCNameValveType ||
                    ucID == UCNameValvePosition)
                {
                    return true;
                }
            }

            // Any id not claimed above is decided by the default factory.
            return _default.IsCustomProperty(ucID, category);
        }

        /// <summary>
        /// DDKのプロパティ名からReadOnlyかどうかを判定する
        /// </summary>
        /// <param name="ddkID"></param>
        /// <returns></returns>
        public bool IsReadOnly(string ddkID)
        {
            return _default.IsReadOnly(ddkID);
        }
        
        /// <summary>
        /// カスタムプロパティを生成する
        /// </summary>
        /// <param name="updator"></param>
        /// <param name="category">駆動プロパティの種類</param>
        /// <param name="ddkFullKey">DDKキー</param>
        /// <param name="ucKey">UCキー</param>
        /// <param name="property"></param>
        /// <param name="logger"></param>
        /// <param name="option"></param>
        /// <returns>カスタム駆動プロパティ</returns>
        public ICMProperty CreateCmCustomProperty(IPropertyUpdator updator, CMDriver.PropertyCategory category, string ddkFullKey,
            string ucKey, IProperty property, DriverLogger logger, PropertyOption option = PropertyOption.None)
        {
            CBM20A.Property.DDKProperties.IDoDirectControlUpdator action;
            // The three static lists are tried in a fixed order: single-parameter, offset, then
            // boolean. The first list whose entry matches the category and ucKey decides the set
            // type, and its updator is returned through action.
            if(CustomPropertyFactory.EnableSetProperty(category, ucKey, SetableMethodPropertyList, out action))
            {
                //温度
                if (ucKey == UCNameTemperature)
                {
                    // Remembered so the oven-on property can later read the most recent
                    // temperature from the same updator.
                    _temperatureUpdator = action;
                }

                // Temperature and MaximumTemperatureLimit are built as Normal set properties with
                // the updator from their list entry.
                return _default.CreateCmSetProperty(category, ddkFullKey, ucKey, property, action, logger, false, option, CBM20A.Property.DDKProperties.DoDirectControlData.EnumSetPropertyType.Normal);
            }
            
            if(CustomPropertyFactory.EnableSetProperty(category, ucKey, SetableOfffsetMethodPropertyList, out action))
            {
                // ValvePosition goes through the OffsetOne set type, taken from the offset list
                // entry that maps it to "Valve_Position".
                return _default.CreateCmSetProperty(category, ddkFullKey, ucKey,
                    property, action, logger, false, option, CBM20A.Property.DDKProperties.DoDirectControlData.EnumSetPropertyType.OffsetOne);
            }
            
            if(CustomPropertyFactory.EnableSetProperty(category, ucKey, SetableBooleanMethodPropertyList, out action))
            {
                // UseTemperatureControl is built with the Boolean set type.
                return _default.CreateCmSetProperty(category, ddkFullKey, ucKey,
                    property, action, logger, false, option, CBM20A.Property.DDKProperties.DoDirectControlData.EnumSetPropertyType.Boolean);
            }
            
            // Keys in none of the lists go to the default factory, with the caller's updator
            // rather than a list entry's.
            return _default.CreateCmCustomProperty(updator, category, ddkFullKey, ucKey, property, logger, option);
        }
        
        /// <summary>
        /// 個別の静的プロパティを作成する
        /// </summary>
        /// <param name="ucConfigIF"></param>
        /// <returns>カスタム駆動プロパティ</returns>
        /// <exception cref="CMAppException">CMアプリ例外</exception>
        public List<ICMProperty> CreateCustomConfigProperties(IUCConfigIFBase ucConfigIF)
        {
            List<ICMProperty> properties = _default.CreateCustomConfigProperties(ucConfigIF);
            //バルブの製品名が取得できない場合はニックネームはもたない
            List<ICMProperty> nickNames = CreateNickNameProperties(ucConfigIF);
            // The default properties are kept as they are, and nickname properties are appended
            // after them with null entries skipped.
            if (null != nickNames && 0 < nickNames.Count())
            {
                foreach (ICMProperty nickName in nickNames)
                {
                    if (null != nickName)
                    {
                        properties.Add(nickName);
                    }
                }
            }

            return properties;
        }
        
        private List<ICMProperty> CreateNickNameProperties(IUCConfigIFBase ucConfigIF)
        {
            List<ICMProperty> properties = new List<ICMProperty>();
            IUCResourcesProvider i = ucConfigIF as IUCResourcesProvider;
            // Reads the valve type string from the Config resource with an empty default, so a
            // missing provider or value gives no nicknames.
            string valveType = CustomPropertyFactory.GetResourcePropertyString(i,PropertyCategory.Config,  UCNameValveType, "");
            if (string.IsNullOrEmpty(valveType)) return new List<ICMProperty>();
            // A "None" valve or any unrecognised string leaves the list empty. For example,
            // "TwoPositionValve" runs ch through 1 and 2 and produces Column1_Nickname and
            // Column2_Nickname.
            switch (valveType)
            {
                case "None":
                    break;
                case "TwoPositionValve":
                    for (int ch = 1; 2 >= ch; ch++)
                    {
                        properties.Add(CreateNickNameProperty(i, ch));
                    }

                    break;
                case "SixPositionValve":
                    for (int ch = 1; 6 >= ch; ch++)
                    {
                        properties.Add(CreateNickNameProperty(i, ch));
                    }

                    break;
            }
            
            return properties;
        }
        
        private ICMProperty CreateNickNameProperty(IUCResourcesProvider resourceProvide, int num)
        {
            string ucNickName = string.Format(UCNameNickNameFormat, num);
            // The current nickname comes from the Config resource and defaults to an empty string
            // when it is not present.
            string nickName = CustomPropertyFactory.GetResourcePropertyString(resourceProvide, PropertyCategory.Config, ucNickName, "");
            // The indexer throws KeyNotFoundException for an id missing from the map, so a column
            // number above 6 would fail here.
            int maxLength = DDKTextPropertyMaxLengthMap[ucNickName];
            // Each nickname becomes a Config string property limited to 15 characters.
            return _default.CreateStringCmProperty(ucNickName,maxLength, nickName, PropertyCategory.Config);
        }

        /// <summary>
        /// 個別の動的プロパティを作成する
        /// </summary>
        /// <param name="ucProcessIF"></param>
        /// <returns></returns>
        /// <exception cref="CMAppException">CM例外</exception>
        public List<ICMProperty> CreateCustomMethodProperties(IUCProcessIFBase ucProcessIF)
        {
            List<ICMProperty> properties = _default.CreateCustomMethodProperties(ucProcessIF);
            // The on/off property is added to the method properties after the defaults.
            ICMProperty tempCtrl = CreateTempCtrlProperty();
            if (null != tempCtrl)
            {
                properties.Add(tempCtrl);
            }
            return properties;
        }

        /// <summary>
        /// 個別のStatusプロパティを作成する
        /// </summary>
        /// <param name="ucControlIF"></param>
        /// <returns></returns>
        /// <exception cref="CMAppException">CMアプリ例外</exception>
        public List<ICMProperty> CreateCustomStatusProperties(IUCControlIFBase ucControlIF)
        {
            // Status properties for the plain control interface are left entirely to the default
            // factory.
            return _default.CreateCustomStatusProperties(ucControlIF);
        }

        /// <summary>
        /// 個別のStatusプロパティを作成する
        /// </summary>
        /// <param name="ucUnifiedControlIF"></param>
        /// <returns></returns>
        /// <exception cref="CMAppException">CMアプリ例外</exception>
        public List<ICMProperty> CreateCustomStatusProperties(IUCUnifiedControlIFBase ucUnifiedControlIF)
        {
            List<ICMProperty> statusProperties = new List<ICMProperty>();
            // An interface that is not a resources provider yields an empty list, with no rotation
            // property.
            IUCUnifiedControlResourcesProvider uuc = ucUnifiedControlIF as IUCUnifiedControlResourcesProvider;
            if (null == uuc)
               return new List<ICMProperty>();
            IUCResources resource = null;
            string key = CustomPropertyFactory.GetUCIdentifierString(PropertyCategory.Config);
            // The Config resource is looked up with this device's order number taken from its
            // module ID.
            uuc.GetResourceInterface(GetModuleID().GetDeviceOrder(), key, out resource);
            bool valveInstalled = false;
            if (null != resource)
            {
                IUCKeyValue property = null;
                resource.GetResourceProperty(UCNameValveInstalled, out property);
                var valveInstalledValue = property as IUCKeyValueBool;
                if (null != valveInstalledValue)
                {
                    // valveInstalled stays false unless the resource exists and Valve_Installed is
                    // a bool key value that holds true.
                    valveInstalled = valveInstalledValue.Value;
                }
            }
            
            if (valveInstalled)
            {
                // バルブのロータリ回数は統合オーブンコマンドに含めないことにした v2.1.0
                statusProperties.Add(CreateCmValveRotations(DDKNameValveRotations));
            }

            return statusProperties;
        }
        
        /// <summary>
        /// バルブロータリを作成個別で作成 v2.1.0
        /// </summary>
        /// <param name="ddkName"></param>
        /// <returns>駆動プロパティ</returns>
        private ICMProperty CreateCmValveRotations(string ddkName)
        {
            // Integer property with range 0 to 999999 and default 0, passed as false for its last
            // flag. A null result means no rotation property is added.
            IIntProperty ddkProperty = _default.CreateIntProperty(ddkName, MinValveRotations, MinValveRotations, MaxValveRotations, "", null, false);
            if (null == ddkProperty) return null;

            // 表示用には回数を取得する
            return new CBM20A.Property.DDKProperties.CMParseXmlProperty(_default.DeviceControl, ddkName, "Valve_Rotations", ddkProperty, _logger);
        }
        
        /// <summary>
        /// カスタムコマンドを作成する
        /// </summary>
        /// <returns></returns>
        public List<ICMProperty> CreateCustomCommand()
        {
            var commands = _default.CreateCustomCommand();
            // Adds an "OvenOff" command to the default commands when the default factory manages
            // to create it.
            var commandOvenOff = _default.CreateCmCommand("OvenOff", "","");
            if (null != commandOvenOff)
            {
                commands.Add((ICMProperty)commandOvenOff);
            }
            return commands;
        }
        
        /// <summary>
        /// Optionを作成する
        /// </summary>
        /// <returns>カスタム駆動プロパティ</returns>
        public List<ICMProperty> CreateOptionalProperties()
        {
            // Optional properties need no oven-specific handling.
            return _default.CreateOptionalProperties();
        }

        /// <summary>
        /// チャンネルデバイスのコマンド情報を更新させる
        /// </summary>
        public void UpdateChannelDevice()
        {
        }

        /// <summary>
        /// 文字列を設定できるプロパティの最大文字列数を取得する
        /// </summary>
        /// <remarks></remarks>
        public int GetPropertyTextLength(string ddkID)
        {
            // Looks up the length for ddkID in this class's map through the default factory's
            // helper.
            return _default.GetPropertyTextLength(ddkID, DDKTextPropertyMaxLengthMap);
        }
        
        /// <summary>
        /// TemptureCtrlプロパティの作成
        /// </summary>
        /// <returns>温度制御の駆動プロパティ</returns>
        private ICMProperty CreateTempCtrlProperty()
        {
            // ON/OFFのラベルを示すディクショナリを準備する
            var temCtr = new Dictionary<bool, string> {
                { false, CBM20A.Property.DDKProperties.DoDirectControlData.CreateSysconCommandID(CBM20A.Property.DDKProperties.DoDirectControlData.EnumSysconCommand.OvenOff)},
                { true, CBM20A.Property.DDKProperties.DoDirectControlData.CreateSysconCommandID(CBM20A.Property.DDKProperties.DoDirectControlData.EnumSysconCommand.OvenOn)}
            };
            
            // Boolean DDK property named TempCtrl with the default false and true labels. It is
            // made writeable so a method can switch the oven.
            IIntProperty ddkProperty = _default.CreateBoolProperty(DDKNameOvenOn, CMDriver.Properties.Resources.DefaultFalseLabel, CMDriver.Properties.Resources.DefaultTrueLabel, true);
            ddkProperty.Writeable = true;
                
            // IDirectControlActionの生成
            var action = new CBM20A.Property.DDKProperties.DoDirectControlOvenOnAction(temCtr, DDKNameOvenOn, _default.DeviceControl, _logger, _temperatureUpdator as CBM20A.Property.DDKProperties.IDoDirectControlRecentDoubleValueAcquirable);
            // Preflight check built on the same device control and logger. It is passed to the
            // property as its verify step.
            var verify = new CBM20A.Property.DDKProperties.PreflightDoDirectControlAction(_default.DeviceControl, _logger, false);

            // 駆動プロパティの生成
            string ddkValue = temCtr[false];
            // The property starts with the OvenOff syscon command id, and an OvenOn updator of
            // Normal type is attached. The result is registered under the Method category.
            return new CBM20A.Property.DDKProperties.DoDirectControlProperty(DDKNameOvenOn, ddkProperty, ddkValue, _default.DeviceControl, action, verify, new CBM20A.Property.DDKProperties.DoDirectControlUpdator("OvenOn","",CBM20A.Property.DDKProperties.DoDirectControlData.EnumSetPropertyType.Normal, false), _logger, PropertyCategory.Method);
        }

    }
}
