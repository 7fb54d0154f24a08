/*
 * A Chromeleon driver plug-in for the HS20, registered under the ID "Calvetix.HS20". Every driver
 * member passes straight through to one DriverPlugIn core, with no logic of its own here:
 * Configuration, Init, Connect, Disconnect, Exit and OnSendReceive. The core is built in a field
 * initializer from HS20-specific and default factories. Field initializers run in the order they
 * are written, so an assembly-resolve handler is attached to the current AppDomain before that
 * core is constructed. When each member is called is left to the caller and the core.
 */
using System;

using Dionex.Chromeleon.DDK;

using Calvetix.ChromeleonGCDriver.CMDriver;
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.InstrumentDomain;
using Calvetix.ChromeleonGCDriver.DataConverter;
using Calvetix.ChromeleonGCDriver.DataValidator;
using Calvetix.ChromeleonGCDriver.HS20.Configuration;
using Calvetix.ChromeleonGCDriver.HS20MethodOperator;
using Calvetix.ChromeleonGCDriver.MethodOperator;
using Calvetix.ChromeleonGCDriver.CMInfrastructure;

namespace Calvetix.ChromeleonGCDriver.HS20.Driver
{
    /// <summary>
    /// The core constructor below receives the same identifier string as its last argument.
    /// </summary>
    [DriverID("Calvetix.HS20")]
    public class HS20DriverPlugIn : IDriver, IDriverSendReceive
    {
        public HS20DriverPlugIn()
        {
            // The resolver is hooked by the _resolverHooked field initializer, which runs before the
            // driver core is built, so dependent assemblies loaded while building it can be found.
        }

        #region Members
        /// <summary>
        /// Declared before the driver core so the resolver is hooked before the core is built.
        /// </summary>
        private readonly bool _resolverHooked = HookAssemblyResolver();

        /// <summary>
        /// This returns true only so it can serve as a field initializer. Because it runs once per
        /// constructed instance, each new driver object adds the handler to the AppDomain again.
        /// </summary>
        private static bool HookAssemblyResolver()
        {
            AppDomain.CurrentDomain.AssemblyResolve += DefaultAssemblyResolver.ResolveEventHandler;
            return true;
        }

        /// <summary>
        /// This initializer runs after _resolverHooked because it comes later in the file, so types
        /// loaded while this graph is built can go through the resolver.
        /// HS20InjectHandlingInfoFactory is created twice, once inside SampleEntiresFactory and
        /// once passed directly, so the two users hold separate instances. The strings "SAMPLER",
        /// "HS20" and "\\Calvetix\\GCDriver" are handed to the factories as given.
        /// </summary>
        private DriverPlugIn _driverPlugIn
            = new Calvetix.ChromeleonGCDriver.CMDriver.DriverPlugIn(
                    new Calvetix.ChromeleonGCDriver.HS20.Configuration.HS20Config(),
                    new Calvetix.ChromeleonGCDriver.CMDriver.DefaultCMDeviceFactory(
                            "SAMPLER",
                            new Calvetix.ChromeleonGCDriver.HS20MethodOperator.HS20MethodConverterValidatorFactory(),
                            new HS20PropertyFactory("HS20", new Calvetix.ChromeleonGCDriver.CMDriver.DefaultPropertyUpdator(), new Calvetix.ChromeleonGCDriver.DataConverter.EnumValueTableFactory()),
                        new DefaultChannelDeviceFactory(),
                        new Calvetix.ChromeleonGCDriver.DeviceControl.DefaultDeviceControlFactory(
                            "\\Calvetix\\GCDriver",
                            new HS20DeviceReadyCheck()),
                        new SampleEntiresFactory(new Calvetix.ChromeleonGCDriver.HS20.Driver.HS20InjectHandlingInfoFactory()),
                        new HS20InjectHandlingInfoFactory(),
                        new HS20TrayDescriptionFactory(),
                        new DefaultProcessDefaultValueCreator(new NullPropertyFilter()),
                        new Calvetix.ChromeleonGCDriver.CMDriver.DefaultSolventCalculator(),
                        new Calvetix.ChromeleonGCDriver.HS20.Driver.HS20DriverMethodPreValidator(),
                        new Calvetix.ChromeleonGCDriver.HS20.Driver.HS20RunConditionFactory(),
                        new Calvetix.ChromeleonGCDriver.HS20.Driver.SystemCheck.HS20SystemCheckFactory()
                        ),
                        new Calvetix.ChromeleonGCDriver.CMDriver.DefaultCMControlSendService("HS20"),
                        "Calvetix.HS20");
        #endregion

        #region Properties
        /// <summary>
        /// 装置構成情報（XML文字列）。
        /// </summary>
        public string Configuration
        {
            // Both accessors pass straight through to the core, so this class itself does no
            // parsing or validation of the configuration text.
            get { return _driverPlugIn.Configuration; }
            set { _driverPlugIn.Configuration = value; }
        } 
        #endregion

        #region Methods
        /// <summary>
        /// 装置に接続します。
        /// </summary>
        public void Connect()
        {
            this._driverPlugIn.Connect();
        }

        /// <summary>
        /// 装置をオフラインにしてから、装置への接続を強制的に切断します。
        /// </summary>
        public void Disconnect()
        {
            this._driverPlugIn.Disconnect();
        }

        /// <summary>
        /// 装置への接続を強制的に切断してから、ChromeleonのWindowsサービス（Cm.exe）を終了します。
        /// </summary>
        public void Exit()
        {
            this._driverPlugIn.Exit();
        }

        /// <summary>
        /// ドライバーのインスタンスが初めて作成されたときに呼ばれます。
        /// </summary>
        /// <param name="ddk">DDK（ドライバーの代理人）。</param>
        public void Init(IDDK ddk)
        {
            // The DDK object is handed to the core unchanged, and any later use of it happens
            // inside the core.
            this._driverPlugIn.Init(ddk);
        }

        /// <summary>
        /// コマンドの送受信を行います。
        /// </summary>
        /// <param name="cmDDK">OnSendReceiveメソッドを呼び出すインスタンス。</param>
        /// <param name="inputString">入力コマンド。</param>
        /// <param name="outputString">出力コマンド。</param>
        public void OnSendReceive(IDDK cmDDK, string inputString, out string outputString)
        {
            // outputString is set only by the core through its own out parameter, and this wrapper
            // returns it without inspection.
            this._driverPlugIn.OnSendReceive(cmDDK, inputString, out outputString);
        } 
        #endregion
    }
}
