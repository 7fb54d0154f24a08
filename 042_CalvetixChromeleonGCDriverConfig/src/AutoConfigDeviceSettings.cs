/*
 * Holds one device's configuration as produced by auto-configuration. The constructor reads name,
 * unit, type and model through a DeviceSettingsHelper built from the package key, module ID and
 * configuration XML, and wraps each signal the helper reports in an AutoConfigSignalSettings. The
 * raw XML is kept as CBMConfiguration. Signal settings are handed out as a fresh list of the
 * interface type, and they can be replaced wholesale from any ISignalSettings list, which copies
 * each entry again.
 */
using System;
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.CMDataHelper;

namespace Calvetix.ChromeleonGCDriver.Configuration
{
    public class AutoConfigDeviceSettings : IDeviceSettings
    {
        public bool Enabled
        {
            get;
            private set;
        }

        public string DeviceName
        {
            get;
            set;
        }

        public string ModuleID
        {
            get;
            private set;
        }

        public string UnitID
        {
            get;
            private set;
        }

        public int DeviceOrder
        {
            get;
            private set;
        }

        public string TypeName
        {
            get;
            private set;
        }

        public string ModelName
        {
            get;
            set;
        }

        public string CBMConfiguration
        {
            get;
            set;
        }

        public string PackageKey
        {
            get;
            set;
        }

        public List<AutoConfigSignalSettings> SignalSettingList
        {
            get;
            set;
        }

        /// <summary>
        /// deviceOrder is the position set by the caller; AutoConfigResponseRoot passes the count
        /// of devices it has already collected.
        /// </summary>
        public AutoConfigDeviceSettings(string packageKey, string moduleID, string configXml, int deviceOrder) 
        {
            var helper = new DeviceSettingsHelper(packageKey, moduleID, configXml);
            this.Enabled = helper != null;

            this.DeviceName = helper.Name;
            this.ModuleID = moduleID;
            this.UnitID = helper.Unit;
            
            this.TypeName = helper.Type;
            this.DeviceOrder = deviceOrder;

            this.ModelName = helper.Model;
            this.CBMConfiguration = configXml;
            this.PackageKey = packageKey;

            this.SignalSettingList = new List<AutoConfigSignalSettings>();
            // A null Signals list from the helper leaves SignalSettingList empty rather than null.
            if (helper.Signals != null)
            {
                helper.Signals.ForEach(
                    one =>
                    {
                        this.SignalSettingList.Add(new AutoConfigSignalSettings(one));
                    }
                    );
            }
        }

        /// <summary>
        /// Returns a new list holding the same signal objects, so adding to or removing from it
        /// leaves this device unchanged, while edits to an element do reach it.
        /// </summary>
        public List<ISignalSettings> GetSignalSettingsList()
        {
            List<ISignalSettings> result = new List<ISignalSettings>();

            if (this.SignalSettingList == null)
            {
                return result;
            }

            this.SignalSettingList.ForEach(
                    one =>
                    {
                        result.Add(one);
                    }
                    );

            return result;

        }

        public void UpdateSignalSettingsList(List<ISignalSettings> signalSettingsList)
        {
            if (this.SignalSettingList == null)
            {
                this.SignalSettingList = new List<AutoConfigSignalSettings>();

            }

            // Clearing first makes the call a full replacement, not a merge. Each incoming entry
            // is copied through the AutoConfigSignalSettings constructor, which derives Name from
            // SignalID instead of copying it.
            this.SignalSettingList.Clear();
            signalSettingsList.ForEach(
                    one =>
                    {
                        this.SignalSettingList.Add(new AutoConfigSignalSettings(one));
                    }
            );
        }
    }
}
