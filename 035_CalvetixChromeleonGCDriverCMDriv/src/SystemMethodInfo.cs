using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    /// <summary>
    /// システム側メソッド情報
    /// </summary>
    public class SystemMethodInfo
    {
        #region Delegate
        #endregion Delegate

        /// <summary>
        /// Keyed by device number; adding the same number again replaces the earlier entry.
        /// </summary>
        private readonly Dictionary<int, DeviceMethodInfo> _deviceMethodInfos; //デバイスメソッド情報クラスの辞書

        #region Public Property

        /// <summary>
        /// Gets the device method infos.
        /// </summary>
        /// <value>The device method infos.</value>
        public Dictionary<int, DeviceMethodInfo> DeviceMethodInfos
        {
            get { return _deviceMethodInfos; }
        }
        /// <summary>
        /// Gets a value indicating whether this instance is shutdown run.
        /// </summary>
        /// <value><c>true</c> if this instance is shutdown run; otherwise, <c>false</c>.</value>
        public bool ShutdownRun { get; set; }
        /// <summary>
        /// アマニュアル分析か?
        /// </summary>
        /// <value><c>true</c> if this instance is manual run; otherwise, <c>false</c>.</value>
        public bool ManualRun { get; set; }
        /// <summary>
        /// オンラインサンプル分析か?
        /// </summary>
        /// <value><c>true</c> if this instance is online flow; otherwise, <c>false</c>.</value>
        public bool OnlineFlow { get; set; }
        /// <summary>
        /// Gets or sets the ASINJ info.
        /// </summary>
        /// <value>The ASINJ info.</value>
        public IUCInjectorInfo InjectorInfo { get; set; }
        #endregion Public Property
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SystemMethodInfo"/> class.
        /// </summary>
        public SystemMethodInfo():this(false,false,false,new Dictionary<int, DeviceMethodInfo>())
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="SystemMethodInfo"/> class.
        /// </summary>
        /// <param name="shutdown">If set to <c>true</c> [shutdown].</param>
        /// <param name="manual">If set to <c>true</c> [manual].</param>
        /// <param name="onlineFlow">If set to <c>true</c> [online flow].</param>
        /// <param name="deviceMethodInfos">The device method infos.</param>
        public SystemMethodInfo(bool shutdown,bool manual, bool onlineFlow, Dictionary<int, DeviceMethodInfo> deviceMethodInfos)
        {
            //ここではASINJ、Samlerを別に扱うつもり。
            InjectorInfo=null; 
            //分析に関する設定
            ShutdownRun = shutdown;
            ManualRun = manual;
            OnlineFlow = onlineFlow;
            _deviceMethodInfos = deviceMethodInfos;
        }
        #endregion Constructor
        #region Public Method

        /// <summary>
        /// デバイスメソッド情報を追加する
        /// </summary>
        /// <param name="deviceNumber">デバイス番号</param>
        /// <param name="deviceMethodInfo">デバイスメソッド情報クラス</param>
        public void AddDeviceMethodInfo(int deviceNumber, DeviceMethodInfo deviceMethodInfo)
        {
            // The indexer overwrites instead of throwing, so a duplicate device number replaces
            // the stored method info.
            _deviceMethodInfos[deviceNumber] = deviceMethodInfo;
        }
        /// <summary>
        /// Determines whether [can sequence overlap] [the specified next method info].
        /// </summary>
        /// <param name="nextMethodInfo">The next method info.</param>
        /// <returns></returns>
        public bool CanOverlap(SystemMethodInfo nextMethodInfo)
        {
            //オーバーラップモードがEnabledの場合はオーバーラップ可
            if (!CurrentSettingsSpportsOverlap())
            {
                // Overlap is refused when this method itself does not allow it, before any device
                // is compared.
                return false;
            }
            //メソッドが同じか？
            foreach (KeyValuePair<int, DeviceMethodInfo> kv in _deviceMethodInfos)
            {
                int deviceNum = kv.Key;
                // Every device in this method must also appear in the next one; extra devices in
                // the next method are not checked.
                if (!nextMethodInfo.DeviceMethodInfos.ContainsKey(deviceNum))
                {
                    return false;
                }
                // Compares each device's method settings; one difference is enough to forbid
                // overlapping the two runs.
                if (!nextMethodInfo.DeviceMethodInfos[deviceNum].IsSame(kv.Value))
                {
                    return false;
                }
            }
            // Reaching here with an empty device dictionary is unreachable, because the settings
            // check needs at least one Enabled device.
            return true;
        }

        /// <summary>
        /// [Support overlap] the settings.
        /// </summary>
        /// <returns></returns>
        private bool CurrentSettingsSpportsOverlap()
        {
            //1つでもオーバーラップ可能？
            return _deviceMethodInfos.Any(info => info.Value.OverlapMode == MethodOverlapModes.Enabled) &&//一つでもEnabledなデバイスがいて
                _deviceMethodInfos.All(info => info.Value.OverlapMode != MethodOverlapModes.Disabled);//Disabeldのデバイスが一台もいない
        }
        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public SystemMethodInfo Clone()
        {
            return new SystemMethodInfo(this);
        }
        #endregion Public Method

        #region Private Method

        /// <summary>
        /// Initializes a new instance of the <see cref="SystemMethodInfo"/> class.
        /// </summary>
        /// <param name="src">The src.</param>
        protected SystemMethodInfo(SystemMethodInfo src)
        {
            ShutdownRun = src.ShutdownRun;
            ManualRun = src.ManualRun;
            OnlineFlow = src.OnlineFlow;
            // The injector info is copied into a new UCInjectorInfo, so the clone does not share
            // that object with the source.
            InjectorInfo = src.InjectorInfo == null ? null : new UCInjectorInfo(src.InjectorInfo);
            // A null device dictionary is kept null in the clone; the completion checks and
            // CanOverlap would then fail on it.
            if (src.DeviceMethodInfos == null)
            {
                _deviceMethodInfos = null;
                return;
            }
            _deviceMethodInfos = new Dictionary<int, DeviceMethodInfo>();

            foreach (KeyValuePair<int, DeviceMethodInfo> kv in src.DeviceMethodInfos)
            {
                int oneKey = kv.Key;
                // Each device method info is cloned too, so changing the clone's devices leaves
                // the source's untouched.
                _deviceMethodInfos[oneKey] = kv.Value.Clone();
            }
        }
        #endregion Private Method
    }
}
