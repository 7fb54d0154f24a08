/*
 * Groups the report module entries of one module type under a single element. It writes them as a
 * ModuleType element plus a ModuleInfoArray element and reads the same shape back. The XML
 * constructor returns early when the root name, ModuleType or ModuleInfoArray is wrong or missing,
 * and leaves the remaining fields empty.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Calvetix.GCDriver.GCDriverExtension
{
	public class ExtSysCheckReportUnifiedModuleInfo
	{
		/// <summary>
		/// モジュールの種類に関する要素のID
		/// </summary>
		private const string ID_MODULE_TYPE = "ModuleType";

		/// <summary>
		/// モジュール情報に関する要素のID
		/// </summary>
		private const string ID_MODULE_INFO_ARRAY = "ModuleInfoArray";

		/// <summary>
		/// ルートID
		/// </summary>
		public static readonly string XML_ID = "SysChkReportUnifiedModuleInfo";

		/// <summary>
		/// モジュールの種類（検出器、インジェクタなど）
		/// </summary>
		private string _moduleType = string.Empty;

		/// <summary>
		/// レポートのモジュール情報リスト
		/// </summary>
		private List<ExtSysCheckReportModuleInfo> _moduleInfoList = new List<ExtSysCheckReportModuleInfo>();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="moduleType"></param>
		/// <param name="moduleInfoList"></param>
		public ExtSysCheckReportUnifiedModuleInfo(string moduleType, List<ExtSysCheckReportModuleInfo> moduleInfoList)
		{
			this._moduleType = moduleType;
			// Stores the caller's list itself rather than a copy, so later changes to that list
			// show up in the Create output.
			this._moduleInfoList = moduleInfoList;
		}

		public ExtSysCheckReportUnifiedModuleInfo(XElement xelement)
		{
			// A wrong root name leaves both the module type and the list empty.
			if (xelement.Name.LocalName != XML_ID) return;

			var moduleTypeElement = xelement.Element(ID_MODULE_TYPE);
			if (moduleTypeElement == null) return;
			this._moduleType = moduleTypeElement.Value;

			var moduleInfoArrayElement = xelement.Element(ID_MODULE_INFO_ARRAY);
			if (moduleInfoArrayElement == null) return;
			// Every child of ModuleInfoArray is parsed as a module entry, whatever its element
			// name.
			foreach (var moduleInfoElement in moduleInfoArrayElement.Elements())
			{
				_moduleInfoList.Add(new ExtSysCheckReportModuleInfo(moduleInfoElement));
			}

		}

		public string GetModuleType()
		{
			return _moduleType;
		}

		public List<ExtSysCheckReportModuleInfo> GetModuleInfoList()
		{
			// Returns the internal list, so changes made by the caller alter this object.
			return _moduleInfoList;
		}

		/// <summary>
		/// レポート用XMLの要素を作成する
		/// </summary>
		/// <returns></returns>
		public XElement Create()
		{
			var moduleInfoElements = new List<XElement>();

			_moduleInfoList.ForEach(one =>
			{
				moduleInfoElements.Add(one.Create());
			});

			var moduleInfoArrayElement = new XElement(ID_MODULE_INFO_ARRAY, moduleInfoElements.ToArray());

			return new XElement(XML_ID, new XElement(ID_MODULE_TYPE, _moduleType), moduleInfoArrayElement);
		}

		/// <summary>
		/// メタデータ付加型のレポート用XMLの要素を作成する
		/// </summary>
		/// <returns></returns>
		public XElement CreateMetaDataAdded()
		{
			var moduleInfoElements = new List<XElement>();

			_moduleInfoList.ForEach(one =>
			{
				moduleInfoElements.Add(one.CreateMetaDataAdded());
			});

			// Same shape as Create; only each module's own metadata form differs.
			var moduleInfoArrayElement = new XElement(ID_MODULE_INFO_ARRAY, moduleInfoElements.ToArray());

			return new XElement(XML_ID, new XElement(ID_MODULE_TYPE, _moduleType), moduleInfoArrayElement);
		}
	}
}
