/*
 * Keeps device method UIs keyed by id and shows one at a time inside a shared control collection.
 * AddUI stores and refreshes each UI. Register docks the UserControl entries into the host,
 * hidden. Select hides everything, then shows and activates one UI and records its id, which
 * SelectErrorUI and ShowHelp read. UnregisterAndDispose takes the controls back out, disposes them
 * and empties the table.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Calvetix.GCDriver.GC2030Definitions;

namespace Calvetix.GCDriver.GC2030UI.Method
{
    public class DeviceMethodUICollection
    {
        private Dictionary<string, IDeviceMethodUI> _deviceMethodUITable = new Dictionary<string, IDeviceMethodUI>();
        private string _selectedUIID = string.Empty;
        
        public void AddUI(string id, IDeviceMethodUI deviceMethodUI)
        {
            // Dictionary.Add throws on a duplicate or null id, so UpdateUI runs only for an entry
            // that was actually stored.
            _deviceMethodUITable.Add(id, deviceMethodUI);

            deviceMethodUI.UpdateUI();
        }

        public void Register(Control.ControlCollection controls)
        {
            foreach (UserControl control in _deviceMethodUITable.Values.OfType<UserControl>())
            {
                control.Dock = DockStyle.Fill;
                controls.Add(control);
                // Every control starts hidden; Select later makes exactly one of them visible.
                control.Visible = false;
            }
        }

        public void UnregisterAndDispose(Control.ControlCollection controls)
        {
            foreach (UserControl control in _deviceMethodUITable.Values.OfType<UserControl>())
            {
                controls.Remove(control);
            }

            // Disposal runs in a separate pass, only after every control has been removed from the
            // host collection.
            foreach (UserControl control in _deviceMethodUITable.Values.OfType<UserControl>())
            {
                if (!control.IsDisposed) { control.Dispose(); }
            }

            _deviceMethodUITable.Clear();
        }

        public bool Exist(string uiID)
        {
            return _deviceMethodUITable.ContainsKey(uiID);
        }

        public bool Validate(string uiID)
        {
            if (!Exist(uiID)) { return false; }
            return _deviceMethodUITable[uiID].ValidateUI();
        }

        /// <summary>
        /// Walks the table in dictionary enumeration order and selects the first UI whose
        /// ValidateUI fails, returning its id. If all pass, the selection is left as it was and the
        /// current id is returned, which is empty when nothing was selected.
        /// </summary>
        public string SelectErrorUI()
        {
            foreach (KeyValuePair<string, IDeviceMethodUI> pair in _deviceMethodUITable)
            {
                if (!pair.Value.ValidateUI())
                {
                    Select(pair.Key);
                    return _selectedUIID;
                }
            }
            return _selectedUIID;
        }

        private void ResetUISelected()
        {
            _selectedUIID = string.Empty;

            foreach (IDeviceMethodUI deviceMethodUI in _deviceMethodUITable.Values)
            {
                if (deviceMethodUI == null) { continue; }   // allow NULL

                deviceMethodUI.SetTabStop(false);

                Control deviceUI = deviceMethodUI as Control;
                if (deviceUI == null) { continue; } // if user control.

                deviceUI.Visible = false;
            }
        }

        public void Select(string id)
        {
            // An unknown id returns early, so the current selection and visibility stay unchanged.
            if (!_deviceMethodUITable.ContainsKey(id)) { return; }

            ResetUISelected();
            IDeviceMethodUI deviceMethodUI = _deviceMethodUITable[id];
            
            Control deviceUI = deviceMethodUI as Control;
            if(deviceUI != null) { deviceUI.Visible = true; }

            // ResetUISelected turned tab stops off for every UI, so only the selected one takes
            // focus by tabbing.
            deviceMethodUI.SetTabStop(true);
            deviceMethodUI.ActivateUI();
            _selectedUIID = id;
        }

        public bool ShowHelp()
        {
            // When nothing is selected, the general method help topic is shown instead.
            if(string.IsNullOrEmpty(_selectedUIID))
            {
                return GC2030HelpLauncher.ShowHelp(null, GC2030HelpID.Method_General);
            }

            if (!_deviceMethodUITable.ContainsKey(_selectedUIID)) { return false; }

            bool ret = false;
            IDeviceMethodUI ui = _deviceMethodUITable[_selectedUIID];
            if(ui != null)  { ret = ui.ShowHelp(); }

            // Falls back to general help when the selected UI shows none, for example when
            // ui.ShowHelp returns false or the entry is null.
            return ret || GC2030HelpLauncher.ShowHelp(null, GC2030HelpID.Method_General);
        }

        internal void NotifyMethodXMLSet()
        {
            foreach (IDeviceMethodUI ui in _deviceMethodUITable.Values)
            {
                ui.NotifyMethodXMLSet();
            }
        }
    }
}
