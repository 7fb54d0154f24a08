using System.Xml.Linq;

namespace Calvetix.GCDriver.GCDriverExtension
{
	/// <summary>
	/// レポートに記載する情報
	/// </summary>
	public class ExtSysCheckReportInfo
	{
		/// <summary>
		/// 表示に使うCSSのパス
		/// </summary>
		private string _cssPath = "RCReportStyleSingle.css";

		/// <summary>
		/// ロゴのパス
		/// </summary>
		private string _logoPath = "calvetix_logo_1.JPG";

		/// <summary>
		/// コンストラクタ（システムチェック用）
		/// </summary>
		public ExtSysCheckReportInfo()
		{
		}

		/// <summary>
		/// コンストラクタ（システムチェック用）
		/// </summary>
		/// <param name="cssPath"></param>
		/// <param name="logoPath"></param>
		public ExtSysCheckReportInfo(string cssPath, string logoPath)
		{
			this._cssPath = cssPath;
			this._logoPath = logoPath;
		}

		/// <summary>
		/// レポート用XMLの要素を作成する
		/// </summary>
		/// <returns></returns>
		public XElement Create()
		{
			var reportFormat = new XElement(
				"ReportInfo",
				new XElement("ReportName", "CalvetixGC_SystemCheckReport"),
				new XElement("ReportID", "CalvetixGC_SystemCheckReport"),
				new XElement("CSSPath", this._cssPath),
				new XElement("LogoPath", this._logoPath)
			);

			return reportFormat;
		}

	}
}
