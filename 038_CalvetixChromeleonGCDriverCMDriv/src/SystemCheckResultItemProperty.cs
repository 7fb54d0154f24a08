/*
 * One cell of a paged system-check result table, shown as a DDK string property. Initialize
 * registers it with the CMSystemCheck. On each page change it reads the merged-report item for its
 * row on that page and writes it into the property. UID joins the three key parts into an
 * identifier.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.DriverEngine;

namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
	public class SystemCheckResultItemProperty : ICMProperty, ICMSymbolSystemCheck, ICMSystemCheckResultPage
	{
		readonly private CMPropertyId _id;
		private int _rowIndex;
		private SysChkReportItem _itemType;
		readonly private IStringProperty _property;
		private CMSystemCheck _systemCheck;

		public SystemCheckResultItemProperty(CMPropertyId id, int rowIndex, SysChkReportItem itemType, IStringProperty ddkProperty)
		{
			_id = id;
			_rowIndex = rowIndex;
			_itemType = itemType;
			_property = ddkProperty;
		}

		/// <summary>
		/// The value changes only through NotifyPageChanged, so status polling is turned off.
		/// </summary>
		public bool NeedMonitoring()
		{
			return false;
		}

		public void Update()
		{
		}

		//--------------------------------------------------------------------

		public CMPropertyId ID
		{
			get { return _id; }
		}

		public ISymbol Symbol
		{
			get { return _property; }
		}

		//--------------------------------------------------------------------

		public void Initialize(CMSystemCheck systemCheck)
		{
			_systemCheck = systemCheck;
			// Registering with the system check lets the property be reached through the
			// result-page interface it implements.
			_systemCheck.RegisterProperty(this);
		}

		public bool IsInitialized()
		{
			return _systemCheck != null;
		}

		public void NotifyPageChanged(int pageNo)
		{
			var resultPageSize = _systemCheck.GetResultPageSize();
			// The row index is offset by whole pages. For example, row 2 on page 3 with a page
			// size of 10 reads merged row 32.
			var resultValue = _systemCheck.GetItemFromMergedReport(
				this._rowIndex + pageNo * resultPageSize, _itemType);
			_property.Update(resultValue);
		}

		public string UID
		{
			get
			{
				string ddkKey;
				string grandKey;
				string parentKey;
				this._id.GetDDKKey(out ddkKey, out grandKey, out parentKey);

				// The parent, grand and property keys are joined with underscores. Empty parts
				// leave adjacent underscores, such as "P__k".
				return parentKey + "_" + grandKey + "_" + ddkKey;
			}
		}
		
	}

}
