using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericData;

namespace Calvetix.GCDriver.HS10DirectControl
{
    /// <summary>
    /// System Check 実行引数データ (HS10: one consumables switch drives the V1, needle and loop-unit count checks)
    /// </summary>
    public class SystemCheckArgData : StructDataBase<SystemCheckArgData>
    {
        /// <summary>
        /// Member key read back by CreateChangedByArg and by the silent command's resource lookup.
        /// </summary>
        public static readonly string ID_SYSTEMCHK_CONSUMABLES = "SystemCheckArg_ConsumablesCheck";

        /// <summary>
        /// Consumablesチェック
        /// </summary>
        public BoolData CheckConsumables { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">ID</param>
        public SystemCheckArgData(string id)
            : base(id, DirectControlResource.SystemCheckPerformArg, true, false)
        {
            this.CheckConsumables = new BoolData(
                                ID_SYSTEMCHK_CONSUMABLES,
                                DirectControlResource.SystemCheckPerformArg_CheckConsumables,
                                true,
                                true,
                                false);
        }

        /// <summary>
        /// 値を設定して生成する
        /// </summary>
        /// <param name="checkConsumables">消耗品の自動チェック</param>
        /// <returns>入力の値で生成したデータ</returns>
        public SystemCheckArgData CreateChanged(bool checkConsumables)
        {
            SystemCheckArgData created = new SystemCheckArgData(this.GetID());
            created.CheckConsumables.UpdateByBoolValue(checkConsumables);
            return created;
        }
    }
}
