namespace Calvetix.ChromeleonLCDriver.DeviceControl
{
    using Calvetix.ChromeleonLCDriver.AbstructInstrument;
    using Calvetix.ChromeleonLCDriver.Infrastructure;
    using Calvetix.UniversalControl.ControlInterfaces;
    using Calvetix.UniversalControl.DataInterfaces;

    /// <summary>
    /// 新しいデバイスコントロールのオートサンプラー機能付きデモを操作するクラス
    /// </summary>
    public class UCDemoDeviceControlAutoSampler : UCDemoDeviceControl, IDeviceControlAutosampler
    {
        /// <summary>
        /// インジェクター情報
        /// </summary>
        private IUCInjectorInfo _injectorInfo;

        /// <summary>
        /// ピアルトラップハンドラ
        /// </summary>
        private IMissingVialHandler _handler;

        /// <summary>
        /// Initializes a new instance of the <see cref="UCDemoDeviceControlAutoSampler" /> class. 
        /// Constructor
        /// </summary>
        /// <param name="instrumentName">instrument name</param>
        /// <param name="controlIF">control IF</param>
        /// <param name="monitorTraceCount">monitor trace count</param>
        /// <param name="injectorInfo">interface for getting injector specification</param>
        /// <param name="deviceReadyCheck">device ready check</param>
        /// <param name="ucDemoResponseFactory">response file for UC demo device</param>
        /// <param name="deviceSettings">device settings</param>
        /// <param name="packageKey">package key</param>
        /// <param name="action">Action</param>
        public UCDemoDeviceControlAutoSampler(
            string instrumentName,
            IUCControlIFBase controlIF,
            int monitorTraceCount,
            IUCInjectorInfo injectorInfo,
            IDeviceReadyCheck deviceReadyCheck,
            IUCDemoResponseFactory ucDemoResponseFactory,
            IDeviceSettings deviceSettings,
            string packageKey,
            IActionBeforeLogging action)
            : base(instrumentName, controlIF, monitorTraceCount, deviceReadyCheck, ucDemoResponseFactory, deviceSettings, packageKey, action)
        {
            // The injector info is kept as given, so GetInjectorInfo returns whatever the factory
            // read from the config, including null if the config supplied none.
            this._injectorInfo = injectorInfo;
        }

        /// <summary>
        /// インジェクターの現在の仕様を取得する
        /// </summary>
        /// <returns>インジェクターインフォ</returns>
        public IUCInjectorInfo GetInjectorInfo()
        {
            // Returns the stored reference, not a copy, so callers see the same object the
            // constructor received.
            return this._injectorInfo;
        }

        /// <summary>
        /// missing vial handler interface を登録する
        /// </summary>
        /// <param name="handler">missing vial処理を行うハンドラ</param>
        public void SetMissingVialHandler(IMissingVialHandler handler)
        {
            // The handler is only stored here; a later call replaces the earlier handler, and
            // passing null clears it.
            this._handler = handler;
        }
    }
}
