using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.GCDriver.HS20Config;
using Calvetix.GCDriver.HS20Definitions.EnumDefinitions;
using Calvetix.GCGenericUI;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCUCDriver;


namespace Calvetix.GCDriver.HS20
{
    /// <summary>
    /// Software configuration UI for HS20
    /// </summary>
    public class HS20SoftConfigUI : ConfigUI<HS20ConfigData>
    {
        #region variables
        /// <summary>
        /// Holds designer-created components, and Dispose releases them only when this is non-null.
        /// </summary>
        private IContainer components = null;
        #endregion

        #region constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="gcAssociation">GC Association flag</param>
        public HS20SoftConfigUI(bool gcAssociation)
            : base(new HS20ConfigData(gcAssociation), new HS20SoftConfigViewModelFactory(), new HS20SoftConfigUIContents(), new HS20Logger())
        {
            this.InitializeComponent();
            // Adds 140 pixels to the designer height after InitializeComponent, so the base form's
            // contents fit; doing it first would let the designer size overwrite it.
            this.Height += 140;
        }

        /// <summary>
        /// HS20SoftConfigUI
        /// </summary>
        public HS20SoftConfigUI() : this(true) { }
        #endregion

        #region for custmomizing help
        /// <summary>
        /// Show help for HS20
        /// </summary>
        public override void ShowHelp()
        {
            HS20HelpLauncher.ShowHelp(this, HS20HelpID.Config_SoftConfig);
        }

        /// <summary>
        /// Displays help for HS20 configuration UI
        /// </summary>
        /// <param name="hevent">a HelpEventArgs that contains the event data</param>
        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            // Marks the help event handled only when the launcher reports success, so an unhandled
            // request still reaches the default help handling.
            hevent.Handled = HS20HelpLauncher.ShowHelp(this, HS20HelpID.Config_SoftConfig);
        }
        #endregion for customizing help

        #region Auto generated codes
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose; on finalization they
            // may already be collected.
            if (disposing && (components != null))  //disposing == true, if call manualy. disposing == false(system call) by Dispose in System.Windows.Forms.dll
            {
                components.Dispose();
            }
            // The base class is always disposed, even when no designer components exist.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // HS20SoftConfigUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "HS20SoftConfigUI";
            this.Size = new System.Drawing.Size(395, 360);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
