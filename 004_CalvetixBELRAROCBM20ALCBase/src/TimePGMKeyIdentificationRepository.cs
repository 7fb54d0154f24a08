/*
 * Indexes the time program key identifications found under the "TimeProgramData" entry and builds
 * report ParameterData for a row's time, comment and command. The constructor fills a by-ID
 * dictionary of item identifications and keeps the child list used to look up commands. The Create
 * methods only read that state and return null or an empty list when the constructor found
 * nothing. Time and comment rows use a factory built per call, while command values use the
 * factory passed in.
 */
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase.Resources;
using Calvetix.BELRARO.DataHelper;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.BELRARO.CBM20A.LCBase
{
	public class TimePGMKeyIdentificationRepository
	{
		// <ItemData ID, IRCKeyIdentification>
		private Dictionary<string,IUCKeyIdentification> _timeProgramItemIDDictionary = new Dictionary<string, IUCKeyIdentification>();

		/// <summary>
		/// Stays null when no item has children; otherwise each item with children overwrites it,
		/// so the last such item in the loop wins.
		/// </summary>
		private List<IUCKeyIdentification> _timeProgramCommandIDCollection;
		private ParameterDataFactory _parameterDataFactory;

		public TimePGMKeyIdentificationRepository(IUCKeyIdentification timePGMIdentification, ParameterDataFactory parameterDataFactory)
		{
			_parameterDataFactory = parameterDataFactory;
			var idCollection = (timePGMIdentification as IUCKeyIdentificationCollection);
			// A missing or non-collection root leaves both lookups empty, so every Create method
			// later yields null or an empty list.
			if (idCollection == null || idCollection.Entries == null)
			{
				return;
			}

			var ids = idCollection.Entries.ToList(); // identifications
			// Only the first entry with this ID is used; any other root entries are ignored.
			var itemDataIdentification = ids.FirstOrDefault(one_identification => one_identification.ID == "TimeProgramData");
			var itemDataIdentifications = (itemDataIdentification as IUCKeyIdentificationCollection);
			if (itemDataIdentifications == null || itemDataIdentifications.Entries == null)
			{
				return;
			}

			var idensitfications = itemDataIdentifications.Entries.ToList();
			foreach (var one_identifications in idensitfications)
			{
				_timeProgramItemIDDictionary.Add(one_identifications.ID, one_identifications);
				var childrenCollection = (one_identifications as IUCKeyIdentificationCollection);
				if (childrenCollection != null && childrenCollection.Entries != null)
				{
					_timeProgramCommandIDCollection = childrenCollection.Entries.ToList();
				}
			}
		}

		public ParameterData CreateReportDataOfTime(double time)
		{
			IUCKeyIdentification keyId;
			// Callers get null when no "Time" item exists and must check before use.
			var result = _timeProgramItemIDDictionary.TryGetValue("Time", out keyId);
			if (result == false)
			{
				return null;
			}

			var stringProvider = new DefaultStringValueProvider(null);
			var factory = new ParameterDataFactory(stringProvider);
			ParameterData data = factory.CreateByPrimitive(keyId, time);

			data.Name = MethodReportStrings.Time;
			return data;
		}

		public ParameterData CreateReportDataOfComment(string comment)
		{
			IUCKeyIdentification keyId;
			var result = _timeProgramItemIDDictionary.TryGetValue("Comment", out keyId);
			if (result == false)
			{
				return null;
			}

			var stringProvider = new DefaultStringValueProvider(null);
			var factory = new ParameterDataFactory(stringProvider);
			ParameterData data = factory.CreateByPrimitive(keyId, comment);

			data.Name = MethodReportStrings.Comment;
			return data;
		}

		public List<ParameterData> CreateReportDataOfCommand(string commandID, object value)
		{
			List<ParameterData> creationDatas = new List<ParameterData>();
			if (_timeProgramCommandIDCollection == null || _timeProgramCommandIDCollection.Count == 0)
			{
				return creationDatas;
			}

			var commandKeyId = _timeProgramCommandIDCollection.FirstOrDefault(one_id => one_id.ID == commandID);
			// An unknown command ID still yields a command row, named by the raw ID.
			var commandName = commandKeyId != null ? commandKeyId.Name : commandID;
			ParameterData commandData =  new ParameterData("Command", commandName, MethodReportStrings.ResourceManager);
			creationDatas.Add(commandData);			
			
			// A null value gives a one-element list holding only the command row.
			if (value != null)
			{
				ParameterData valueData =_parameterDataFactory.Create("Value", MethodReportStrings.Value, commandKeyId, value);
				valueData.Unit = string.Empty;
				creationDatas.Add(valueData);
			}
			
			return creationDatas;
		}
	}
}
