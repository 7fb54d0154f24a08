/*
 * Picks a module's help-text resource table and turns a property id into the key for that
 * property's help string. The constructor chooses the table from the module id and records whether
 * keys need a logical-device prefix. Get builds the key from the id's DDK parts and returns the
 * localized text, or the key itself when the lookup throws.
 */
using System;
using System.Text;

using Calvetix.ChromeleonGCDriver.CMDriverProperty;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.AbstructConfig;

namespace Calvetix.ChromeleonGCDriver.GC2030.Property
{
    public class PropertyHelpList
    {
        private System.Resources.ResourceManager _resourceManager;
        /// <summary>
        /// True only for GC2030, whose keys carry the logical device type as a prefix.
        /// </summary>
        private bool _needLogicalID;

        public PropertyHelpList(UCIFUniqueID ifID)
        {
            //InstrumentNameに応じて、保持しているヘルプテキストを変換する
            if (ifID.GetModuleID() == "GC2030")
            {
                _resourceManager = GC2030HelpText.ResourceManager;
                _needLogicalID = true;
            }
            else if (ifID.GetModuleID() == "HS10")
            {
                _resourceManager = HS10HelpText.ResourceManager;
                _needLogicalID = false;
            }
            else if (ifID.GetModuleID() == "HS20")
            {
                _resourceManager = HS20HelpText.ResourceManager;
                _needLogicalID = false;
            }
            else
            {
                // For any other module no table is chosen, so _resourceManager stays null and the
                // problem is only logged.
                DriverLogger _errorLogger = DriverLogger.CreateErrorLogger();
                string message = (ifID != null)? "Invalid ID:" + ifID.GetModuleID():"Null ID";
                _errorLogger.LogMessage(EAuditLevel.Error,message);
            }

        }

        /// <summary>
        /// プロパティIDに対応するヘルプ情報の取り出し
        /// </summary>
        /// <param name="propertyID"></param>
        /// <returns></returns>
        public string Get(CMPropertyId propertyID)
        {
            //ドライバ内のプロパティIDを翻訳処理に渡す文字列に変換       
            string serverKey, rootKey, loggicalKey;
            // Example: root key Realtime and server key Position give Realtime_Position; an empty
            // root key leaves just the server key.
            propertyID.GetDDKKey(out serverKey, out rootKey, out loggicalKey);

            //ロケールを翻訳データに与えるキーの書式は
            //[/DEVICES/INTF_CONTROL_1/SKN:REALTIME]
            //でのPositionなら言うと
            //Position_SEN_Realtimeのように表記
            //これは_(アンダーバー)3つでキーに分かれており、IF名>ProperyRoot名>Property名となっている。

            string keyCode = (!String.IsNullOrEmpty(rootKey))? rootKey + "_" + serverKey : serverKey;
            //さらにHeadspaceドライバとGasDrの間では、GCIFとオートサンプラIFのプロパティ群が被るプロパティがある
            //このため、どちらに属するかの情報をLogicalKeyから引いて、Key＿として渡す。
            if (_needLogicalID)
            {
                // The device type's name goes in front, so the same property name under two
                // logical devices yields two separate keys.
                LogicalDeviceIDType logicalID = LogicalDeviceIDTypeProvider.GetType(loggicalKey);
                keyCode = logicalID.ToString() + "_"  + keyCode;
            }
            try
            {
                // A key absent from the table returns null rather than throwing.
                return _resourceManager.GetString(keyCode);
            }
            catch(Exception ex)
            {
                DriverLogger _errorLogger = DriverLogger.CreateErrorLogger();
                _errorLogger.LogMessage(EAuditLevel.Error, ex.Message);
                // The key itself stands in as help text, for example when the constructor chose no
                // table.
                return keyCode;
            }
        }
    }
}
