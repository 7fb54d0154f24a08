/*
 * Defines the two-flag argument structure of the system-check commands: one flag for the
 * consumables checks and one for the needle check. Each instance creates its two BoolData members
 * in the constructor. CreateChanged gives a new instance with the same ID and both flags set, and
 * leaves this instance unchanged. The perform commands read these flags when they build the device
 * settings, and they use the member IDs to find values in XML and in resources.
 */
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericData;

namespace Calvetix.GCDriver.HS20DirectControl
{
    /// <summary>
    /// System Check 実行引数データ
    /// </summary>
    public class SystemCheckArgData : StructDataBase<SystemCheckArgData>
    {
        /// <summary>
        /// The silent command looks up these member IDs, through CheckConsumables and CheckNeedle,
        /// in parsed XML structures and in the resource store, so renaming them changes what gets
        /// found.
        /// </summary>
        public static readonly string ID_SYSTEMCHK_CONSUMABLES = "SystemCheckArg_ConsumablesCheck";
        public static readonly string ID_SYSTEMCHK_NEEDLE = "SystemCheckArg_NeedleCheck";

        /// <summary>
        /// Consumablesチェック
        /// </summary>
        public BoolData CheckConsumables { get; private set; }

        /// <summary>
        /// Needleチェック
        /// </summary>
        public BoolData CheckNeedle { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">ID</param>
        public SystemCheckArgData(string id)
            : base(id, DirectControlResource.SystemCheckPerformArg, true, true)
        {
            // The members are built after the base constructor, so every instance, including
            // copies from CreateChanged, starts with its own fresh BoolData objects.
            this.Initialize();
        }

        /// <summary>
        /// 初期化を実行します
        /// </summary>
        private void Initialize()
        {
            this.CheckConsumables = new BoolData(
                                ID_SYSTEMCHK_CONSUMABLES,
                                DirectControlResource.SystemCheckPerformArg_CheckConsumables,
                                true,
                                true,
                                false);
            this.CheckNeedle = new BoolData(
                                ID_SYSTEMCHK_NEEDLE,
                                DirectControlResource.SystemCheckPerformArg_CheckNeedle,
                                true,
                                true,
                                false);
        }

        /// <summary>
        /// 値を設定して生成する
        /// </summary>
        /// <param name="checkConsumables">自動システムチェックの項目の消耗品に対しての自動チェック</param>
        /// <param name="checkNeedle">自動システムチェックの項目のシリンジの針筒交換に対しての自動チェック</param>
        /// <returns>入力の各値で生成したデータ</returns>
        public SystemCheckArgData CreateChanged(bool checkConsumables, bool checkNeedle)
        {
            // The copy takes only this instance's ID; the flag values come from the parameters and
            // not from this instance.
            SystemCheckArgData created = new SystemCheckArgData(this.GetID());

            // For example, CreateChanged(false, true) gives a structure whose CheckConsumables is
            // false and whose CheckNeedle is true.
            created.CheckConsumables.UpdateByBoolValue(checkConsumables);
            created.CheckNeedle.UpdateByBoolValue(checkNeedle);

            return created;
        }
    }
}
