/*
 * Compares two setting reports and turns their differences into audit trail text, either as plain
 * lines or as XML. Each call builds a ReportDiffCollectionFactory from the stored text creator
 * factory and comparator factory. That factory produces a ReportDiffCollection covering
 * parameters, tables and sections, and the collection renders the chosen format. Only the two
 * factories are kept between calls, so the methods can be called in any order.
 */
using System.IO;
using System.Xml.Serialization;

using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.DataHelper.AuditTrail
{
	/// <summary>
	/// 監査証跡の文字列を生成するクラスです。
	/// </summary>
	public class AuditTrailApplication
	{
        private IAuditTextCreatorFactory _textCreatorFactory = null;
        private IParameterComparatorFactory _parameterComparatorFactory = null;

        public AuditTrailApplication(IAuditTextCreatorFactory textCreatorFactory)
        {
            this._textCreatorFactory = textCreatorFactory;
            // Without a comparator factory, DefaultComparatorFactory is used, so two parameters
            // count as the same when their Value strings are equal.
            this._parameterComparatorFactory = new DefaultComparatorFactory();
        }

        public AuditTrailApplication(IAuditTextCreatorFactory textCreatorFactory, IParameterComparatorFactory parameterComparatorFactory)
        {
            this._textCreatorFactory = textCreatorFactory;
            this._parameterComparatorFactory = parameterComparatorFactory;
        }

        /// <summary>
        /// 設定レポートを比較して監査証跡文字列を生成して返す
        /// </summary>
        /// <param name="oldReportData">重要設定レポートの中身を保持するクラス</param>
        /// <param name="newReportData">重要設定レポートの中身を保持するクラス</param>
        /// <returns>監査証跡文字列</returns>
        public string GetAuditTrailString(ReportData oldReportData, ReportData newReportData)
        {
            ReportDiffCollectionFactory factory = new ReportDiffCollectionFactory(this._textCreatorFactory, this._parameterComparatorFactory);
            ReportDiffCollection collection = factory.Create(oldReportData, newReportData);
            // The result is an empty string when either report is null or nothing differs, because
            // the collection is then empty.
            return collection.ToReportString();
        }

        /// <summary>
        /// 設定レポートを比較して監査証跡（XML形式）を生成して返す
        /// </summary>
        /// <param name="oldData">重要設定レポートの中身を保持するクラス</param>
        /// <param name="newData">重要設定レポートの中身を保持するクラス</param>
        /// <returns>監査証跡（XML形式）</returns>
        public string GetAuditTrailXML(ReportData oldData, ReportData newData)
        {
            ReportDiffCollectionFactory factory = new ReportDiffCollectionFactory(this._textCreatorFactory, this._parameterComparatorFactory);
            ReportDiffCollection collection = factory.Create(oldData, newData);
            return collection.ToXML();
        }

    }
}
