/*
 * Holds an auto-configuration result in serializable form: a package key, an error message, and
 * one element per detected device. Create turns it into an AutoConfigResponse. It gives each
 * element's XML to the package's config interface for that ID, collects the configuration XML the
 * interface returns, and reads connection type and address from one of those interfaces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonGCDriver.Configuration
{
    /// <summary>
    /// AutoConfigの結果をXMLとして表現したクラス
    /// </summary>
    [XmlRootAttribute("AutoConfigResult")]
    public class AutoConfigResultRoot
    {
        #region プロパティ
        public String Message { get; set; }

        public String PackageKey { get; set; }

        public List<AutoConfigResultElement> ResultElements { get; set; }
        #endregion

        #region メソッド
        /// <summary>
        /// Leaves ResultElements null, so Create reports this result as an error even when
        /// errorMessage is empty.
        /// </summary>
        public AutoConfigResultRoot(string packageKey, string errorMessage)
        {
            this.PackageKey = packageKey;
            this.Message = errorMessage;
        }

        public AutoConfigResultRoot()
        {
        }

        public AutoConfigResultRoot(string packageKey, string[] driverIDArray, string[] autoConfigDataArray)
        {
            this.PackageKey = packageKey;
            this.ResultElements = new List<AutoConfigResultElement>();

            // Pairs by index up to the shorter array, so three IDs and two XML strings give two
            // elements. A null array makes Count throw.
            int count = Math.Min(driverIDArray.Count(), autoConfigDataArray.Count());
            for (int index = 0; index < count; index++)
            {
                AutoConfigResultElement element = new AutoConfigResultElement(driverIDArray[index], autoConfigDataArray[index]);
                this.ResultElements.Add(element);
            }
            this.Message = string.Empty;
        }

        public AutoConfigResponse Create()
        {
            // A missing element list, a null package key or any message all produce an error
            // response with no entries. The text is the message, or "Error" when none was set.
            if (this.ResultElements == null || this.PackageKey == null || !string.IsNullOrEmpty(this.Message))
            {
                string errorMessage = !string.IsNullOrEmpty(this.Message) ? this.Message : "Error";
                return new AutoConfigResponse(string.Empty, string.Empty, new List<AutoConfigResponseEntry>(), errorMessage);
            }

            UCCreator creator = new UCCreator(this.PackageKey);
            List<IUCConfigIFAutoCFGBase> configIFList = new List<IUCConfigIFAutoCFGBase>();
            List<AutoConfigResponseEntry> entries = new List<AutoConfigResponseEntry>();

            foreach (var element in this.ResultElements)
            {
                var configIF = creator.CreateConfigIForCombinedConfigIFByAutoConfigID(element.AutoConfigID) as IUCConfigIFAutoCFGBase;
                // IDs for which the package yields no auto-configuration interface are skipped and
                // add no entry.
                if (configIF == null)
                {
                    continue;
                }

                configIF.SetAutoConfigSettings(element.ResultXML);
                configIFList.Add(configIF);

                string configXML;
                // The XML read back after SetAutoConfigSettings is the configuration stored in the
                // entry, not the raw result XML.
                configIF.GetConfigSettings(out configXML);
                bool isCombined = configIF is IUCConfigIFCombinedConfig;
                entries.Add(new AutoConfigResponseEntry(element.AutoConfigID, configXML, isCombined));
            }

            string connectionType = string.Empty;
            string address = string.Empty;

            //接続情報は複合コンフィグを優先して取得する
            IUCConfigIFBase connectionIF = configIFList.FirstOrDefault(one => one is IUCConfigIFCombinedConfig) as IUCConfigIFBase;
            // Without a combined interface, the first collected interface that is an
            // IUCConfigIFBase supplies the connection; if none does, type and address stay empty.
            if (connectionIF == null)
            {
                connectionIF = configIFList.FirstOrDefault(one => one is IUCConfigIFBase) as IUCConfigIFBase;
            }

            if (connectionIF != null)
            {
                IUCConnectionInfo connectionInfo;
                connectionIF.GetConnectionInfo(out connectionInfo);
                if (connectionInfo != null)
                {
                    connectionType = connectionInfo.Type;
                    address = connectionInfo.Address;
                }
            }

            return new AutoConfigResponse(connectionType, address, entries, string.Empty);
        }
        #endregion
    }
}
