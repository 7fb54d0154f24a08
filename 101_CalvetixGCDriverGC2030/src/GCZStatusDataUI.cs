/*
 * Provides a Windows Forms status control for GCZStatusData by building on
 * StatusUI<GCZStatusData>, which receives all the runtime dependencies. The parameterless
 * constructor serves the designer and creates nothing; the other three pass the initial status,
 * command provider, view-model factory, logger and optionally a command view-model factory and
 * direct-control UI straight to the base. This class owns only a designer component container,
 * which Dispose releases before the base cleanup runs.
 */
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriver;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCDriverUI;
using Calvetix.GCInfrastructureServices;
namespace Calvetix.GCDriver.GC2030
{
    /// <summary>
    /// GCZStatusData のステータス表示ユーザーコントロール。
    /// </summary>
    public class GCZStatusDataUI : StatusUI<GCZStatusData>
    {
        /// <summary>
        /// Holds the designer components; it stays null unless InitializeComponent has run, so
        /// Dispose must check it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// onDesign用（設計時コンストラクタ）
        /// </summary>
        public GCZStatusDataUI()
        {
            // onDesign 時はダミー、何もインスタンスを作らない
        }

        /// <summary>
        /// コンストラクタ（Direct Control）
        /// </summary>
        public GCZStatusDataUI( GCZStatusData initialStatus,
                                           ICommandProvider commandProvider,
                                           IViewModelFactory<GCZStatusData> viewModelFactory,
                                           IRootDataUIDirectControl ui,
                                           Calvetix.GCInfrastructureServices.ILogger logger)
            : base(initialStatus, commandProvider, viewModelFactory, ui, logger)
        {
        }

        /// <summary>
        /// コマンド可変コンストラクタ
        /// </summary>
        public GCZStatusDataUI( GCZStatusData initialStatus,
                                           ICommandProvider commandProvider,
                                           IViewModelFactory<GCZStatusData> viewModelFactory,
                                           IViewModelFactoryCommand commandViewModelFactory,
                                           IRootDataUIDirectControl ui,
                                           Calvetix.GCInfrastructureServices.ILogger logger)
            : base(initialStatus, commandProvider, viewModelFactory, commandViewModelFactory, ui, logger)
        {
        }

        /// <summary>
        /// コンストラクタ（Direct Control 非依存）
        /// </summary>
        public GCZStatusDataUI( GCZStatusData initialStatus,
                                           ICommandProvider commandProvider,
                                           IViewModelFactory<GCZStatusData> viewModelFactory,
                                           Calvetix.GCUCDriverUI.IViewModelFactoryCommand commandViewModelFactory,
                                           Calvetix.GCInfrastructureServices.ILogger logger)
            : base(initialStatus, commandProvider, viewModelFactory, commandViewModelFactory, logger)
        {
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose (disposing true), and the null
            // check covers a control whose container was never created.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // Called on every path, including finalization, so the base control always releases
            // its own resources after this class's.
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the container that Dispose later frees and sets Font scaling so the control
        /// resizes with its font.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
