/*
 * A structured record of one system check row with five text fields: the checked item, the
 * measured value, the standard value, the deviation and the outcome. The constructor registers the
 * record under a fixed name and then calls Initialize. Initialize creates each field with an empty
 * string, named after its own property.
 */
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;

namespace Calvetix.GCDriver.GCAutoInjectorDomain
{
    /// <summary>
    /// システムチェック結果アイテムのデータ
    /// </summary>
    public class SystemCheckItemResult : StructDataBase<SystemCheckItemResult>
    {
        /// <summary>
        /// 検査アイテム
        /// </summary>
        public StringData Item { get; private set; }

        /// <summary>
        /// 取得した値
        /// </summary>
        public StringData Current { get; private set; }

        /// <summary>
        /// 規格値
        /// </summary>
        public StringData Standard { get; private set; }

        /// <summary>
        /// 誤差
        /// </summary>
        public StringData Rate { get; private set; }

        /// <summary>
        /// 結果
        /// </summary>
        public StringData Result { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SystemCheckItemResult()
            : base("SystemCheckItemResult", "SystemCheckItemResult", true, true)
        {
            // The properties are null until this runs; their setters are private, so Initialize is
            // the one place that assigns them.
            this.Initialize();
        }

        /// <summary>
        /// データを初期化する
        /// </summary>
        private void Initialize()
        {
            // Resolves property names from lambda expressions, so each field is named after its
            // property, for example "Current", and the name follows a rename of the property.
            var getName = new PropertyNameGetter();

            // The same name fills the first two arguments and the third is an empty string; the
            // other four fields repeat this pattern.
            this.Item = new StringData(
                        getName.GetName<StringData>(() => Item),
                        getName.GetName<StringData>(() => Item),
                        string.Empty, true, true);

            this.Current = new StringData(
                        getName.GetName<StringData>(() => this.Current),
                        getName.GetName<StringData>(() => this.Current),
                        string.Empty, true, true);

            this.Standard = new StringData(
                        getName.GetName<StringData>(() => this.Standard),
                        getName.GetName<StringData>(() => this.Standard),
                        string.Empty, true, true);

            this.Rate = new StringData(
                        getName.GetName<StringData>(() => this.Rate),
                        getName.GetName<StringData>(() => this.Rate),
                        string.Empty, true, true);

            this.Result = new StringData(
                        getName.GetName<StringData>(() => this.Result),
                        getName.GetName<StringData>(() => this.Result),
                        string.Empty, true, true);
        }
    }
}
