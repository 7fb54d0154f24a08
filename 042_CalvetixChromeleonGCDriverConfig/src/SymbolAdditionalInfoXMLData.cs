/*
 * Plain data object holding the two values SymbolAdditionalInfo serializes through XMLStore, the
 * device-settings XML and the package key; the parameterless constructor leaves both null.
 */
using System;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using System.Xml.Serialization;

namespace Calvetix.ChromeleonGCDriver.Configuration
{
    /// <summary>
    /// シンボルが追加情報としてもつ情報のXMLを管理する
    /// </summary>
    public  class SymbolAdditionalInfoXMLData
    {
        #region プロパティ
        public String DeviceSettingsXML
        {
            get;
            set;
        }

        public String PackageKey
        {
            get;
            set;
        }
        #endregion

        #region メソッド
        public SymbolAdditionalInfoXMLData()
        {
        }
        #endregion
    }
}
