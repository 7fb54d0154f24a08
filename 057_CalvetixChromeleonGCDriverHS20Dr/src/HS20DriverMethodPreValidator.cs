/*
 * Rejects method program steps that assign certain device properties or run certain commands, and
 * returns one error result for each offending step. Validate runs the checks only when the run
 * context is a pre-execution check, stand-alone, manual, ready check or sample run.
 * ValidateProperties matches property-assignment steps against the driver's properties by symbol
 * and flags listed DDK keys, and also flags some unmatched names. ValidateCommands flags command
 * steps by name. Property errors are added before command errors.
 */
using System.Collections.Generic;
using System.Linq;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.CMDriver;
using Calvetix.ChromeleonGCDriver.DataValidator;
using IS = Calvetix.ChromeleonGCDriver.HS20.Driver.Resources.Message;

namespace Calvetix.ChromeleonGCDriver.HS20.Driver
{
	public class HS20DriverMethodPreValidator : IDriverMethodPreValidator
	{
		public OverallValidateResult Validate(IDeviceSettings deviecSettings, List<ICMProperty> cmProperties, IRunContext runContext)
		{
			OverallValidateResult ret = new OverallValidateResult();
			IProgramSteps steps = runContext.ProgramSteps;
			// In any other context the checks are skipped, and the result carries no messages.
			if (runContext.IsPreExecCheck || runContext.IsStandAlone || runContext.IsManual || runContext.IsReadyCheck|| runContext.IsSample)
			{
				
				List<ValidateResult> validateProperty = ValidateProperties(deviecSettings, cmProperties, steps);
				
				validateProperty.ForEach(one => ret.AddErrorMessage(one));
				
				List<ValidateResult> validateCommand = ValidateCommands(deviecSettings, cmProperties, steps);
				
								validateCommand.ForEach(one => ret.AddErrorMessage(one));
			}
			return ret;
		}
		

		private List<ValidateResult> ValidateProperties(IDeviceSettings deviceSettings, List<ICMProperty> cmProeprties, IProgramSteps programSteps)
		{
			List<ValidateResult> ret = new List<ValidateResult>();
			List<IPropertyAssignmentStep> propertyStepList = programSteps.OfType<IPropertyAssignmentStep>().ToList();
			foreach (var propertyStep in propertyStepList)
			{
				// Matching is by symbol; a step whose symbol belongs to no ICMProperty gets null
				// and is then judged by its name alone.
				var matchProperty = cmProeprties.FirstOrDefault(symbol => symbol.Symbol == propertyStep.Property);
				
				// A matched property is flagged only if its DDK key is in ValidatePropertyIDs; an
				// unmatched one falls through to the name lists.
				if (matchProperty == null || ValidatePropertyIDs.Contains(matchProperty.DDKKey))
				{
					if (matchProperty != null || SystemCheckOptionMembers.Contains(propertyStep.Property.Name) || InvalidSystemConmmandNames.Contains(propertyStep.Property.Name) || SystemCheckStatusMembers.Contains(propertyStep.Property.Name))
					{
						// when matched, set the DDK key to message, or set its name directly.
						var propertyName = matchProperty != null ? matchProperty.DDKKey :	SystemCheckOptionMembers.Contains(propertyStep.Property.Name) ? "SystemCheckOption." + propertyStep.Property.Name 	: SystemCheckStatusMembers.Contains(propertyStep.Property.Name) ? "SystemCheckStatus." + propertyStep.Property.Name : propertyStep.Property.Name;
						// For example, an unmatched step on "Operator" is reported as
						// "SystemCheckOption.Operator", and one on "Panel_IsPreparing" as
						// "SystemCheckStatus.Panel_IsPreparing".
						var validateResult = new ValidateResult(propertyName, IS.ERROR_InvalidStep, false);
						ret.Add(validateResult);
					}
				}
			}
			return ret;
		}
		
		/// <summary>
		/// DDK keys of properties that are flagged when assigned; the system-check option entries
		/// use the same prefixed form under which unmatched steps are reported.
		/// </summary>
		private readonly List<string> ValidatePropertyIDs = new List<string>() {
			"OvenTempCtrl",
			"SwitchingValveV1.Nominal",
			"SwitchingValveV2.Nominal",
			"VentValveSV1",
			"PressureValveSV2",
			"PurgeValveSV3",
			"SystemCheckOption.Operator",
			"SystemCheckOption.Consumable",
			"SystemCheckOption.NeedleCheck"
		};
		
		private readonly List<string> SystemCheckStatusMembers = new List<string>() { "Panel_IsPreparing" };
		private readonly List<string> SystemCheckOptionMembers = new List<string>() { "Operator", "Consumable", "NeedleCheck" };
		/// <summary>
		/// Plain symbol names that are flagged even though no driver property matches them; they
		/// are reported without a prefix.
		/// </summary>
		private readonly List<string> InvalidSystemConmmandNames = new List<string>() { "Connected", "Volume", "Position" };
		
		private List<ValidateResult> ValidateCommands(IDeviceSettings deviceSettings, List<ICMProperty> cmProeprties, IProgramSteps programSteps)
		{
			List<ValidateResult> ret = new List<ValidateResult>();
			
			// Only command steps are inspected, and every matching step adds its own error, so a
			// command used twice gives two errors.
			var afterWaitItems = programSteps.OfType<ICommandStep>().Where(one => ValidateCommandIDs.Contains(one.Command.Name));
			
			foreach (ICommandStep step in afterWaitItems)
			{
				var validateResult = new ValidateResult(step.Command.Name, IS.Error_InvalidCommand, false);
				ret.Add(validateResult);
			}
			return ret;
		}

		/// <summary>
		/// Names are compared exactly and case-sensitively, because List.Contains uses default
		/// string equality.
		/// </summary>
		private readonly List<string> ValidateCommandIDs = new List<string>() {
			"Connect",
			"Disconnect",
			"Reset",
			"AbortRun",
			"ResetSwitchingValve",

			"ResetAnalysisCount",
			"ResetV1Used",
			"ResetV2Used",
			"ResetNeedleUsed",
			"ResetLoopUnitUsed",
			"ResetTrapUnitUsed",
			"ResetSV1Used",
			"ResetSV2Used",
			"ResetSV3Used",
			"SystemCheck_Run",
			"SystemCheck_Abort"
		};		
	}
}
