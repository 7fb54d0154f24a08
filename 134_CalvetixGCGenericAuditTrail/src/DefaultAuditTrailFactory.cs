/*
 * Compares two versions of the same data tree and produces an AuditTrailData with one entry per
 * value that was added, deleted or changed. Create flattens both trees through
 * ComparableDataFactory with an empty ignore list, builds the union of their IDs, and for each ID
 * pairs the first old entry and the first new entry carrying that ID. CreateEntry then drops equal
 * pairs, picks the operation from which side is missing, and fills the resource format string
 * named after that operation with display names and values.
 */
using System.Collections.Generic;
using System.Linq;
using System.Resources;

using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericAuditTrail
{
    /// <summary>
    /// デフォルトの Audit Trail 生成クラスです。
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class DefaultAuditTrailFactory<T> : IAuditTrailFactory<T> where  T : class, IIDDataStruct
    {
        /// <summary>
        /// The format for each entry text is looked up by the operation's enum name, such as
        /// "Added" or "Changed".
        /// </summary>
        private ResourceManager _formatResources;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public DefaultAuditTrailFactory()
            : this(DefaultAuditTrailFormat.ResourceManager)
        {
        }

        /// <summary>
        /// リソースを指定してインスタンスを生成します。
        /// </summary>
        /// <param name="formatResource">ResourceManager</param>
        public DefaultAuditTrailFactory(ResourceManager formatResource)
        {
            // Any ResourceManager whose keys match the enum names can replace the default format
            // resource.
            _formatResources = formatResource;
        }
        #endregion

        /// <summary>
        /// AuditTrailData を作成します。
        /// </summary>
        /// <param name="oldData"></param>
        /// <param name="newData"></param>
        /// <returns></returns>
        public AuditTrailData Create(T oldData, T newData)
        {
            AuditTrailData auditTrailText = new AuditTrailData();

            // One factory serves both trees, so both are flattened with the same empty ignore list
            // and the same ID scheme.
            ComparableDataFactory factory = new ComparableDataFactory(new List<string>());
            List<ComparableData> oldDataCollection = factory.Create(oldData);
            List<ComparableData> newDataCollection = factory.Create(newData);

            // 管理されている XML パラメーターの ID リストを作成
            List<string> allParametersID = this.CreateAllID(oldDataCollection, newDataCollection);

            // Entries follow the ID order from CreateAllID: all old IDs come first in old-tree
            // order, followed by IDs that exist only in the new tree.
            foreach (string oneID in allParametersID)
            {
                // If an ID occurs more than once in a list, only its first entry is compared.
                ComparableData oldParameter = oldDataCollection.FirstOrDefault(one => one.GetID() == oneID);
                ComparableData newParameter = newDataCollection.FirstOrDefault(one => one.GetID() == oneID);

                // 新旧の Entry を作り比較
                AuditTrailEntryType actual  = CreateEntry(oldParameter, newParameter);

                if (actual != null)
                {
                    auditTrailText.Add(actual);
                }
            }
            return auditTrailText;
        }

        /// <summary>
        /// すべてのパラメーターID を作成します。
        /// </summary>
        /// <param name="oldData"></param>
        /// <param name="newData"></param>
        /// <returns></returns>
        private List<string> CreateAllID(List<ComparableData> oldData, List<ComparableData> newData)
        {
            List<string> oldParameterIDs = new List<string>();
            oldData.ForEach(one => oldParameterIDs.Add(one.GetID()));

            List<string> newParameterIDs = new List<string>();
            newData.ForEach(one => newParameterIDs.Add(one.GetID()));

            // Union removes duplicates and keeps the order in which IDs are first seen, so old IDs
            // "a","b" and new IDs "b","c" give "a","b","c".
            IEnumerable<string> allIDs = oldParameterIDs.Union<string>(newParameterIDs);
            return allIDs.ToList();
        }

        /// <summary>
        /// 監査証跡に表示する 1 行を作成します。
        /// </summary>
        /// <param name="oldParameter"></param>
        /// <param name="newParameter"></param>
        /// <returns></returns>
        private AuditTrailEntryType CreateEntry(ComparableData oldParameter, ComparableData newParameter)
        {
            // 新旧が同じなら表示対象でない
            if (this.AreSame(oldParameter, newParameter))
            {
                // Unchanged values produce no entry, so two identical trees give an empty
                // AuditTrailData.
                return null;
            }

            // 操作を決める
            OperationEnum operation = this.CreateOperation(oldParameter, newParameter);

            // AuditTrailText を作成
            string audittrailText = this.CreateAuditTrailString(operation, oldParameter, newParameter);

            // AuditTrailEntity インスタンスを作成
            return new AuditTrailEntryType(operation, audittrailText);
        }

        /// <summary>
        /// 新旧の ParameterData が同じか比較します。
        /// </summary>
        /// <param name="oldParameter"></param>
        /// <param name="newParameter"></param>
        /// <returns></returns>
        private bool AreSame(ComparableData oldParameter, ComparableData newParameter)
        {
            // どちらかが null なら不一致とみなす
            if (oldParameter == null || newParameter == null)
            {
                // A missing side always counts as a difference, which then becomes an Added or
                // Deleted entry.
                return false;
            }

            // ID が違えば不一致
            if (oldParameter.GetID() != newParameter.GetID())
            {
                return false;
            }

            // 表示名 or 値が違えば不一致
            return oldParameter.GetDisplayName() == newParameter.GetDisplayName()
                && oldParameter.GetDisplayValue() == newParameter.GetDisplayValue();
        }

        /// <summary>
        /// AuditTrailText を作成します。
        /// </summary>
        /// <param name="operation"></param>
        /// <param name="oldParameter"></param>
        /// <param name="newParameter"></param>
        /// <returns></returns>
        private string CreateAuditTrailString(OperationEnum operation, ComparableData oldParameter, ComparableData newParameter)
        {
            if (oldParameter == null && newParameter == null)
            {
                // When both sides are missing the text is empty. Create never passes such a pair,
                // because every ID comes from one of the two lists.
                return string.Empty;
            }

            // The same format is used in every case. Added and deleted entries pass name and value
            // as {0} and {1}, while changed entries also pass the new value as {2}.
            string enumString = this.GetAuditTrailForamat(operation);

            if (oldParameter == null && newParameter != null)
            {
                return string.Format(
                    enumString,
                    newParameter.GetDisplayName(),
                    newParameter.GetDisplayValue()
                    );
            }

            if (oldParameter != null && newParameter == null)
            {
                return string.Format(
                    enumString,
                    oldParameter.GetDisplayName(),
                    oldParameter.GetDisplayValue()
                    );
            }

            // When both sides are present, the old display name is shown. A value that was renamed
            // but kept the same value therefore appears under its old name, with equal {1} and
            // {2}.
            return string.Format(
                enumString,
                oldParameter.GetDisplayName(),
                oldParameter.GetDisplayValue(),
                newParameter.GetDisplayValue()
                );
        }

        /// <summary>
        /// AuditTrailText の format を取得します。
        /// </summary>
        /// <param name="operation"></param>
        /// <returns></returns>
        private string GetAuditTrailForamat(OperationEnum operation)
        {
            // A missing resource key yields an empty format, so the entry text is empty but the
            // entry is still added.
            var enumString = _formatResources.GetString(operation.ToString());

            return enumString ?? string.Empty;
        }

        /// <summary>
        /// 新旧のパラメータを比べて操作を取得します。
        /// </summary>
        /// <param name="oldParameter"></param>
        /// <param name="newParameter"></param>
        /// <returns></returns>
        private OperationEnum CreateOperation(ComparableData oldParameter, ComparableData newParameter)
        {
            // 旧がなければ Added
            if (oldParameter == null)
            {
                // A missing old side means the value exists only in the new tree, and its text
                // uses the new name and value.
                return OperationEnum.Added;
            }

            // 新がなければ Deleted
            if (newParameter == null)
            {
                return OperationEnum.Deleted;
            }

            // ID が違えば Moved
            if (oldParameter.GetID() != newParameter.GetID())
            {
                return OperationEnum.Moved;
            }

            // それ以外は Changed
            return OperationEnum.Changed;
        }
    }
}
