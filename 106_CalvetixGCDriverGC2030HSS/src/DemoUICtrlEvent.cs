/*
 * Fills a combobox with every value of the ModuleType enum, labelled by resource text or else by
 * the enum name. It preselects the model the view model holds for the given port and writes each
 * new selection back to the view model. Only InjNo and DetNo ports are handled; for any other port
 * type nothing is preselected and changes only clear the error provider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.GC2030HSS.GCHSPostAutoConfig;
using Calvetix.GCGenericData;
using Calvetix.TalleDex.GC2Def;
using Infragistics.Win.UltraWinEditors;
using System.Windows.Forms;
namespace Calvetix.GCDriver.GC2030HSS
{
    class DemoUICtrlEvent<Port, ModuleType> where Port : struct where ModuleType : struct
    {
        /// <summary>
        /// Stored as object so that the runtime type tests against InjNo and DetNo work for the
        /// generic Port.
        /// </summary>
        object _port;
        GCHSPostAutoConfigViewModel _viewModel;
        UltraComboEditor _combobox;
        ErrorProvider _provider;

        public DemoUICtrlEvent(Port port, UltraComboEditor combobox, ErrorProvider provider, GCHSPostAutoConfigViewModel viewModel)
        {
            _port = port;
            _combobox = combobox;
            _provider = provider;
            _viewModel = viewModel;
            DefaultEnumResourceProvider enumResProvider = new DefaultEnumResourceProvider(GC2030PostAutoConfigResources.ResourceManager);
            var defaultmoduleList = new List<KeyValuePair<ModuleType, string>>();
            foreach (ModuleType module in Enum.GetValues(typeof(ModuleType)))
            {
                string refName = enumResProvider.Get(typeof(ModuleType).Name, module.ToString());
                // An empty or missing resource entry falls back to the enum member name.
                refName = string.IsNullOrEmpty(refName) == true ? module.ToString() : refName;
                defaultmoduleList.Add(new KeyValuePair<ModuleType, string>(module, refName));
            }

            combobox.DataSource = defaultmoduleList;
            combobox.DisplayMember = "Value";//KeyValuePair型'Value'は文字列
            combobox.ValueMember = "Key";
            
            // Runs before ValueChanged is subscribed, so setting the initial selection does not
            // write back to the view model.
            Initialize(defaultmoduleList);

            combobox.ValueChanged += new EventHandler(ModuleChanged);

        }

        void Initialize(List<KeyValuePair<ModuleType, string>> moduleList)
        {

            if (_port is InjNo)
            {
                InjModel curModule = _viewModel.Get((InjNo)_port);
                // Matches by member name, so ModuleType and InjModel must share names. A miss
                // yields a default pair whose Value is null, and the selection falls back to index
                // 0.
                var foundModule = moduleList.FirstOrDefault(one => one.Key.ToString() == curModule.ToString());
                _combobox.SelectedIndex = foundModule.Value != null ? moduleList.IndexOf(foundModule) : 0;
            }
            else if (_port is DetNo)
            {
                DetModel curModule = _viewModel.Get((DetNo)_port);
                var foundModule = moduleList.FirstOrDefault(one => one.Key.ToString() == curModule.ToString());
                _combobox.SelectedIndex = foundModule.Value != null ? moduleList.IndexOf(foundModule) : 0;
            }
        }

        void ModuleChanged(object sender, EventArgs e)
        {
            _provider.Clear();
            // Updates only when the selected value is boxed as InjModel, that is, when ModuleType
            // is InjModel itself.
            if (_port is InjNo && _combobox.SelectedItem.DataValue is InjModel)
            {
                _viewModel.Update((InjNo)_port, (InjModel)_combobox.SelectedItem.DataValue);
            }
            else if (_port is DetNo && _combobox.SelectedItem.DataValue is DetModel)
            {
                _viewModel.Update((DetNo)_port, (DetModel)_combobox.SelectedItem.DataValue);
            }
        }

    }
}
