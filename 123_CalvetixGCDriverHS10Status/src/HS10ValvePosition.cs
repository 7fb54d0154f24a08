/*
 * Holds the HS10's three valve positions as enum data items and refreshes them from an HS10Status
 * snapshot. V1 is a six-way valve and gets display names from a provider made for valve type V1.
 * The vent valve SV1 and the pressure valve SV2 share one SVPosition enum and the default
 * StatusResource provider. UpdateByStatus overwrites all three on every call, and no other path
 * writes them after construction.
 */
using Calvetix.GCDriver.HS10CtrlNET;
using Calvetix.GCDriver.HS10Definitions;
using Calvetix.GCGenericData;

namespace Calvetix.GCDriver.HS10Status
{
    /// <summary>
    /// バルブポジション状態
    /// </summary>
    public class HS10ValvePosition : StructDataBase<HS10ValvePosition>
    {
        /// <summary>
        /// ID under which this struct is identified in the base data.
        /// </summary>
        public static readonly string DATA_ID = "HS10ValvePosition";

        #region properties

        /// <summary>
        /// 6 方向バルブ V1 の位置
        /// </summary>
        public EnumData SixValveV1Position { get; private set; }

        /// <summary>
        /// 換気バルブ SV1 の開閉状態
        /// </summary>
        public EnumData VentValveSV1Position { get; private set; }

        /// <summary>
        /// 加圧バルブ SV2 の開閉状態
        /// </summary>
        public EnumData PressureValveSV2Position { get; private set; }

        #endregion

        #region initialize

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public HS10ValvePosition() :
            base(DATA_ID, StatusResource.HS10ValvePosition, true, false) {
            // The properties are null until Initialize runs, so it must precede any UpdateByStatus
            // call.
            this.Initialize();
        }

        /// <summary>
        /// プロパティを初期化します。
        /// </summary>
        private void Initialize() {
            // One provider is shared by SV1 and SV2, since both use the SVPosition enum.
            IEnumResourceProvider enumResourceProvider = new DefaultEnumResourceProvider(StatusResource.ResourceManager);
            // V1 uses its own position provider instead of the default one.
            this.SixValveV1Position = new EnumData("SixValveV1Position", StatusResource.SixValveV1Position, typeof(SixValvePosition), new SixValvePositionResourceProvider(SixValvePositionResourceProvider.ValveTypes.V1), true, true);
            this.VentValveSV1Position = new EnumData("VentValveSV1Position", StatusResource.VentValveSV1Position, typeof(SVPosition), enumResourceProvider, true, true);
            this.PressureValveSV2Position = new EnumData("PressureValveSV2Position", StatusResource.PressureValveSV2Position, typeof(SVPosition), enumResourceProvider, true, true);
        }

        #endregion

        /// <summary>
        /// HS10から状態を取得し、 バルブポジション状態を更新します。
        /// </summary>
        /// <param name="status">HS10の状態</param>
        public void UpdateByStatus(HS10Definitions.HS10Status status) {
            // Each call overwrites all three positions from the snapshot.
            this.SixValveV1Position.Update(status.V1Position);
            this.VentValveSV1Position.Update(status.SV1Position);
            this.PressureValveSV2Position.Update(status.SV2Position);
        }
    }
}
