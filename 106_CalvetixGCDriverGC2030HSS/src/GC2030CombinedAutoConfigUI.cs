/*
 * Builds the combined auto-configuration UI for a GC2030 with headspace samplers. It hands the
 * base class three things: the main-unit UI, a list of peripheral device entries, and the XML ID
 * that the headspace unit uses. Each peripheral entry pairs an XML ID with its own UI, its config
 * interface and a demo-mode flag read from a new GC2030OptionalSettings.
 */
using Calvetix.GCDriver.GC2030;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.HS10;
using Calvetix.GCDriver.HS20;
using Calvetix.UniversalControl.UI.AutoConfigInterfaces;
using System.Collections.Generic;

namespace Calvetix.GCDriver.GC2030HSS
{
    public class GC2030CombinedAutoConfigUI : GCCombinedAutoConfigUI
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            // components is only non-null if designer code creates it, and InitializeComponent
            // here never assigns it, so this check keeps disposal from dereferencing null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        ///　デザイナ サポートに必要なメソッドです。
        ///　このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GC2030CombinedAutoConfigUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "GC2030CombinedAutoConfigUI";
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// The final argument picks HS20's XML ID for the headspace unit, and the inline note says
        /// it must agree with the matching GC2030AutoConfigUI property.
        /// </summary>
        public GC2030CombinedAutoConfigUI() : base(
            //本体
            new GC2030AutoConfigUI(),

            //周辺装置
            new List<GCAutoConfigDeviceData>()
            {
                //HS20
                new GCAutoConfigDeviceData(IDDefinitions.HS20_XML_ID,
                                           new HS20AutoConfigUI(),
                                           new HS20ConfigIF(true),
                                           new GC2030OptionalSettings().ShowDemoMode),
                //HS10
                new GCAutoConfigDeviceData(IDDefinitions.HS10_XML_ID,
                                           new HS10AutoConfigUI(),
                                           new HS10ConfigIF(),
                                           new GC2030OptionalSettings().ShowDemoMode)
            },

            //HSがどちらのXMLを使うか（GC2030AutoConfigUIのプロパティと合わせる）
            IDDefinitions.HS20_XML_ID)
        {
            // Runs after the base constructor has received the device list, so it only sets the
            // control name and turns off auto scaling.
            InitializeComponent();
        }
    }
}
