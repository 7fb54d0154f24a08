/*
 * Collects audit trail entries in the order they are added and renders them either as XML through
 * the shared XMLConverter or as plain text with one line per entry.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Calvetix.GCInfrastructureServices;

namespace Calvetix.GCGenericAuditTrail
{
    /// <summary>
    /// 監査証跡のデータクラスです。
    /// </summary>
    public class AuditTrailData
    {
        /// <summary>
        /// Entries stay in the order Add was called, and both output methods use that order.
        /// </summary>
        private List<AuditTrailEntryType> _entryCollection      = new List<AuditTrailEntryType>();

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public AuditTrailData()
        {
        }

        /// <summary>
        /// エントリー数を戻します。
        /// </summary>
        /// <returns></returns>
        public int GetCount()
        {
            return this._entryCollection.Count();
        }

        /// <summary>
        /// エントリーを追加します。
        /// </summary>
        /// <param name="entry"></param>
        public void Add(AuditTrailEntryType entry)
        {
            this._entryCollection.Add(entry);
        }

        /// <summary>
        /// XML化します。
        /// </summary>
        /// <returns></returns>
        public string ToXML()
        {
            // 共通コンポーネントのXMLConverter を使用して
            return XMLConverter.ToXML<List<AuditTrailEntryType>>( this._entryCollection);
        }

        /// <summary>
        /// 監査証跡の文字列を作成します。
        /// </summary>
        public string ToAuditTrailString()
        {
            // With no entries the result is an empty string, not an empty line.
            if (_entryCollection == null || this._entryCollection.Count() == 0)
            {
                return string.Empty;
            }

            StringBuilder auditTrailStringBuilder = new StringBuilder();

            // AppendLine ends every entry with Environment.NewLine, the last one included, so two
            // entries "a" and "b" give "a", a newline, "b" and a newline.
            _entryCollection.ForEach(one => auditTrailStringBuilder.AppendLine(one.GetAuditTrailText()));

            return auditTrailStringBuilder.ToString();
        }

    }
}
