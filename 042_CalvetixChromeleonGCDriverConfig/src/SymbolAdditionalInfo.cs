/*
 * Stores a device-settings XML string and a package key for a symbol, either parsed from stored
 * XML or given directly, and serializes them back with XMLStore.
 */
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using System.Xml.Serialization;

namespace Calvetix.ChromeleonGCDriver.Configuration
{
    /// <summary>
    /// シンボルが自身のドライバで動作するための情報を管理する。
    /// </summary>
    public class SymbolAdditionalInfo
    {

        #region メンバ変数
        public static readonly short ADDITIONALINFO_CATEGORY = 100;

        private SymbolAdditionalInfoXMLData _data;

        #endregion

        #region コンストラクタ
        public SymbolAdditionalInfo(string additionalInfoString)
        {
            XMLStore store = new XMLStore();
            SymbolAdditionalInfoXMLData data = store.ToObject<SymbolAdditionalInfoXMLData>(additionalInfoString);
            // When deserialization yields null, both values become empty strings, so the getters
            // return empty text rather than null.
            this._data = data ?? new SymbolAdditionalInfoXMLData() { DeviceSettingsXML = string.Empty, PackageKey = string.Empty };
        }

        public SymbolAdditionalInfo(string devcieSettingsXML, string packageKey)
        {
            // Values are stored as given, so either may be null.
            this._data = new SymbolAdditionalInfoXMLData() { DeviceSettingsXML = devcieSettingsXML, PackageKey = packageKey };
        }
        #endregion

        #region メソッド

        public string ToXML()
        {
            XMLStore store = new XMLStore();

            if (this._data == null)
            {
                return string.Empty;
            }

            return store.ToXML(this._data);
        }

        public string GetPackageKey()
        {
            return this._data.PackageKey;
        }

        public string GetDeviceSettingsXML()
        {
            return this._data.DeviceSettingsXML;
        }

        #endregion

    }
}
