/*
 * Builds report rows (ParameterData) for time-program entries from a key-identification tree. The
 * constructor locates the "TimeProgramData" entry of the given collection, indexes its children by
 * ID and keeps the entries of a child that is itself a collection as the command list.
 * CreateReportDataOfTime and CreateReportDataOfComment look up the "Time" and "Comment" children,
 * and CreateReportDataOfCommand produces a command row plus an optional value row. If the input
 * tree lacks these parts, the dictionary stays empty and the command list null, which the Create
 * methods report as null or an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.LCDriver.LCBase.Resources;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.LCDriver.LCBase {
	public class TimePGMKeyIdentificationRepository {
		Dictionary<string,IUCKeyIdentification> _timeProgramItemIDDictionary =
			new Dictionary<string,IUCKeyIdentification>();
		List<IUCKeyIdentification> _timeProgramCommandIDCollection;
		public TimePGMKeyIdentificationRepository( IUCKeyIdentification timePGMIdentification,
			ParameterDataFactory parameterDataFactory) {
			_parameterDataFactory = parameterDataFactory;
			IUCKeyIdentificationCollection timeProgramItemIdentificationCollection =
				timePGMIdentification as IUCKeyIdentificationCollection;
			if (timeProgramItemIdentificationCollection == null ||
				timeProgramItemIdentificationCollection.Entries == null) {
				return;
			}
			IUCKeyIdentificationCollection timeProgramKeyIdentification =
				timeProgramItemIdentificationCollection.Entries.ToList()
				.FirstOrDefault(one_identification =>
					one_identification.ID == "TimeProgramData")
				as IUCKeyIdentificationCollection;
			if (timeProgramKeyIdentification == null ||
				timeProgramKeyIdentification.Entries == null) {
				return;
			}
			foreach (IUCKeyIdentification timeProgramItemIdentification in
				timeProgramKeyIdentification.Entries.ToList()) {
				// Dictionary.Add throws on a repeated ID, so two children of "TimeProgramData"
				// with the same ID stop construction.
				this._timeProgramItemIDDictionary.Add(timeProgramItemIdentification.ID,
					timeProgramItemIdentification);
				IUCKeyIdentificationCollection commandCollection =
					timeProgramItemIdentification as IUCKeyIdentificationCollection;
				if (commandCollection != null && commandCollection.Entries != null) {
					// If several children are collections with entries, the last one in order
					// replaces earlier ones as the command list.
					this._timeProgramCommandIDCollection =
						commandCollection.Entries.ToList();
				}
			}
		}
		ParameterDataFactory _parameterDataFactory;
		public ParameterData CreateReportDataOfTime( double time ) {
			IUCKeyIdentification timeIdentification;
			if (!_timeProgramItemIDDictionary.TryGetValue(
				"Time", out timeIdentification)) {
				return null;
			}
			// A new factory with a default string provider is built here instead of using
			// _parameterDataFactory, which only the command value row uses.
			ParameterDataFactory factory = new ParameterDataFactory(
				new DefaultStringValueProvider(null));
			ParameterData data = factory.CreateByPrimitive(
				timeIdentification, time); 
			data.Name = MethodReportStrings.Time;
			return data;
		}
		public ParameterData CreateReportDataOfComment(string comment) {
			IUCKeyIdentification commentIdentification;
			if (!_timeProgramItemIDDictionary.TryGetValue(
				"Comment", out commentIdentification)) {
				return null;
			}
			ParameterDataFactory factory = new ParameterDataFactory(
				new DefaultStringValueProvider(null));
			ParameterData data = factory.CreateByPrimitive(
				commentIdentification, comment); 
			data.Name = MethodReportStrings.Comment;
			return data;
		}
		public List<ParameterData> CreateReportDataOfCommand(
			string commandID, object value) {
			List<ParameterData> datas = new List<ParameterData>();
			// An empty list, not null, is returned when no command list was found.
			if (this._timeProgramCommandIDCollection == null ||
				this._timeProgramCommandIDCollection.Count == 0) {
				return datas;
			}
			IUCKeyIdentification commandIdentification =
				this._timeProgramCommandIDCollection.FirstOrDefault(
				one_id => one_id.ID == commandID);
			string commandValue =
				commandIdentification == null ? commandID : commandIdentification.Name;
			ParameterData commandParameterData = new ParameterData(
				"Command", commandValue,
				MethodReportStrings.ResourceManager);
			datas.Add(commandParameterData);
			if (value != null) {
				// Uses the injected factory with the matched identification, which is null when
				// commandID had no match; the unit is then cleared so the value row shows none.
				ParameterData timeProgramValueParameterData =
					this._parameterDataFactory.Create("Value",
					MethodReportStrings.Value,
					commandIdentification, value);
				timeProgramValueParameterData.Unit = string.Empty;
				datas.Add(timeProgramValueParameterData);
			}
			return datas;
		}

	}
}
