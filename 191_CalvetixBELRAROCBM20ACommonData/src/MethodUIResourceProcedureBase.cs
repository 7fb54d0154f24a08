/*
 * Builds four key-value entries for a method input resource set: module type, module name, module
 * port and the time program command list. The constructor creates each entry with its ID.
 * SetMethodUIResource then adds all four to a resource set, so the properties must still hold
 * entries when it runs. The method is virtual, so subclasses can override it to register more
 * entries or different ones.
 */
using Calvetix.BELRARO.DataHelper;


namespace Calvetix.BELRARO.CBM20A.CommonData
{
    /// <summary>
    /// メソッド入力コンポーネントのリソース関連処理の共通処理を提供するクラス。
    /// </summary>
    public class MethodUIResourceProcedureBase
    {
        /// <summary>
        /// モジュールタイプ
        /// </summary>
        /// <remarks>必ず、コンストラクタで生成する</remarks>
        public KeyValueInt KeyValueModuleType { get; set; }

        /// <summary>
        /// モジュール名
        /// </summary>
        /// <remarks>必ず、コンストラクタで生成する</remarks>
        public KeyValueString KeyValueModuleName { get; set; }

        /// <summary>
        /// モジュールポート
        /// </summary>
        /// <remarks>必ず、コンストラクタで生成する</remarks>
        public KeyValueInt KeyValueModulePortNo { get; set; }

        /// <summary>
        /// タイムプログラム命令一覧
        /// </summary>
        /// <remarks>必ず、コンストラクタで生成する</remarks>
        public KeyValueCollection KeyValueTimeProgramCommand { get; set; }


        /// <summary>
        /// このクラスの新しいインスタンスを初期化する。
        /// </summary>
        public MethodUIResourceProcedureBase()
        {
            // The module type starts at 0 and the port starts at port A until a caller replaces
            // these values.
            this.KeyValueModuleType = new KeyValueInt(MethodUIResources.ID_MODULE_TYPE, 0);

            // モジュール名
            this.KeyValueModuleName = new KeyValueString();
            // The name entry gets only its ID here; no value is assigned.
            this.KeyValueModuleName.ID = MethodUIResources.ID_MODEL_NAME;

            // モジュールポート
            this.KeyValueModulePortNo = new KeyValueInt(MethodUIResources.ID_MODULE_PORT, MethodUIResources.MODULE_PORT_A);

            //タイムプログラム
            this.KeyValueTimeProgramCommand = new KeyValueCollection();
            // The command collection is created empty, and only its ID is set.
            this.KeyValueTimeProgramCommand.ID = MethodUIResources.ID_TIME_PROGRAM_COMMAND;


        }

        /// <summary>
        /// メソッド入力リソースにキー値を登録する。
        /// </summary>
        /// <param name="resources">メソッド入力リソース</param>
        /// <remarks>サブクラスでオーバーライドしやすいように切り出す</remarks>
        public virtual void SetMethodUIResource(MethodUIResources resources)
        {
            // Entries are registered in a fixed order: type, name, port, then time program
            // commands.
            resources.AddKeyValue(this.KeyValueModuleType);
            resources.AddKeyValue(this.KeyValueModuleName);
            resources.AddKeyValue(this.KeyValueModulePortNo);
            resources.AddKeyValue(this.KeyValueTimeProgramCommand);
        }

    }

}
