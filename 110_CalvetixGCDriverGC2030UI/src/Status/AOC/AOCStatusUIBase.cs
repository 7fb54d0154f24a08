/*
 * Base status tile for AOC screens: one constructor only builds the designer layout, and the other
 * also hands the status data to StatusTileBase and shows the device name.
 */
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GC2030UI.Status.Common;

namespace Calvetix.GCDriver.GC2030UI.Status.AOC {

    /// <summary> AOCステータス画面基底クラス
    /// </summary>
    public partial class AOCStatusUIBase : StatusTileBase {
        /// <summary>コンストラクタ</summary>
        public AOCStatusUIBase() {
            InitializeComponent();
        }

        public AOCStatusUIBase(GCZStatusData refStatusData, string deviceName)
            : base(refStatusData) {
            InitializeComponent();
            _deviceInfoControl.SetupUI(deviceName);
        }


    }
}
