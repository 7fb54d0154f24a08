/*
 * Hosts one GC2030StatusUI that fills the whole control and registers it with the base
 * UnifiedStatusUI. Status elements from extension devices are added beside it through AddExtUI and
 * removed again by ResetExtUI.
 */
using Calvetix.GCDriver.GC2030UI.Status;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCUCDriver;
using Calvetix.GCUCDriverUI;
using System.ComponentModel;
using System.Windows.Forms;

namespace Calvetix.GCDriver.GC2030
{
    public class GCZUnifiedStatusUI 
        : UnifiedStatusUI, IUnifiedStatusUIExtAdd
    {
        private IContainer components = null;

        private GC2030StatusUI _gc2030StatusUI;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._gc2030StatusUI = new GC2030StatusUI();
            this.SuspendLayout();
            // 
            // _gc2030StatusUI
            // 
            this._gc2030StatusUI.Dock = DockStyle.Fill;
            this._gc2030StatusUI.Location = new System.Drawing.Point(0, 0);
            this._gc2030StatusUI.Margin = new Padding(0, 0, 0, 0);
            this._gc2030StatusUI.Name = "_gc2030StatusUI";
            this._gc2030StatusUI.Size = new System.Drawing.Size(905, 235);
            this._gc2030StatusUI.TabIndex = 0;
            // 
            // UnifiedStatusUI
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this._gc2030StatusUI);
            this.Name = "GC2030UnifiedStatusUI";
            this.Size = new System.Drawing.Size(905, 235);
            this.ResumeLayout(false);
        }

        public GCZUnifiedStatusUI()
            : base(new GC2030Logger())
        {
            this.InitializeComponent();
            // Registered with the base class in the same way as the extension elements added
            // later.
            this.RegisterUIElement(this._gc2030StatusUI);
            this._gc2030StatusUI.SetExtStatusUIFactory(new NullStatusUIElementFactory(), this);
        }

        #region IUnifiedStatusUIExtAdd 実装
        public void ResetExtUI()
        {
            // Every registered element except the main status UI is dropped, and the main UI's
            // list of extension device IDs is cleared to match.
            this.ClearUIElementExcecpt(new IStatusUIElement[] { this._gc2030StatusUI });
            this._gc2030StatusUI.ClearExtDeviceID();
        }

        public void AddExtUI(EDllID dllID, IStatusUIElement uiElement)
        {
            this.RegisterUIElement(uiElement);
            // Each extension element is registered, and its DLL ID is recorded with the main
            // status UI.
            this._gc2030StatusUI.AddExtDevcieID(dllID);
        }
        #endregion
    }
}
