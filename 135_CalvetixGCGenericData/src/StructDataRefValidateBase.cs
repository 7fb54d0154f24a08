/*
 * Structure metadata that also acts as a dependent-validation member, so a parent structure can
 * ask it for the IDs it depends on and validate it against externally supplied values. Validation
 * merges the structure's own related values with the external ones through the base class, and the
 * IDs it reports are gathered from its direct members.
 */
using Calvetix.GCKeyValueMetaData;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.GCGenericData
{
    /// <summary>
    /// 「自分自身の依存」に加えて、「外部の値をチェックで利用する」タイプのStructのベースクラス
    /// </summary>
    /// <typeparam name="T">対象となる構造体の型</typeparam>
    public class StructDataRefValidateBase<T> : StructDataBase<T>, IMetaDataDependentValidate
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="displayName">名称</param>
        /// <param name="available">利用状態</param>
        /// <param name="isReadonly">Readonlyか否か</param>
        public StructDataRefValidateBase(string id, string displayName, bool available, bool isReadonly)
            : base(id, displayName, available, isReadonly)
        {
        }
        
        /// <summary>
        /// 変更時の新しいオブジェクトを生成しないと、内部sequenceのIDを新しくできない。
        /// それどころか、更新後のValidate結果をとることもできない。
        /// </summary>
        /// <param name="value">参照用の値</param>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // A fresh instance with the same ID, name and flags is built directly rather than
            // through the accessor's clone. The value is then applied with Update, whose result is
            // ignored.
            var newInstance = new StructDataRefValidateBase<T>(this.GetID(), this.GetDisplayName(), this.IsAvailable(), this.IsReadonly());
            newInstance.Update(value);
            return newInstance;
        }

        #region バリデーション
        /// <summary>
        /// バリデート処理(参照依存先valueあり)
        /// </summary>
        /// <param name="candidateRelatedValues">依存値の外部参照値リスト</param>
        /// <param name="value">バリデート対象の値</param>
        /// <returns>バリデートの結果</returns>
        public IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value)
        {
            // The supplied values are appended after the structure's own related values before the
            // accessor validates.
            return this.ValidateWithRefValues(candidateRelatedValues, value);
        }

        /// <summary>
        /// 参照依存先を指定したIsEnabled取得
        /// </summary>
        /// <param name="candidateRelatedValues">依存値の外部参照値リスト</param>
        /// <returns>利用可能ならtrue</returns>
        public bool IsEnabled(List<IValueAbstruct> candidateRelatedValues)
        {
            // The supplied values are not consulted; the result is simply the availability flag.
            return IsAvailable();
        }

        /// <summary>
        /// IDから依存関係を取得
        /// </summary>
        /// <returns>依存している先のIDの配列</returns>
        public List<string> GetRelatedIDs()
        {
            var list = new List<string>();
            // Gathers the distinct IDs of direct members that implement the dependent interface,
            // in first-seen order. Because the base class collects related IDs from members of
            // that interface, a parent structure picks up these IDs when this structure is one of
            // its members.
            foreach (var one in this.OfType<IMetaDataDependentValidate>())
            {
                var relatedIDs = ((IMetaDataDependent)one).GetRelatedIDs();
                foreach (var id in relatedIDs)
                {
                    if (!list.Contains(id))
                    {
                        list.Add(id);
                    }
                }
            }
            return list;
        }
        #endregion バリデーション
    }
}
