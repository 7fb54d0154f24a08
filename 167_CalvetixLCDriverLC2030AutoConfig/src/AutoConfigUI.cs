using System;
using System.Resources;
using System.Windows.Forms;
using Infragistics.Win.UltraWinMaskedEdit;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.AutoConfiguration.Properties;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.UI.AutoConfigInterfaces;
using Infragistics.Win.Misc;

namespace Calvetix.LCDriver.LC2030.AutoConfiguration
{
    /// <summary>
    /// This class is AutoConfig UI.
    /// </summary>
    public partial class AutoConfigUI : UserControl, IUCUIAutoConfigCombined
    {
        #region Member Fields

        private AutoConfigUIData _data = new AutoConfigUIData();
        /// <summary>
        /// Only UsingCombinedConfigUI sets this, and only to true; nothing resets it, so once
        /// called, every later CreateAutoConfigInfo passes true.
        /// </summary>
        private bool _useCombinedConfig;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public AutoConfigUI()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Get AutoConfigInfo
        /// </summary>
        /// <param name="xmlAutoConfigInfo">AutoConfigInfo string</param>
        public void GetAutoConfigInfo(out string xmlAutoConfigInfo)
        {
            xmlAutoConfigInfo = this.CreateAutoConfigInfo();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Get AutoConfigInfo
        /// </summary>
        private string CreateAutoConfigInfo()
        {
            // SetData must run before GetAutoConfigInfo so the XML reflects the address text and
            // combined flag as they are at this call.
            _data.SetData(_ultraMaskedEditIPAddress.Text, _useCombinedConfig);

            string xmlAutoConfigInfo = _data.GetAutoConfigInfo();
            return xmlAutoConfigInfo;
        }

        /// <summary>
        /// Determines whether Flow path is offline setting or not.
        /// </summary>
        /// <param name="optionType">The option type.</param>
        /// <returns>
        /// 	<c>true</c> if [is offline configuration] [the specified option type]; otherwise, <c>false</c>.
        /// </returns>
        private static bool IsOfflineConfiguration(AutoConfigUIData.EnumOption optionType)
        {
            return optionType == AutoConfigUIData.EnumOption.Virtual;
        }

        /// <summary>
        /// Get ConnectionInfo
        /// </summary>
        /// <param name="connectionInfo">UCConnectionInfo of system</param>
        public void GetConnectionInfo(out IUCConnectionInfo connectionInfo)
        {
            ConnectionInfo info = this.GetConnectionInfo();
            // The private ConnectionInfo is copied field by field into a UCConnectionInfo, the
            // type handed out through the interface.
            UCConnectionInfo ucInfo = new UCConnectionInfo();

            ucInfo.Type = info.Type;
            ucInfo.Address = info.Address;
            ucInfo.SubAddress = info.SubAddress;
            ucInfo.Details = info.Details;
            ucInfo.SharedPort = info.SharedPort;

            connectionInfo = ucInfo;
        }

        /// <summary>
        /// Get ConnectionInfo
        /// </summary>
        /// <returns>UCConnectionInfo of system</returns>
        private ConnectionInfo GetConnectionInfo()
        {
            ConnectionInfo info = new ConnectionInfo();

            // The connection is always TCP/IP with the typed address and empty sub-address and
            // details.
            info.Type = Resources.ConnctionType_TCPIP;
            // The text is taken as it stands, with no check here; ValidateAutoConfigInfo is where
            // the address is checked.
            info.Address = _ultraMaskedEditIPAddress.Text;
            info.SubAddress = string.Empty;
            info.Details = string.Empty;
            info.SharedPort = true;

            return info;
        }

        /// <summary>
        /// Show HelpWindow
        /// </summary>
        public void ShowHelp()
        {
            this.ShowHelp(this);
        }

        /// <summary>
        /// AutoConfig data check.
        /// </summary>
        /// <returns>true:OK false:NG</returns>
        public bool ValidateAutoConfigInfo()
        {
            // A disabled panel always passes and its error mark is cleared, so disabling it drops
            // any stale error.
            if (!this.Enabled)
            {
                _errorAddress.SetError(_ultraMaskedEditIPAddress, "");
                return true;
            }

            string message = "";
            bool ret = AutoConfigUIData.CheckData(_ultraMaskedEditIPAddress.Text, out message);

            if (ret == false)
            {
                // The message stays beside the address box until a later check passes or the panel
                // is disabled.
                _errorAddress.SetError(_ultraMaskedEditIPAddress, message);
                return ret;
            }

            _errorAddress.Clear();

            return ret;
        }

        /// <summary>
        /// Show HelpWindow.
        /// </summary>
        /// <param name="parent">parent window</param>
        /// <returns>true:true, false:false</returns>
        private bool ShowHelp(Control parent)
        {
            // ヘルプ文字列の取得。
            string helpFile = HelpProcedure.GetHelpID(HelpProcedure.EnumIntegratedLCHelpID.UC_Config_General_AutoConfiguration);

            // ヘルプ呼び出し。
            bool ret = HelpProcedure.ShowHelp(parent, helpFile);

            return ret;
        }

        /// <summary>
        /// AutoConfigUI Leave event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void ultraMaskedEditIPAddress_Leave(object sender, EventArgs e)
        {
            // Checking on leaving the box shows the error mark at once; the result is not needed
            // here.
            this.ValidateAutoConfigInfo();
        }

        /// <summary>
        /// AutoConfigUI HelpRequested event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="hlpevent">HelpEventArgs</param>
        private void AutoConfigUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Handled follows the help call's result, so if help is not shown the event is left to
            // default handling.
            hlpevent.Handled = ShowHelp(sender as Control);
        }

        /// <summary>
        /// AutoConfigUI Enabled Change event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void AutoConfigUI_EnabledChanged(object sender, EventArgs e)
        {
            // Re-checking here keeps the error mark in step with the enabled state.
            this.ValidateAutoConfigInfo();
        }

        #endregion

        #region IUCUIAutoConfigCombined Member

        /// <summary>
        /// Using Combined Config UI
        /// </summary>
        public void UsingCombinedConfigUI()
        {
            _useCombinedConfig = true;
        }

        #endregion
    }
}
