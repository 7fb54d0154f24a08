/*
 * Wraps an AutoConfigResultRoot, which is built from an error message, from parallel arrays of
 * driver IDs and configuration XML, or by deserializing XML produced by ToXML. The package key in
 * that root selects, through UCCreator, an optional post-auto-configuration interface and UI. The
 * interface decides whether the user must resolve the detected devices, the UI is loaded with the
 * device data, and UpdateBy rebuilds the root from what the UI returns. Create then converts the
 * current root into an AutoConfigResponse.
 */
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using System.Collections.Generic;
using System.Linq;
using Calvetix.UniversalControl.AutoConfigControlInterfaces;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.UI.AutoConfigInterfaces;
using System.Xml.Serialization;
using Calvetix.ChromeleonGCDriver.AbstructConfig;

namespace Calvetix.ChromeleonGCDriver.Configuration
{
    /// <summary>
    /// AutoConfigがサーバアプリから返す構造を管理するクラスです
    /// </summary>
    public class AutoConfigResult
    {
        private AutoConfigResultRoot _result;

        #region メソッド

        public AutoConfigResult(string packageKey, string errorMessage)
        {
            this._result = new AutoConfigResultRoot(packageKey, errorMessage);
        }

        public AutoConfigResult(string packageKey, string[] driverIDArray, string[] autoConfigDataArray)
        {
            this._result = new AutoConfigResultRoot(packageKey, driverIDArray, autoConfigDataArray);
        }

        public AutoConfigResult(string resultXML)
        {
            XMLStore store = new XMLStore();
            this._result = store.ToObject<AutoConfigResultRoot>(resultXML);
        }

        public string ToXML()
        {
            XMLStore store = new XMLStore();
            return store.ToXML<AutoConfigResultRoot>(this._result);

        }

        public AutoConfigResponse Create()
        {
            return this._result.Create();
        }

        /// <summary>
        /// Returns false without asking the package when there are no result elements, no package
        /// key, or the package offers no IUCPostAutoConfigIF. Otherwise the IDs and the XML are
        /// passed as two arrays in element order, matched by index.
        /// </summary>
        public bool IsAutoConfigResolutionNeeded()
        {
            if (_result.ResultElements == null || string.IsNullOrEmpty(_result.PackageKey))
            {
                return false;
            }

            UCCreator creator = new UCCreator(_result.PackageKey);
            var postAutoConfigIF = creator.CreatePostAutoConfigIF() as IUCPostAutoConfigIF;

            if (postAutoConfigIF == null)
            {
                //IFをもっていない場合は要求しない。
                return false;
            }

            List<string> driverIDList = new List<string>();
            List<string> configXMLList = new List<string>();
            foreach (var element in this._result.ResultElements)
            {
                driverIDList.Add(element.AutoConfigID);
                configXMLList.Add(element.ResultXML);
            }
            return postAutoConfigIF.IsAutoConfigResolutionNeeded(driverIDList.ToArray(), configXMLList.ToArray());
        }

        /// <summary>
        /// Returns null under the same conditions that make IsAutoConfigResolutionNeeded return
        /// false; otherwise the UI comes back already holding the device IDs and XML.
        /// </summary>
        public IUCUIPostAutoConfig CreateConfiguredUI()
        {
            if (_result.ResultElements == null || string.IsNullOrEmpty(_result.PackageKey))
            {
                return null;
            }

            UCCreator creator = new UCCreator(_result.PackageKey);
            var postAutoConfigUI = creator.CreatePostAutoConfigUI() as IUCUIPostAutoConfig;

            if (postAutoConfigUI == null)
            {
                return null;
            }

            List<string> driverIDList = new List<string>();
            List<string> configXMLList = new List<string>();
            foreach (var element in this._result.ResultElements)
            {
                driverIDList.Add(element.AutoConfigID);
                configXMLList.Add(element.ResultXML);
            }
            postAutoConfigUI.SetDeviceInformation(driverIDList.ToArray(), configXMLList.ToArray());
            return postAutoConfigUI;
        }

        /// <summary>
        /// Replaces the whole root with one built from the UI's arrays under the same package key.
        /// The new root has an empty Message, and if the arrays differ in length the extra trailing
        /// items are dropped.
        /// </summary>
        public void UpdateBy(IUCUIPostAutoConfig _postAutoConfigUI)
        {
            if (_result.ResultElements == null || string.IsNullOrEmpty(_result.PackageKey))
            {
                return;
            }

            string[] driverIDArray, configXMLArray;
            _postAutoConfigUI.GetDeviceInformation(out driverIDArray, out configXMLArray);

            string packageKey = this._result.PackageKey;
            this._result = new AutoConfigResultRoot(packageKey, driverIDArray, configXMLArray);
        }

        public bool IsSuccess()
        {
            return string.IsNullOrEmpty(this._result.Message);
        }

        /// <summary>
        /// Maps a null message to an empty string.
        /// </summary>
        public string GetErrorMessage()
        {
            if (!string.IsNullOrEmpty(this._result.Message))
            {
                return this._result.Message;
            }
            return string.Empty;
        }
        #endregion
    }
}
