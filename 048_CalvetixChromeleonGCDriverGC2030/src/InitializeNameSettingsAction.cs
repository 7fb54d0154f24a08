/*
 * Page-transition step that, when executed, takes the device name settings from the GC
 * configuration and pushes them into the line settings page. It always returns true.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.ConfigUI;
using Calvetix.ChromeleonGCDriver.Configuration;
using Calvetix.ChromeleonGCDriver.GC2030.Configuration;


namespace Calvetix.ChromeleonGCDriver.GC2030.ConfigUI
{
    public class InitializeNameSettingsAction : Calvetix.ChromeleonGCDriver.ConfigUI.IPageTransitionAction
    {
        private CmLineSettings _lineSettingsUI;
        private Calvetix.ChromeleonGCDriver.GC2030.Configuration.GCConfig _gcConfig;

        public InitializeNameSettingsAction(CmLineSettings lineSettingsUI, Calvetix.ChromeleonGCDriver.GC2030.Configuration.GCConfig gcConfig)
        {
            this._lineSettingsUI = lineSettingsUI;
            this._gcConfig = gcConfig;
        }

        #region IPageTransitionAction メンバ

        public bool Execute()
        {
            // The settings are requested on every transition, so the page gets whatever the
            // configuration produces at that moment.
            List<Calvetix.ChromeleonGCDriver.GC2030.Configuration.DeviceNameSettings> deviecNameSettigs = this._gcConfig.CreateDeviceNameSettings();
            this._lineSettingsUI.UpdateNameSettings(deviecNameSettigs);
            // A true result lets the page transition continue.
            return true;
        }

        #endregion
    }
}
