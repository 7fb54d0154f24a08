using System.Linq;
using System.Collections.Generic;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCUCInformation;

namespace Calvetix.GCDriver.GC2030Config
{
	/// <summary>
	/// Builds the injector IDs and descriptions for the single "CalvetixGC" location, one per line
	/// that has no external injector.
	/// </summary>
	public class GCInjectorInfoFactory
	{
		private GCModules _modules;
		private readonly string LOCATIONID = "CalvetixGC";

		public GCInjectorInfoFactory(GCModules modules)
		{
			_modules = modules;
		}

		public Dictionary<ELineNo, string> CreateTable()
		{
			var result = new Dictionary<ELineNo, string>();

			var optionalSetting = new GC2030OptionalSettings();

			int lineCount = _modules.NumberOfLines.GetIntValue();
			// With NumberOfLines 2 and IgnoreLine2Data false, both lines are listed. A single
			// line, or the flag being set, leaves only Line1.
			List<ELineNo> lines = lineCount > 1 && !optionalSetting.IgnoreLine2Data
								? new List<ELineNo>() { ELineNo.Line1, ELineNo.Line2 }
								: new List<ELineNo>() { ELineNo.Line1 };

			foreach (var line in lines)
			{
				var targetDevices = _modules.GetDevicesInLine(line);
				// Lines with an external injector get no entry, so the table is empty when every
				// listed line has one.
				if (!targetDevices.Exists(one => one is ILineModuleConfigExtInjector))
				{
					var id = new GC2030InjectorID(line);
					// Dictionary.Add throws on a duplicate key, but each line occurs only once in
					// the list.
					result.Add(line, id.ToIDString());
				}
			}

			return result;
		}


		public UCInjectorInformation Create()
		{
			List<UCInjectLocationType> locationTypes = new List<UCInjectLocationType>();

			UCInjectLocationType location = CreateLocationTypeWithoutDescription();
			var descriptions = CreateInjectorDescriptions();
			location.InjectorDescriptions = descriptions.ToArray();

			locationTypes.Add(location);

			UCInjectorInformation injInfo = new UCInjectorInformation();
			injInfo.InjectLocation = locationTypes.ToArray();

			return injInfo;
		}

		UCInjectLocationType CreateLocationTypeWithoutDescription()
		{
			var optionalSetting = new GC2030OptionalSettings();

			var location = new UCInjectLocationType();
			// Here dual depends on ExtHSS being unavailable, which is a different test from the
			// per-line external-injector check used for the descriptions.
			bool isDual = _modules.NumberOfLines.GetIntValue() > 1 && !_modules.GCAutoSamplers.ExtHSS.IsAvailableModule();
			// Multi-inject support follows only the IgnoreLine2Data flag, not the line count.
			location.MultiInjectSupport = !optionalSetting.IgnoreLine2Data;
			location.LocationID = LOCATIONID;
			location.Name = InjectorResource.CalvetixGC;
			// With two lines, no ExtHSS and AllInjNameIsDevice false, the name is Both. Every
			// other case uses the device name.
			location.AllInjectorsName = (isDual && !optionalSetting.AllInjNameIsDevice) ? InjectorResource.Both : InjectorResource.CalvetixGC;
			return location;
		}

		string GetLineName(ELineNo lineNo)
		{
			switch (lineNo)
			{
				case default(ELineNo):
					return null;

				case ELineNo.Line2:
					return InjectorResource.Line2;

				default:
					return InjectorResource.Line1;
			}
		}

		List<UCInjectorDescription> CreateInjectorDescriptions()
		{
			List<UCInjectorDescription> descriptions = new List<UCInjectorDescription>();

			var optionalSetting = new GC2030OptionalSettings();

			int lineCount = _modules.NumberOfLines.GetIntValue();
			List<ELineNo> lines = lineCount > 1 && !optionalSetting.IgnoreLine2Data
								? new List<ELineNo>() { ELineNo.Line1, ELineNo.Line2 }
								: new List<ELineNo>() { ELineNo.Line1 };

			foreach (var line in lines)
			{
				var targetDevices = _modules.GetDevicesInLine(line);
				if (!targetDevices.Exists(one => one is ILineModuleConfigExtInjector))
				{
					var description = new UCInjectorDescription();
					var lineID = new GC2030InjectorID(line);
					description.ID = lineID.ToIDString();
					string name = GetLineName(line);
					// A null line name falls back to the device name.
					description.Name = name != null ? name : InjectorResource.CalvetixGC;
					descriptions.Add(description);
				}
			}

			return descriptions;
		}
	}
}
