/*
 * Builds the configuration properties for a GC device that are not created from a property map,
 * and only for devices whose logical ID resolves to the AOC type. For such a device, Create
 * registers a non-writeable string property named "SamplerType" and sets it to "None". It then
 * reads two settings from the driver config resources, keyed by a per-model prefix, and puts the
 * sampler unit type into that property when both settings are present and enabled. The constructor
 * only stores the ID, logical device ID and config, and each Create call returns a fresh list.
 */
namespace Calvetix.ChromeleonGCDriver.GC2030.Driver
{
    using Calvetix.ChromeleonGCDriver.AbstructConfig;
    using Calvetix.ChromeleonGCDriver.CMDriverDevice;
    using Calvetix.ChromeleonGCDriver.CMDriverProperty;
    using Calvetix.ChromeleonGCDriver.GC2030.Property;
    using Calvetix.ChromeleonGCDriver.PropertyConverter;
    using Calvetix.UniversalControl.KeyValueInterfaces;
    using Calvetix.UniversalControl.ResourceInterfaces;
    using System.Collections.Generic;

    /// <summary>
    /// GCDevice用のDDKPropertyを作成するクラス
    /// </summary>
    internal class GCDDKPropertyConfigNoMapFactory
    {
        #region Field

        /// <summary>
        /// システム構成の論理デバイスID
        /// </summary>
        private string _logicalDeviceID;

        /// <summary>
        /// ドライバーのコンフィグ情報
        /// </summary>
        private GCDriverConfig _config;

        /// <summary>
        /// ユニークID
        /// </summary>
        private UCIFUniqueID _uid;

        #endregion Field

        #region Constructor

        /// <summary>
        ///  コンストラクタ
        /// </summary>
        public GCDDKPropertyConfigNoMapFactory(
            UCIFUniqueID uid, 
            string logicalID, 
            GCDriverConfig config)
        {
            // The values are stored without checks; a null config only fails when Create reaches
            // CreateConfigResources for an AOC device.
            this._config = config;
            this._logicalDeviceID = logicalID;
            this._uid = uid;
        }


        #endregion Constructor

        #region Private Method

        /// <summary>
        /// AOC用のKey設定
        /// </summary>
        /// <remarks>
        /// UC版のリソースファイルにkeyを使用しているのでここで固定値を使用しない形で実装
        /// </remarks>
        //--------------------------------------------------------------
        private string DeviceTypeKeyValuePreFix
        {
            get
            {
                // Each branch compares the stored ID with an enum member's name by exact,
                // case-sensitive string equality, e.g. "AOC20dMaster" yields the prefix "AOC20dM".
                if (_logicalDeviceID == LogicalDeviceIDAOC.AOC20dMaster.ToString())
                {
                    return "AOC20dM";
                }
                else if (_logicalDeviceID == LogicalDeviceIDAOC.AOC20dSlave.ToString())
                {
                    return "AOC20dS";
                }
                else if (_logicalDeviceID == LogicalDeviceIDAOC.AOC20is.ToString())
                {
                    return "AOC20is";
                }
                else if (_logicalDeviceID == LogicalDeviceIDAOC.AOC20i.ToString())
                {
                    return "AOC20i";
                }
                else
                {
                    // Any other ID gives an empty prefix, so the keys built in Create start with
                    // an underscore, e.g. "_UseAOC20s".
                    return string.Empty;
                }
            }
        }

        #endregion Private Method

        #region Public Method

        /// <summary>
        /// DDKプロパティを作成します
        /// </summary>
        /// <param name="ddkDevice">DDKデバイス</param>
        /// <returns>作成したCMDriverのデバイスプロパティ</returns>
        //--------------------------------------------------------------
        public List<ICMSymbol> Create(
            Dionex.Chromeleon.Symbols.IDevice ddkDevice, 
            Dionex.Chromeleon.DDK.IDDK ddkIF)
        {
            // Non-AOC devices skip the branch below and get this list back empty.
            List<ICMSymbol> propertyList = new List<ICMSymbol>();

            // ここから各種設定の作成に入る
            LogicalDeviceIDType deviceType = LogicalDeviceIDTypeProvider.GetType(_logicalDeviceID);
            if (deviceType == LogicalDeviceIDType.AOC)
            {
                const string key = "SamplerType";
                const string none = "None";

                // The string type must exist before the property, because CreateProperty takes it
                // as its data type.
                Dionex.Chromeleon.Symbols.ITypeString enumType = ddkIF.CreateString(16);
                Dionex.Chromeleon.Symbols.IStringProperty typeProperty =
                                    ddkDevice.CreateProperty(key, PropertyHelp.Config_SamplerType, enumType);
                CMPropertyId typeId = new CMPropertyId(_uid, this._logicalDeviceID, false, false, false, key, string.Empty);
                CMProperty<Dionex.Chromeleon.Symbols.IStringProperty> CMTypeProperty =
                    new CMProperty<Dionex.Chromeleon.Symbols.IStringProperty>(typeId, typeProperty);

                // The wrapper is listed before its value is set; later Update calls act on the
                // same DDK property, so the list entry reflects them.
                propertyList.Add(CMTypeProperty);

                // ユーザーに書き込まれるとCDSにデータが来ないので有り得ない値を書いておく
                typeProperty.Writeable = false;
                // "None" is the value that remains whenever the resource check below fails.
                typeProperty.Update(none);

                // 追加のリソースファイルを検索し、下記が有る場合はサンプラの属性にAC20Sを使用できるものを更新する
                //----------------------------------------------------------
                IUCResources acrossResource = _config.CreateConfigResources(_uid);

                // For "AOC20dMaster" the two keys become "AOC20dM_UseAOC20s" and
                // "AOC20dM_SamplerInfo_UnitType".
                string modeKey = string.Format("{0}_UseAOC20s", DeviceTypeKeyValuePreFix);

                string rangeKey = string.Format("{0}_SamplerInfo_UnitType", DeviceTypeKeyValuePreFix);

                IUCKeyValue modeValueOut;

                IUCResourceResult modeResult = acrossResource.GetResourceProperty(modeKey, out modeValueOut );

                // The as casts give null when a value is missing or of another key-value type, and
                // the condition below checks for that.
                IUCKeyValueBool modeValue = modeValueOut as IUCKeyValueBool;
                
                IUCKeyValue rangeValueOut;

                IUCResourceResult rangeResult = acrossResource.GetResourceProperty(rangeKey, out rangeValueOut);

                IUCKeyValueString rangeValue = rangeValueOut as IUCKeyValueString;

                // All four conditions must hold; for example, a mode flag of true with a missing
                // unit type leaves "None" in place.
                if (modeResult.ResourceResult == EResourceResult.OK 
                    && modeValue != null && modeValue.Value == true
                    && rangeResult.ResourceResult == EResourceResult.OK
                    && rangeValue != null)
                {
                    // The configured unit type replaces "None" as the property's value.
                    typeProperty.Update(rangeValue.Value);
                }

                //----------------------------------------------------------
            }





            return propertyList;
        }
        //--------------------------------------------------------------
        #endregion Public Method

    }
}
