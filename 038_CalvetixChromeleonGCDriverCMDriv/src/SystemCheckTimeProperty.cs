/*
 * Shows one of the system check's time values as a DDK double property. It asks to be monitored,
 * so CMStatusControl calls Update on each status round. Update copies the time state for the
 * configured TimeStatus once Initialize has supplied the system check.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.DriverEngine;

namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
	public class SystemCheckTimeProperty : ICMProperty, ICMSymbolSystemCheck
	{
		//--------------------------------------------------------------------

		readonly private CMPropertyId _id;
		readonly private IDoubleProperty _property;
		readonly private CMSystemCheck.TimeStatus _statusType;
		private ILoggingAndSystemAudit _logger;
		private CMSystemCheck _systemCheck;

		//--------------------------------------------------------------------

		public SystemCheckTimeProperty(CMPropertyId id, CMSystemCheck.TimeStatus statusType,
			IDoubleProperty ddkProperty, ILoggingAndSystemAudit logger)
		{
			_id = id;
			_statusType = statusType;
			_property = ddkProperty;
			_logger = logger;
		}

		//--------------------------------------------------------------------

		public bool NeedMonitoring()
		{
			// Returning true keeps this property in CMStatusControl's monitored list, so it is
			// refreshed on every UpdateStatus.
			return true;
		}

		public void Update()
		{
			if (IsInitialized() == false)
			{
				return;
			}

			// The status type chosen at construction selects which time value is read. Before
			// Initialize, Update returns without touching the property.
			var timeState = _systemCheck.GetTimeState(this._statusType);
			_property.Update(timeState);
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
		}

		public bool IsInitialized()
		{
			return _systemCheck != null;
		}

		//--------------------------------------------------------------------

	}

}
