/*
 * Settings screen for HS10 communication conditions, built on the generic ConfigUI. The base
 * constructor gets a fresh HS10ConfigData, the soft-config view-model factory, the UI contents and
 * an HS10 logger. Both help paths, the ShowHelp override and the HelpRequested event, open the
 * same soft-config help topic.
 */
#region 使用した名前空間
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using Calvetix.GCDriver.HS10Config;
using Calvetix.GCUCDriver;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCDriver.HS10Definitions;
#endregion
namespace Calvetix.GCDriver.HS10
{
    /// <summary>HS10へのCB通信条件設定画面クラスです。<br/>
    /// </summary>
    public class HS10SoftConfigUI : ConfigUI<HS10ConfigData>
    {
        private System.ComponentModel.IContainer components;

        #region コンストラクタ

        /// <summary>クラスのインスタンスを初期化します。<br/>
        /// </summary>
        /// <remarks>
        /// IDataに通信条件のデータ、<br/>
        /// IViewModelFactoryにはHS10ParameterDataのViewModel作成クラスのインスタンス<br/>
        /// を指定して、ベースとなるクラスの処理を行います。
        /// </remarks>
        public HS10SoftConfigUI()
            : base(
                new HS10ConfigData(),
                new HS10SoftConfigViewModelFactory(),
                new HS10SoftConfigUIContents(),
                new HS10Logger())
        {
            // Layout only: font-based autoscaling and a fixed 395 by 360 size.
            this.InitializeComponent();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the container only on an explicit dispose and only if one exists, then
            // always defers to the base.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "HS10SoftConfigUI";
            this.Size = new System.Drawing.Size(395, 360);
            this.ResumeLayout(false);
        }

        public override void ShowHelp()
        {
            HS10HelpLauncher.ShowHelp(this, HS10Definitions.EnumDefinitions.HS10HelpID.Config_SoftConfig);
        }
        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            // Handled takes ShowHelp's return value, so the event counts as handled only when the
            // launcher reports it showed help.
            hevent.Handled = HS10HelpLauncher.ShowHelp(this, HS10Definitions.EnumDefinitions.HS10HelpID.Config_SoftConfig);
        }
    }
}
