using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using Calvetix.UniversalControl.UI.AutoConfigInterfaces;

namespace Calvetix.LCDriver.LC2030.AutoConfiguration
{
    /// <summary>
    /// This is Post AutoConfig UI.
    /// </summary>
    public partial class PostAutoConfigUI : UserControl, IUCUIPostAutoConfig
    {
        #region Member Fields

        /// <summary>
        /// Device IDs and their settings XML, paired by index.
        /// </summary>
        private List<string> _deviceIDList = new List<string>();
        private List<string> _autoConfigSettingsList = new List<string>();

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public PostAutoConfigUI()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Get Device Information
        /// </summary>
        /// <param name="deviceID">Device id</param>
        /// <param name="autoConfigSettings">XML string used for autoconfig function</param>
        public void GetDeviceInformation(out string[] deviceID, out string[] autoConfigSettings)
        {
            // ToArray hands out copies, so callers changing the arrays do not touch the stored
            // lists.
            deviceID = _deviceIDList.ToArray();
            autoConfigSettings = _autoConfigSettingsList.ToArray();
        }

        /// <summary>
        /// Set Device Information
        /// </summary>
        /// <param name="deviceID">Device id</param>
        /// <param name="autoConfigSettings">XML string used for autoconfig function</param>
        public void SetDeviceInformation(string[] deviceID, string[] autoConfigSettings)
        {
            // Fresh lists replace the old ones, so entries from an earlier call never carry over.
            _deviceIDList = new List<string>();
            _autoConfigSettingsList = new List<string>();

            // A null array leaves its list empty, so GetDeviceInformation then returns an empty
            // array, not null.
            if (deviceID != null)
            {
                for (int i = 0; i < deviceID.Length; i++)
                {
                    _deviceIDList.Add(deviceID[i]);
                }
            }

            // Each array is copied on its own and lengths are taken as given, so a shorter
            // settings array just leaves later device IDs without a matching entry.
            if (autoConfigSettings != null)
            {
                for (int i = 0; i < autoConfigSettings.Length; i++)
                {
                    _autoConfigSettingsList.Add(autoConfigSettings[i]);
                }
            }
        }

        /// <summary>
        /// Show help window
        /// </summary>
        public void ShowHelp()
        {
            this.ShowHelp(this);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Show Help window.
        /// </summary>
        /// <param name="parent">parent window</param>
        /// <returns>true:true, false:false</returns>
        private bool ShowHelp(Control parent)
        {
            return true;
        }

        /// <summary>
        /// PostAutoConfigUI HelpRequested event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="hlpevent">HelpEventArgs</param>
        private void PostAutoConfigUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp(sender as Control);
        }

        #endregion
    }
}
