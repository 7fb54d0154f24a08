using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System.Diagnostics.CodeAnalysis;

namespace Calvetix.BELRARO.VirtualMode
{
    /// <summary>
    ///     The control indicating setting of automatic recognition internal
    ///     port module.
    /// </summary>
    public partial class InternalPortModuleAutoConfigurationUI
        : ModuleAutoConfigurationUI
    {
        #region fields
        /// <summary>
        ///     The information for internal port.
        /// </summary>
        private InternalPortInformation _internalPortInfo;

        /// <summary>
        /// These hold the module ID and type last reported by the change event and are sent as the
        /// previous values. Both start at 0.
        /// </summary>
        private int _currentModuleID;
        private int _currentType;

        /// <summary>
        /// Modules made unavailable since the controller type was last set; a new type starts with
        /// none.
        /// </summary>
        private HashSet<int> _unavailableModuleIDs = new HashSet<int>();
        #endregion fields

        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the
        ///     <see cref="InternalPortModuleAutoConfigurationUI" /> class.
        /// </summary>
        public InternalPortModuleAutoConfigurationUI()
        {
            InitializeComponent();
            EnableDelete = false;
            // No picture and no delete button. ModuleID stays 0 until a selected entry supplies
            // one.
            ModuleImage = null;
            ModuleName = "";
            ModuleID = 0;
        }
        #endregion Constructors

        #region Methods

        /// <summary>
        ///     Initialize this module.
        /// </summary>
        /// <param name="internalPortInfo">The instance of
        ///     InternalPortInformation</param>
        public void Initialize(
            InternalPortInformation internalPortInfo)
        {
            // This must be called before SetSelectedValue or UpdateAvailableModule, which use
            // _internalPortInfo without a null check.
            _internalPortInfo = internalPortInfo;
        }

        /// <summary>
        ///     Set the selected module port information.
        /// </summary>
        /// <param name="systemControllerType">The system controller
        ///     type.</param>
        /// <param name="moduleID">The module ID.</param>
        /// <param name="typeID">The module type.</param>
        public void SetSelectedValue(
            int systemControllerType,
            int moduleID,
            int typeID)
        {
            if (_internalPortInfo.InternalPortList[systemControllerType]
                .InternalModuleList == null
                ||
                _internalPortInfo.InternalPortList[systemControllerType]
                .InternalModuleList.Count == 0)
            {
                // Setting index 0 here does not end the method. The scan below decides the final
                // selection and also falls back to index 0.
                _ultraComboType.SelectedIndex = 0;
            }

            InternalPortInformation.InternalPortModuleInformation item =
                _internalPortInfo.InternalPortList[systemControllerType]
                .InternalModuleList == null ? null :
                _internalPortInfo.InternalPortList[systemControllerType]
                .InternalModuleList.Find(
                m => m.ModuleData.ModuleID == moduleID &&
                    m.ModuleData.TypeID == typeID);
            if (item == null)
            {
                _ultraComboType.SelectedIndex = 0;
            }

            // Entries are matched on both ModuleID and TypeID of the ModuleInformation held in
            // DataValue.
            for (int i = 0; i < _ultraComboType.ValueList.ValueListItems.Count; i++)
            {
                ModuleInformation information = _ultraComboType.ValueList
                    .ValueListItems[i].DataValue as ModuleInformation;
                if (information == null)
                {
                    continue;
                }

                
                if (information.ModuleID == moduleID &&
                    information.TypeID == typeID)
                {
                    _ultraComboType.SelectedIndex = i;
                    return;
                }
            }

            _ultraComboType.SelectedIndex = 0;
        }

        /// <summary>
        ///     Update the type of system controller.
        /// </summary>
        /// <param name="type">
        ///     The type of system controller.
        ///     <para>type=
        ///     <do>0</do>表示No install</para>
        ///     <para>Type=
        ///     <do>1</do>Show SingleType system controller.</para>
        ///     <para>Type=
        ///     <do>2</do>Show Dual Type system controller</para>
        /// </param>
        /// <returns>Return <c>true</c> if the parameter is valid;
        ///     otherwise, return <c>false</c>.</returns>
        public bool UpdateSystemControllerType(int type)
        {
            // Returns false if not initialized, the type is unknown, or the type has no modules.
            // On true, the first entry is selected.
            if (_internalPortInfo == null)
            {
                return false;
            }

            if (!_internalPortInfo.InternalPortList.ContainsKey(type))
            {
                return false;
            }

            InitializeComboModuleType(type);
            if (this._ultraComboType.Items.Count == 0)
            {
                return false;
            }

            
            _ultraComboType.SelectedIndex = 0;
            return true;
        }

        /// <summary>
        ///     Initialize available module name combo data.
        /// </summary>
        /// <param name="type">The system controller type.
        ///     <para>type=
        ///     <do>0</do>表示No install</para>
        ///     <para>Type=
        ///     <do>1</do>Show SingleType system controller.</para>
        ///     <para>Type=
        ///     <do>2</do>Show Dual Type system controller</para>
        /// </param>
        private void InitializeComboModuleType(int type)
        {
            InternalPortInformation.InternalPortModuleInformationList
                moduleList =
                this._internalPortInfo.InternalPortList[type];

            this._ultraComboType.Items.Clear();
            this._unavailableModuleIDs.Clear();

            if (moduleList.InternalModuleList == null)
            {
                return;
            }

            foreach (InternalPortInformation.InternalPortModuleInformation
                item in moduleList.InternalModuleList)
            {
                // DataValue holds the whole ModuleInformation, which the overrides below read
                // instead of casting to int.
                this._ultraComboType.Items.Add(item.ModuleData,
                    item.DisplayName);
            }
        }

        /// <summary>
        ///     Update the information about available module.
        /// </summary>
        /// <param name="systemControllerType">The system controller
        ///     type.</param>
        /// <param name="moduleID">The module ID.</param>
        /// <param name="isAvailable">
        ///     Set
        ///     <c>true</c> if the specified module ID is available for
        ///     configuration; otherwise, <c>false</c>.
        /// </param>
        public void UpdateAvailableModule(
            int systemControllerType,
            int moduleID,
            bool isAvailable)
        {
            // An unknown controller type, or a module ID not on its list, leaves the combo
            // unchanged.
            if (!_internalPortInfo.InternalPortList.ContainsKey(systemControllerType))
            {
                return;
            }

            var list =
                this._internalPortInfo
                .InternalPortList[systemControllerType]
                .InternalModuleList;

            if (!list.Exists(
                m => m.ModuleData.ModuleID == moduleID))
            {
                return;
            }

            ModuleInformation info =
                _ultraComboType.SelectedItem.DataValue as ModuleInformation;
            int selectedID = 0;
            int selectedType = 0;
            if (info != null)
            {
                selectedID = info.ModuleID;
                selectedType = info.TypeID;
            }

            // The currently selected module is never removed.
            if (!isAvailable && selectedID == moduleID)
            {
                return;
            }

            if (isAvailable)
            {
                this._unavailableModuleIDs.Remove(moduleID);
            }
            else
            {
                this._unavailableModuleIDs.Add(moduleID);
            }

            _ultraComboType.Items.Clear();
            ValueListItem selectedItem = null;
            foreach (InternalPortInformation.InternalPortModuleInformation
                item in this._internalPortInfo
                .InternalPortList[systemControllerType]
                .InternalModuleList)
            {
                // Every module still unavailable drops all entries with its ID, whatever their
                // type. For example, with A1, A2 and B1, selected B1, hiding A leaves only B1,
                // still selected.
                if (!this._unavailableModuleIDs.Contains(item.ModuleData.ModuleID))
                {
                    if (item.ModuleData.ModuleID == selectedID &&
                        item.ModuleData.TypeID == selectedType)
                    {
                        selectedItem =
                            this._ultraComboType.Items.Add(item.ModuleData,
                                item.DisplayName);
                    }
                    else
                    {
                        this._ultraComboType.Items.Add(item.ModuleData,
                            item.DisplayName);
                    }
                }
            }

            // The previous selection is restored by ID and type. If it is gone, the first entry is
            // selected.
            if (selectedItem == null)
            {
                _ultraComboType.SelectedIndex = 0;
                return;
            }

            _ultraComboType.SelectedItem = selectedItem;
        }

        /// <summary>
        /// When this method is called from the
        /// <see cref="ModuleAutoConfigurationUI._ultraComboType_ValueChanged"/>,
        /// Excute the process of changed event of value.
        /// </summary>
        protected override void OnComboValueChanged()
        {
            base.OnComboValueChanged();

            // Goes through the DetailDataList setter, so the list is copied and the detail
            // button's visibility is updated. Without ModuleInformation, ModuleID and PortNo keep
            // their old values.
            ModuleInformation info =
                _ultraComboType.SelectedItem.DataValue as ModuleInformation;
            if (info == null)
            {
                DetailDataList = null;
                return;
            }

            DetailDataList = info.DetailList;
            ModuleID = info.ModuleID;
            PortNo = info.PortNo;
        }

        /// <summary>
        /// When this method is called from the
        /// <see cref="ModuleAutoConfigurationUI.CreateModuleInformation"/>,
        /// Excute the process for update the module information.
        /// </summary>
        protected override void OnCreateModuleInformation()
        {
            base.OnCreateModuleInformation();

            // Refreshes ModuleID and PortNo from the selection before the base class checks them.
            ModuleInformation info =
                _ultraComboType.SelectedItem.DataValue as ModuleInformation;
            if (info == null)
            {
                return;
            }

            ModuleID = info.ModuleID;
            PortNo = info.PortNo;
        }

        /// <summary>
        ///     Gets the module type.
        /// </summary>
        /// <returns>Return the module type.</returns>
        internal override int CurrentModuleType()
        {
            // There is no int cast here. An entry without ModuleInformation gives type 0, so the
            // base class's InvalidCastException handling is not reached.
            ModuleInformation info =
                _ultraComboType.SelectedItem.DataValue as ModuleInformation;
            if (info == null)
            {
                return 0;
            }

            return info.TypeID;
        }

        /// <summary>
        /// When this method is called from the
        /// <see cref="ModuleAutoConfigurationUI.OnFireModuleCahanged"/>,
        /// Excute the process of changed event of value.
        /// </summary>
        /// <param name="moduleID">The new module ID.</param>
        /// <param name="moduleType">The new module type</param>
        /// <param name="previousModuleID">The previous module ID</param>
        /// <param name="previousType">The previous module type.</param>
        protected override void OnFireModuleCahanged(
            int moduleID,
            int moduleType,
            int previousModuleID = -1,
            int previousType = -1)
        {
            ModuleInformation info =
                _ultraComboType.SelectedItem.DataValue as ModuleInformation;
            if (info == null)
            {
                return;
            }
            
            // The event fires before the fields are updated so it carries the old values as
            // previous. The first event therefore reports 0, 0 rather than -1.
            base.OnFireModuleCahanged(
                    ModuleID,
                    info.TypeID,
                    _currentModuleID,
                    _currentType);
            _currentModuleID = ModuleID;
            _currentType = info.TypeID;
        }
        #endregion Methods
    }
}
