/*
 * Builds a configuration page that binds a demo-mode checkbox, a device-name text box and its own
 * DeviceNameError property to a GeneralConfigPageViewModel, and hosts an embedded auto-config
 * control. The three-argument constructor must be used for a working page, because it creates the
 * view model that Caption and UpdateGeneralSettings read. ValidatePage passes only when no
 * device-name error is held and the embedded control validates. The SetHS10DeviceList and
 * SetHS20DeviceList methods push serial-number lists into the embedded control's resources.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Calvetix.ChromeleonGCDriver.ConfigUI;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.Configuration;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonGCDriver.GC2030.ConfigUI
{
    public partial class GCGeneralConfigPage : UserControl, IConfigPageAutoConfig
    {
        #region フィールド
        /// <summary>
        /// Latest error text pushed in by the binding; empty means the device name is currently
        /// acceptable, and ValidatePage reads it.
        /// </summary>
        private string _deviceNameError = string.Empty;

        /// <summary>
        /// Set only by the three-argument constructor; with the parameterless one it stays null.
        /// </summary>
        private GeneralConfigPageViewModel _viewModel;
        #endregion


        /// <summary>
        /// イニシャライズ
        /// </summary>
        public GCGeneralConfigPage()
        {
            // Must run before any binding below touches the controls, which the : this() chain
            // guarantees.
            InitializeComponent();
        }

        public GCGeneralConfigPage(IConfiguration configuration, bool isWizard, ISendReceiveService sendReceiveServiceService)
        : this()
        {
            this._viewModel = new GeneralConfigPageViewModel(configuration, isWizard);

            // デモモードチェックボックス
            _chkDemoMode.Enabled = _viewModel.EnableIsSimulationMode();
            // Binds the checkbox Checked state to IsSimulationMode, whether or not the checkbox is
            // enabled.
            _chkDemoMode.DataBindings.Add("Checked", _viewModel, "IsSimulationMode");

            // デバイス名入力テキストボックス
            _txDevcieName.DataBindings.Add("Text", _viewModel, "DeviceName");
            // Binds this control's own DeviceNameError property, so error text raised by the view
            // model reaches the setter below and is shown beside the text box.
            this.DataBindings.Add("DeviceNameError", _viewModel, "DeviceNameError");

            // HS10 デバイスリスト含む自動設定UIの初期化
            _embeddedAutoConfigUI.Initialize(isWizard, sendReceiveServiceService, configuration);

            // Seeds the embedded control with the configuration's simulation flag as it stood at
            // construction.
            _embeddedAutoConfigUI.SetSimulationMode(configuration.IsSimulationMode);
        }
        #region デバイス名エラー通知メソッド
        /// <summary>
        ///  デバイス名Errorプロパティ
        /// </summary>
        public string DeviceNameError
        {
            get
            {
                return _deviceNameError;
            }
            set
            {
                // Returning on equal text avoids re-touching the ErrorProvider when the binding
                // pushes the same value again.
                if (_deviceNameError == value)
                {
                    return;
                }
                _deviceNameError = value;
                // Null or empty clears every error on the provider; any other text puts the error
                // icon on the device-name text box.
                if (string.IsNullOrEmpty(value))
                {
                    _errorProvider.Clear();
                }
                else
                {
                    _errorProvider.SetError(_txDevcieName, _deviceNameError);
                }
            }
        }
        #endregion

        #region IConfigPageAutoConfig implementation

        #region property Caption
        /// <summary>
        /// Caption(for TreeNode.Text)
        /// </summary>
        public string Caption
        {
            get
            {
                return _viewModel.GetCaption();
            }
        }
        #endregion

        #region property Skip
        /// <summary>
        /// Wizardでのスキップとして動作するか
        /// </summary>
        public bool Skip
        {
            // Plain auto-property; nothing in this class reads or writes it.
            get;
            set;
        }

        #endregion

        #region ValidatePage()
        /// <summary>
        /// 画面入力値のバリデーションチェック
        /// </summary>
        /// <returns>バリデーションOKならtrue</returns>
        public bool ValidatePage()
        {
            // デバイス名に不正な入力があれば入力を促す
            if (!string.IsNullOrEmpty(_deviceNameError))
            {
                // A device-name error fails the page before the embedded control is asked to
                // validate.
                return false;
            }

            return _embeddedAutoConfigUI.ValidateControl();
        }
        #endregion

        #region GetAutoConfigInfo()
        /// <summary>
        /// 自動設定に必要なXMLを返却します
        /// </summary>
        /// <returns>自動設定に必要なXMLが文字列で格納されている</returns>
        public string GetAutoConfigInfoXML()
        {
            return _embeddedAutoConfigUI.GetAutoConfigInfoXML();
        }
        #endregion

        #region UpdateGeneralSettings()
        /// <summary>
        /// IConfigurationオブジェクトに各属性値を設定する。
        /// </summary>
        public void UpdateGeneralSettings()
        {
            // The page keeps no settings itself; it delegates to the view model's Commit.
            _viewModel.Commit();
        }
        #endregion

        #region BatchliftSendService から クロマトグラフの情報をもらうためのメソッドやフィールド
       
        /// <summary>
        /// Replaces the "DeviceList" property of the given resources; returns silently when
        /// resources is null or the property is not a key-value collection.
        /// </summary>
        private void UpdateDeviceList(IUCResources resources, List<string> deviceList)
        {
            if (resources == null)
            {
                return;
            }
            string propertyName = "DeviceList";

            IUCKeyValue property;
            resources.GetResourceProperty(propertyName, out property);

            IUCKeyValueCollection deviceListCollection = property as IUCKeyValueCollection;
            if (deviceListCollection == null)
            {
                return;
            }

            // まずクリアー
            deviceListCollection.Clear();

            // 取得したデバイスの一覧をセンドの中のドロップダウンに出せるようにする
            foreach (string deviceName in deviceList)
            {
                // Each serial number goes in under the key "SerialNo"; an entry that is not a
                // string key-value is skipped, so three names may yield fewer than three entries.
                IUCKeyValueString keyValueString = deviceListCollection.AddNewEntry("SerialNo") as IUCKeyValueString;
                if (keyValueString != null)
                {
                    keyValueString.Value = deviceName;
                }
            }

            // Writes the changed collection back so the resources hold the new list.
            resources.SetResourceProperty(deviceListCollection);
        }

        /// <summary>
        /// BatchLift のSendService から status server が発見した HS10 のシリアルナンバーをもらう。
        /// </summary>
        /// <param name="hs10SerialNumberList"></param>
        public void SetHS10DeviceList(List<string> hs10SerialNumberList)
        {
            // The resource name selects which section of the embedded control receives the list;
            // the HS20 method differs only in this name.
            string autoConfigResourceName = "HS10AutoConfigUI";
            IUCResources resources = this._embeddedAutoConfigUI.GetResources(autoConfigResourceName);

            this.UpdateDeviceList(resources, hs10SerialNumberList);
        }

        /// <summary>
        /// BatchLift のSendService から status server が発見した HS20 のシリアルナンバーをもらう。
        /// </summary>
        /// <param name="hs20SerialNumberList"></param>
        public void SetHS20DeviceList(List<string> hs20SerialNumberList)
        {
            string autoConfigResourceName = "HS20AutoConfigUI";
            IUCResources resources = this._embeddedAutoConfigUI.GetResources(autoConfigResourceName);

            this.UpdateDeviceList(resources, hs20SerialNumberList);
        }

        #endregion

        #endregion
    }
}
