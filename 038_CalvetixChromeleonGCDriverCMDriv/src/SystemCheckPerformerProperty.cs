/*
 * Exposes the system check's performer as a DDK string property. Sets are ignored until Initialize
 * attaches a CMSystemCheck. After that, each set updates the property and then passes its value to
 * SetPerformer. Preflight logs an error for non-manual sets, and status polling is turned off for
 * this property.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.DriverEngine;

namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
	public class SystemCheckPerformerProperty : ICMProperty, ICMSymbolSystemCheck
	{
		//--------------------------------------------------------------------

		readonly private CMPropertyId _id;
		readonly private IStringProperty _property;
		private ILoggingAndSystemAudit _logger;
		private CMSystemCheck _systemCheck;

		//--------------------------------------------------------------------

		public SystemCheckPerformerProperty(CMPropertyId id, IStringProperty ddkProperty, ILoggingAndSystemAudit logger)
		{

			_id = id;
			_property = ddkProperty;
			_logger = logger;

			// Both handlers are attached in the constructor, so preflight checks run even before
			// Initialize.
			_property.OnPreflightSetProperty += _property_OnPreflightSetProperty;
			_property.OnSetProperty += _property_OnSetProperty;
		}

		void _property_OnSetProperty(SetPropertyEventArgs args)
		{
			if (IsInitialized() == false)
			{
				return;
			}

			// The property is updated from the event args first, so the value read next reflects
			// the set that was just applied.
			var updator = new PropertyOnlyUpdater(args);
			updator.Update();

			this._systemCheck.SetPerformer(_property.Value);

		}

		void _property_OnPreflightSetProperty(SetPropertyEventArgs args)
		{
			// Only non-manual sets log ERROR_ManualDuringRunExecution; a manual set passes
			// preflight without output.
			if (args.RunContext.IsManual == false)
			{
				_logger.Execute(EAuditLevel.Error, string.Format(Messages.ERROR_ManualDuringRunExecution, args.Property.Name));
			}
		}

		//--------------------------------------------------------------------

		public bool NeedMonitoring()
		{
			// Returning false keeps this property out of CMStatusControl's monitored list, so the
			// empty Update is never polled.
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

			// Initialization seeds the DDK property with the performer the system check already
			// holds.
			_property.Update(_systemCheck.GetPerformer());
		}

		public bool IsInitialized()
		{
			return _systemCheck != null;
		}

		//--------------------------------------------------------------------

	}

}
