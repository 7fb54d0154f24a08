/*
 * Combines the main GC auto-configuration panel and the panels of extra devices into one control,
 * stacking them in a table layout and exposing the set through the auto-config and
 * resource-provider interfaces. The parameterized constructor builds a shared device list with the
 * GC entry first and marked as used, followed by each other device whose UI is a UserControl.
 * Later calls for XML gathering, validation, demo mode, enable toggling and resource lookup all
 * walk or search that list. The HSS identifier, set at construction and replaceable through
 * SetHssEnable, picks which device's Using flag is reported to the GC panel when the combined XML
 * is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GCLogging;
using Calvetix.GCDriver.GC2030UI;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriver;
using Calvetix.GCUCDriverUI;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCInformation;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.UI.AutoConfigInterfaces;
using Calvetix.UniversalControl.UI.MethodInterfaces;

namespace Calvetix.GCDriver.GC2030HSS
{
    public partial class GCCombinedAutoConfigUI : UserControl, IUCUIAutoConfigCombined, IUCResourcesProvider
    {
        /// <summary>
        /// Prefix for the names of the wrapper controls made for other devices; SetHssEnable
        /// rebuilds the same name from an ID to find a device's wrapper.
        /// </summary>
        private const string OTHERDEVICE_CONTROL_HEADER = "_otherDeviceControl_";

        public GCCombinedAutoConfigUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Device entries in layout order; the parameterized constructor puts the GC entry at index
        /// 0, so the loops below reach it first.
        /// </summary>
        private List<GCAutoConfigDeviceData> _listAutoConfigDeviceData = new List<GCAutoConfigDeviceData>();
        /// <summary>
        /// ID of the device whose Using flag is passed to the GC panel; it stays empty until the
        /// constructor or SetHssEnable sets it.
        /// </summary>
        private string _hssID = string.Empty;

        /// <param name="gcAutoConfigUI"></param>
        /// <param name="listOtherDeviceData"></param>
        /// <param name="hssXMLID"></param>
        public GCCombinedAutoConfigUI(IUCUIAutoConfig gcAutoConfigUI, List<GCAutoConfigDeviceData> listOtherDeviceData, string hssXMLID)
            : this()
        {
            this._hssID = hssXMLID;

            var optionalInfo = new GC2030OptionalSettings();
            // The demo-mode checkbox shows only when the optional settings allow it, and the same
            // flag goes into the GC device data.
            _chkSimulation.Visible = optionalInfo.ShowDemoMode;

            var gcDeviceData = new GCAutoConfigDeviceData(IDDefinitions.GC_XML_ID, gcAutoConfigUI, null, optionalInfo.ShowDemoMode);

            // The GC device is always marked as used, so its settings are always validated and
            // flagged as in use.
            gcDeviceData.Using = true;

            this._listAutoConfigDeviceData.Add(gcDeviceData);
            UserControl gcControl = gcAutoConfigUI as UserControl;
            if (gcControl != null)
            {
                // 公約事項として，TableLayoutPanelの0行目（0列目）にメインのAutoConfigUIを設定する。
                _tableLayoutPanel.Controls.Add(gcControl);
                _tableLayoutPanel.RowStyles[0].SizeType = SizeType.AutoSize;
            }

            foreach (GCAutoConfigDeviceData otherDeviceInfo in listOtherDeviceData)
            {
                // Devices whose UI is not a UserControl are skipped entirely: they are never added
                // to the list, so they add no XML, no validation and no demo mode.
                UserControl uiOtherDevice = otherDeviceInfo.AutoConfigUI as UserControl;

                if (uiOtherDevice != null)
                {
                    // HSSの場合はまとめてConfigDialogを作成する
                    this._listAutoConfigDeviceData.Add(otherDeviceInfo);

                    var ucOtherDevice = new OtherDeviceAutoConfigUIControl(otherDeviceInfo);

                    ucOtherDevice.Name = OTHERDEVICE_CONTROL_HEADER + otherDeviceInfo.XmlID;
                    _tableLayoutPanel.Controls.Add(ucOtherDevice);

                    otherDeviceInfo.ParentUI = this;
                }
            }

            // サイズをAutoSizeにする
            foreach (RowStyle rs in _tableLayoutPanel.RowStyles)
            {
                // Every row, including those added for other devices, is auto-sized so the table
                // fits its content before its size is read below.
                rs.SizeType = SizeType.AutoSize;
            }

            this.Width = _tableLayoutPanel.Width + _tableLayoutPanel.Margin.Vertical;
            this.Height = _tableLayoutPanel.Height + _tableLayoutPanel.Margin.Horizontal;
        }

        /// <summary>
        /// Empty body: nothing needs preparing when the combined UI is used.
        /// </summary>
        public void UsingCombinedConfigUI()
        {
        }

        /// <param name="xmlAutoConfigInfo"></param>
        public void GetAutoConfigInfo(out string xmlAutoConfigInfo)
        {
            // Both entries are found by XML ID so that the GC panel, if it implements
            // IParentAutoConfigUIHSS, learns whether the selected HSS device is in use before any
            // device writes its own info.
            GCAutoConfigDeviceData gcConfig = this._listAutoConfigDeviceData.FirstOrDefault(one => one.XmlID == IDDefinitions.GC_XML_ID);
            GCAutoConfigDeviceData hssConfig = this._listAutoConfigDeviceData.FirstOrDefault(one => one.XmlID == this._hssID);

            IParentAutoConfigUIHSS autoconfigUIHSS = gcConfig.AutoConfigUI as IParentAutoConfigUIHSS;

            if (autoconfigUIHSS != null)
            {
                autoconfigUIHSS.NotifyUseHSS(hssConfig.Using);
            }

            List<CombinedAutoConfigInfoElement> listInfoElement = new List<CombinedAutoConfigInfoElement>();

            foreach (GCAutoConfigDeviceData one in this._listAutoConfigDeviceData)
            {
                string xmlID = one.XmlID;
                string info = string.Empty;
                // Each device adds an element with its ID, Using flag and own XML even when not
                // used; the flag tells the reader which elements apply.
                one.AutoConfigUI.GetAutoConfigInfo(out info);
                bool isUsing = one.Using;

                listInfoElement.Add(new CombinedAutoConfigInfoElement(xmlID, isUsing, info));
            }

            {
                CombinedAutoConfigInfo combinedInfo = new CombinedAutoConfigInfo(listInfoElement);
                // All elements are packed into one XML string returned through the out parameter.
                xmlAutoConfigInfo = combinedInfo.GetXML();
            }
        }

        /// <param name="connectionInfo"></param>
        public void GetConnectionInfo(out IUCConnectionInfo connectionInfo)
        {
            // This default stays as the result only when the list is empty.
            connectionInfo = new UCConnectionInfo();

            foreach (GCAutoConfigDeviceData one in this._listAutoConfigDeviceData)
            {
                {
                    IUCConnectionInfo info = null;
                    one.AutoConfigUI.GetConnectionInfo(out info);
                    connectionInfo = info;
                    // The loop stops after the first entry, so with the parameterized constructor
                    // the result is the GC panel's connection info and other devices are never
                    // asked.
                    break;
                }
            }
        }

        public void ShowHelp()
        {
            GC2030HelpLauncher.ShowHelp(this, GC2030HelpID.Config_AutoConfig);
        }

        /// <returns></returns>
        public bool ValidateAutoConfigInfo()
        {
            // Unused devices are skipped; the first failing device ends the check with false, and
            // an empty list gives true.
            foreach (GCAutoConfigDeviceData one in this._listAutoConfigDeviceData)
            {
                if (one.Using)
                {
                    if (one.AutoConfigUI.ValidateAutoConfigInfo() == false)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        public void SetHssEnable(string hssName, bool value)
        {

            // Hyphens are removed so the name matches an XML ID in the wrapper names, e.g. "AB-1"
            // becomes "AB1" and matches "_otherDeviceControl_AB1".
            string hssID = hssName.Replace("-", "");

            foreach (Control control in this._tableLayoutPanel.Controls)
            {
                if (control is OtherDeviceAutoConfigUIControl)
                {
                    if (control.Name.Equals(OTHERDEVICE_CONTROL_HEADER + hssID))
                    {
                        control.Enabled = value ? value: !value;
                        if (value)
                        {
                            // The selected device becomes the one reported by GetAutoConfigInfo
                            // only when enabling; disabling keeps the previous ID.
                            this._hssID = hssID;
                        }
                    }
                    else
                    {
                        // Every other wrapper is disabled when value is true and enabled when it
                        // is false, so choosing one HSS device turns the rest off.
                        control.Enabled = !value;
                    }

                }
            }
        }

        private void GCCombinedAutoConfigUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The event is marked handled only as far as the help launcher reports success.
            hlpevent.Handled = GC2030HelpLauncher.ShowHelp(this, GC2030HelpID.Config_AutoConfig);
        }

        private void _chkSimulation_CheckedChanged(object sender, EventArgs e)
        {
            bool isDemo = this._chkSimulation.Checked;
            // Demo mode goes to every device entry, the GC entry included.
            this._listAutoConfigDeviceData.ForEach(
                one =>
                {
                    one.SetDemoMode(isDemo);
                }
                );
        }

        #region IUCResourcesProvider Members
        /// <summary>
        /// リソースインターフェースを提供する。
        /// </summary>
        /// <param name="identifier">リソースインターフェースの識別子。</param>
        /// <param name="resources">リソースインターフェース。</param>
        public void GetResourceInterface(string identifier, out IUCResources resources)
        {
            // Each known identifier maps to one device's XML ID; a missing device or one whose UI
            // is not a resource provider gives null.
            if (identifier == "HS10AutoConfigUI")
            {
                GCAutoConfigDeviceData gcHS10 = this._listAutoConfigDeviceData.FirstOrDefault(one => one.XmlID == IDDefinitions.HS10_XML_ID);
                if (gcHS10 == null)
                {
                    resources = null;
                    return;
                }

                IUCResourcesProvider resourceHS10 = gcHS10.AutoConfigUI as IUCResourcesProvider;
                if (resourceHS10 == null)
                {
                    resources = null;
                    return;
                }

                // The request is forwarded under the fixed identifier "autoconfigUI".
                resourceHS10.GetResourceInterface("autoconfigUI", out resources);
            }
            else if (identifier == "HS20AutoConfigUI")
            {
                GCAutoConfigDeviceData gcHS20 = this._listAutoConfigDeviceData.FirstOrDefault(one => one.XmlID == IDDefinitions.HS20_XML_ID);
                if (gcHS20 == null)
                {
                    resources = null;
                    return;
                }

                IUCResourcesProvider resourceHS20 = gcHS20.AutoConfigUI as IUCResourcesProvider;
                if (resourceHS20 == null)
                {
                    resources = null;
                    return;
                }

                resourceHS20.GetResourceInterface("autoconfigUI", out resources);
            }
            else
            {
                // Unknown identifiers give null resources.
                resources = null;
                return;
            }
        }

        #endregion
    }
}
