/*
 * Keeps the demo-mode switch as a config node and copies its current value into HS10DemoConfigData
 * for the control layer.
 */
using Calvetix.GCDriver.HS10CtrlNET;
using Calvetix.GCGenericData;

namespace Calvetix.GCDriver.HS10Config
{
    /// <summary>
    /// HS10デモモード設定クラス。
    /// </summary>
    public class HS10DemoConfig : StructDataBase<HS10DemoConfig>
    {
        /// <summary>
        /// デモモードON/OFF
        /// </summary>
        public BoolData IsDemoMode { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HS10DemoConfig()
            : base("HS10DemoConfig", ConfigResource.HS10DemoConfig, true, false)
        {
            // The node's ID is "IsDemo", not the property name, so lookups by ID must use that
            // string.
            this.IsDemoMode = new BoolData("IsDemo", ConfigResource.IsDemo, false, true, false);
        }

        /// <summary>
        /// Dll に伝達する為のデータを作成する。
        /// </summary>
        /// <returns>提供用データ</returns>
        public HS10DemoConfigData CreateDataToSend()
        {
            // The value is read at call time, so later changes need another call.
            return new HS10DemoConfigData(this.IsDemoMode.GetBoolValue());
        }
    }
}
