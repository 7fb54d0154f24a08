/*
 * Shows three pump configuration panels (A, B, C) and routes loading, read-back, validation,
 * change checks and read-only state to them based on the component type. SetPumpData should run
 * first because its call to SetPumpMode sets the pump B and C flags and chooses the layout.
 * Multi-pump types show the panels as tabs, while single-pump types move pump A into a bordered
 * panel and hide the tab control. Later calls to GetPumpData, ValidateData and IsDirty use pumps B
 * and C only when their flags are set.
 */
using System;
using Calvetix.LCDriver.CommonData;
using Infragistics.Win;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Calvetix.LCDriver.CBM20A.LCBase;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    internal partial class PumpTypeUI : UserControl
    {
        /// <summary>
        /// These indexes select both the tab in _ultraTab.Tabs and the entry in the pump data
        /// lists, so tab order and list order must match.
        /// </summary>
        private static readonly int TAB_PUMP_A = 0;
        private static readonly int TAB_PUMP_B = 1;
        private static readonly int TAB_PUMP_C = 2;

        /// <summary>
        /// Only SetPumpMode (directly or through CreateSinglePumpUI) assigns these flags, and both
        /// stay false until SetPumpData has run.
        /// </summary>
        private bool _isEnablePumpB;
        private bool _isEnablePumpC;

        public event EventHandler<PumpConfigUI.ChangedSolenoidValveTypeEventArgs> ChangedValveType;

        private void _configPump_ChangedValveType(object sender, PumpConfigUI.ChangedSolenoidValveTypeEventArgs e)
        {
            // In InitializeComponent only pump A subscribes to this handler, and this check also
            // drops events from any other sender; the event is re-raised with this control as the
            // sender.
            PumpConfigUI pump = sender as PumpConfigUI;
            if (pump == _configPumpA && ChangedValveType != null)
            {
                ChangedValveType(this, e);
            }
        }

        public PumpTypeUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="systemType"></param>
        public void SetSystemType(string systemType)
        {
            _configPumpA.SetSystemType(systemType);
            _configPumpB.SetSystemType(systemType);
            _configPumpC.SetSystemType(systemType);
        }

        /// <param name="form"></param>
        public void SetParantForm(ConfigUI form)
        {
            _configPumpA._parentUI = form;
            _configPumpB._parentUI = form;
            _configPumpC._parentUI = form;
        }

        /// <param name="componentID"></param>
        /// <param name="pumpDataList"></param>
        public void SetPumpData(EnumComponentID componentID, List<ModuleConfigData> pumpDataList)
        {
            // The mode is set before loading, but pumps B and C are loaded whenever the list has
            // entries for them, even if the mode hides them. An empty list throws when index 0 is
            // read.
            SetPumpMode(componentID);

            // Pump A
            _configPumpA.SetPumpConfig(pumpDataList[TAB_PUMP_A]);

            // Pump B
            if (TAB_PUMP_B < pumpDataList.Count)
            {
                _configPumpB.SetPumpConfig(pumpDataList[TAB_PUMP_B]);
            }

            // Pump C
            if (TAB_PUMP_C < pumpDataList.Count)
            {
                _configPumpC.SetPumpConfig(pumpDataList[TAB_PUMP_C]);
            }
        }

        /// <param name="pumpDataList"></param>
        internal void GetPumpData(ref List<ModuleConfigData> pumpDataList)
        {
            // The list needs an entry for each enabled pump: BGE reads indexes 0 and 1, and TGE
            // reads 0 to 2; a shorter list throws.
            ModuleConfigData data = pumpDataList[TAB_PUMP_A];
            // Pump A
            _configPumpA.GetPumpConfig(ref data);

            // Pump B
            if (this._isEnablePumpB == true)
            {
                data = pumpDataList[TAB_PUMP_B];
                _configPumpB.GetPumpConfig(ref data);
            }

            // Pump C
            if (this._isEnablePumpC == true)
            {
                data = pumpDataList[TAB_PUMP_C];
                _configPumpC.GetPumpConfig(ref data);
            }
        }

        /// <param name="componentType"></param>
        private void SetPumpMode(EnumComponentID componentType)
        {
            // All three panels get the same component type, including panels that stay hidden.
            _configPumpA.EnumComponentType
                = _configPumpB.EnumComponentType
                = _configPumpC.EnumComponentType
                = componentType;

            // The single-pump panel is hidden first, so only the single-pump branches show it
            // again. The default branch hides the tab control too, which leaves no pump visible.
            _ultraPanelIsoPump.Visible = false;
            switch (componentType)
            {
                case EnumComponentID.ISO:
                    CreateSinglePumpUI();
                    break;

                // Binary HighPressure
                case EnumComponentID.BGE:
                    _ultraTab.Tabs[TAB_PUMP_A].Visible = true;
                    _ultraTab.Tabs[TAB_PUMP_B].Visible = true;
                    _ultraTab.Tabs[TAB_PUMP_C].Visible = false;

                    _isEnablePumpB = true;
                    _isEnablePumpC = false;
                    break;

                // Quaternary HighPressure
                case EnumComponentID.TGE:
                    _ultraTab.Tabs[TAB_PUMP_A].Visible = true;
                    _ultraTab.Tabs[TAB_PUMP_B].Visible = true;
                    _ultraTab.Tabs[TAB_PUMP_C].Visible = true;

                    _isEnablePumpB = true;
                    _isEnablePumpC = true;
                    break;

                // MICRO
                case EnumComponentID.LPGE:
                    CreateSinglePumpUI();

                    _isEnablePumpB = false;
                    _isEnablePumpC = false;
                    break;

                // Isocratic Pump
                case EnumComponentID.BINPUMP:
                    CreateSinglePumpUI();
                    break;

                default:
                    _ultraTab.Visible = false;
                    _isEnablePumpB = false;
                    _isEnablePumpC = false;
                    break;
            }
        }

        private void CreateSinglePumpUI()
        {
            // A control has only one parent, so adding pump A here takes it off its tab page.
            this._ultraPanelIsoPump.ClientArea.Controls.Add(this._configPumpA);

            // The panel sits just under the tab strip: if the tab control is at (8, 10) and the
            // tab height is 20, the panel goes to (8, 32). It is sized to pump A's page plus 3
            // wide and 5 high.
            this._ultraPanelIsoPump.Location
                = new Point(this._ultraTab.Location.X,
                        this._ultraTab.Location.Y + this._ultraTab.TabSize.Height + 2);

            this._ultraPanelIsoPump.Size
                    = new Size(_ultraTabPagePumpA.Width + 3, _ultraTabPagePumpA.Height + 5);

            _configPumpA.Dock = DockStyle.Fill;
            this._ultraPanelIsoPump.Visible = true;

            this._ultraTab.Tabs[TAB_PUMP_A].Visible = false;
            this._ultraTab.Tabs[TAB_PUMP_B].Visible = false;
            this._ultraTab.Tabs[TAB_PUMP_C].Visible = false;

            _isEnablePumpB = false;
            _isEnablePumpC = false;
            this._ultraTab.Visible = false;
        }

        /// <returns></returns>
        internal bool ValidateData()
        {
            bool result = true;
            // The && stops at the first failure, so if pump A fails, ValidateData is not called on
            // pumps B or C.
            result = _configPumpA.ValidateData();
            if (_isEnablePumpB)
            {
                result = result && _configPumpB.ValidateData();
            }
            if (_isEnablePumpC)
            {
                result = result && _configPumpC.ValidateData();
            }
            return result;
        }

        /// <param name="isReadOnly"></param>
        public void SetReadOnlyMode(bool isReadOnly)
        {
            // All three panels are set, including panels the current mode hides.
            _configPumpA.SetReadOnlyMode(isReadOnly);
            _configPumpB.SetReadOnlyMode(isReadOnly);
            _configPumpC.SetReadOnlyMode(isReadOnly);
        }

        /// <param name="dataList"></param>
        /// <returns></returns>
        internal bool IsDirty(List<ModuleConfigData> dataList)
        {
            bool result = true;
            // The result is true if any enabled pump differs from its list entry. The || stops at
            // the first change, so once pump A is dirty, pumps B and C are not compared.
            result = _configPumpA.IsDirty(dataList[TAB_PUMP_A]);
            if (_isEnablePumpB)
            {
                result = result || _configPumpB.IsDirty(dataList[TAB_PUMP_B]);
            }
            if (_isEnablePumpC)
            {
                result = result || _configPumpC.IsDirty(dataList[TAB_PUMP_C]);
            }
            return result;
        }
    }
}
