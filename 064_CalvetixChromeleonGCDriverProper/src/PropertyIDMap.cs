/*
 * Holds one ID-mapping entry, filled as strings through properties, and expands it into FullIDMap
 * objects for a device order. DDKName is split into a name and a parent, and the *Index properties
 * hold comma-separated index lists. The nested UCKey parses a dotted UC key. CreateFullIDMap gives
 * one map without logical-device indexes, otherwise one map per index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Calvetix.ChromeleonGCDriver.AbstructConfig;

namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
	public enum EPropertyValueType
	{
		Initial,
		Time,
		Ramp,
	}

	public class PropertyIDMap
	{
		public string ModuleID { get; set; }

		private string _ddkName = string.Empty;
		public string DDKName
		{
			get
			{
				return string.IsNullOrEmpty(_ddkParentName) ? _ddkName : _ddkParentName + "." + _ddkName;
			}
			// Splits on '.', keeping the first segment as parent and the last as name. For
			// example, "Oven.Temp" gives parent "Oven" and name "Temp", which the getter joins
			// back. "A.B.C" keeps only "A" and "C". A single segment leaves the parent empty, and
			// a null or empty value clears both.
			set
			{
				_ddkName = string.Empty;
				_ddkParentName = string.Empty;

				if (string.IsNullOrEmpty(value))
				{
					return;
				}

				var iDList = value.Split('.');
				if (iDList.Count() <= 0)
				{
					return;
				}
				if (1 < iDList.Count())
				{
					_ddkParentName = iDList.First();
				}
				_ddkName = iDList.Last();
			}
		}
		private string _ddkParentName = string.Empty;

		public string LogicalDeviceID
		{
			get;
			set;
		}

		/// <summary>
		/// Splits on commas, trims each part and drops empty parts. For example, " 1, ,2" gives
		/// ["1","2"], and null or empty input gives an empty list.
		/// </summary>
		private List<string> SplitValue(string value)
		{
			if (string.IsNullOrEmpty(value))
			{
				return new List<string>();
			}

			List<string> ret = new List<string>();
			var splited = value.Split(',');
			foreach (var one in splited)
			{
				var trimmed = one.Trim();
				if (string.IsNullOrEmpty(trimmed))
				{
					continue;
				}
				ret.Add(trimmed);
			}
			return ret;
		}

		/// <summary>
		/// Joins with "," and no spaces, so reading an index property back gives the normalised
		/// form, for example "1,2".
		/// </summary>
		private string MergeValues(List<string> elements)
		{
			if (elements.Count() <= 0)
			{
				return string.Empty;
			}

			StringBuilder builder = new StringBuilder();
			for (int i = 0; i < elements.Count(); i++)
			{
				builder.Append(elements[i]);
				if (i < (elements.Count() - 1))
				{
					builder.Append(",");
				}
			}

			return builder.ToString();
		}

		private List<string> _logicalIDIndexList = new List<string>();
		public string LogicalDeviceIDIndex
		{
			get
			{
				return MergeValues(_logicalIDIndexList);
			}
			set
			{
				_logicalIDIndexList = SplitValue(value);
			}
		}

		public EPropertyValueType PropertyType
		{
			get;
			set;
		}

		public UCSrcType SourceType
		{
			get;
			set;
		}

		public string UCID
		{
			get;
			set;
		}
		
		private List<string> _ucIDIndexList = new List<string>();
		public string UCIDIndex
		{
			get
			{
				return MergeValues(_ucIDIndexList);
			}
			set
			{
				_ucIDIndexList = SplitValue(value);
			}
		}

		public string UCStatusID
		{
			get;
			set;
		}

		private List<string> _ucStatusIDIndexList = new List<string>();
		public string UCStatusIDIndex
		{
			get
			{
				return MergeValues(_ucStatusIDIndexList);
			}
			set
			{
				_ucStatusIDIndexList = SplitValue(value);
			}
		}

		public string CommandID
		{
			get;
			set;
		}

		private List<string> _ucCommandIDIndexList = new List<string>();
		public string CommandIDIndex
		{
			get
			{
				return MergeValues(_ucCommandIDIndexList);
			}
			set
			{
				_ucCommandIDIndexList = SplitValue(value);
			}
		}
		
		/// <summary>
		/// Splits a dotted UC key into a key and its parents. The first segment is the key and the
		/// rest are its parents, in order. For example, "Temp.Zone.Oven" gives key "Temp" with
		/// parents ["Zone","Oven"]. Empty input leaves the key empty.
		/// </summary>
		private class UCKey
		{
			private string _key = string.Empty;
			private List<string> _parents = new List<string>();

			public UCKey(string mapKey)
			{
				if (string.IsNullOrEmpty(mapKey))
				{
					return;
				}

				var splitted = mapKey.Split('.');
				if (splitted.Count() <= 0)
				{
					return;
				}

				_key = splitted.First();
				for (int i = 1; i < splitted.Count(); i++)
				{
					_parents.Add(splitted[i]);
				}
			}

			/// <summary>
			/// Fills the index into the format first, so "Temp{0}" with "2" gives "Temp2", then
			/// parses the result like the other constructor.
			/// </summary>
			public UCKey(string mapKeyFormat, string index)
			{
				var mapKey = string.Format(mapKeyFormat, index);

				if (string.IsNullOrEmpty(mapKey))
				{
					return;
				}

				var splitted = mapKey.Split('.');
				if (splitted.Count() <= 0)
				{
					return;
				}

				_key = splitted.First();
				for (int i = 1; i < splitted.Count(); i++)
				{
					_parents.Add(splitted[i]);
				}
			}

			public bool IsValid()
			{
				return false == string.IsNullOrEmpty(_key);
			}

			public string MapKey
			{
				get
				{
					StringBuilder builder = new StringBuilder();
					bool isFirst = true;
					foreach (var one in _parents)
					{
						if ( false == isFirst )
						{
							builder.Append(".");
						}
						builder.Append(one);
						isFirst = false;
					}
					builder.Append(_key);

					return builder.ToString();
				}
			}

			/// <summary>
			/// Builds the UC ID from the parsed key and parents plus the given logical device ID.
			/// </summary>
			public UCValueId CreateUCId(UCIFUniqueID ucIFID, int deviceOrder, string logicalID)
			{
				return new UCValueId(ucIFID, _key, _parents, logicalID);
			}

		}

		public List<FullIDMap> CreateFullIDMap(int deviceOrder)
		{
			var ucifUniqueID = new UCIFUniqueID(ModuleID, deviceOrder);

			// Without logical-device indexes, UCID, UCStatusID, CommandID and LogicalDeviceID are
			// used as given.
			if (_logicalIDIndexList.Count() <= 0)
			{
				UCKey ucKeyMap = new UCKey(UCID);
				var ucID = ucKeyMap.CreateUCId(ucifUniqueID, deviceOrder, LogicalDeviceID);

				UCKey ucStatusKeyMap = new UCKey(UCStatusID);
				var ucStatusID = ucStatusKeyMap.CreateUCId(ucifUniqueID, deviceOrder, LogicalDeviceID);

				var ddkID = new PropertyValueId(PropertyType, ucifUniqueID, _ddkName, _ddkParentName, LogicalDeviceID);

				var fullmap = new FullIDMap(LogicalDeviceID, ddkID, SourceType, ucID, ucStatusID, CommandID);

				return new List<FullIDMap>(new FullIDMap[]{ fullmap });
			}
			else
			{
				List<FullIDMap> fullmaps = new List<FullIDMap>();

				// Entry i formats LogicalDeviceID, UCID, UCStatusID and CommandID with the i-th
				// item of each one's own index list. A missing ID, or an index list with no item
				// i, gives an empty key or command. For example, "Inlet{0}" with indexes "1,2" and
				// UCID "P{0}" with index "A" give "Inlet1" with key "PA" and "Inlet2" with an
				// empty key.
				for (int i = 0; i < _logicalIDIndexList.Count(); i++)
				{
					string logicalDeviceID = string.Format(LogicalDeviceID, _logicalIDIndexList[i]);

					UCKey ucKeyMap = string.IsNullOrEmpty(UCID) ? new UCKey(string.Empty) :
							_ucIDIndexList.Count() <= i ? new UCKey(string.Empty) :
							new UCKey(UCID, _ucIDIndexList[i]);
					var ucID = ucKeyMap.CreateUCId(ucifUniqueID, deviceOrder, logicalDeviceID);

					UCKey ucStatusKeyMap = string.IsNullOrEmpty(UCStatusID) ? new UCKey(string.Empty) :
							_ucStatusIDIndexList.Count() <= i ? new UCKey(string.Empty) :
							new UCKey(UCStatusID, _ucStatusIDIndexList[i]);
					var ucStatusID = ucStatusKeyMap.CreateUCId(ucifUniqueID, deviceOrder, logicalDeviceID);

					var ddkID = new PropertyValueId(PropertyType, ucifUniqueID, _ddkName, _ddkParentName, logicalDeviceID);
					string commandID = string.IsNullOrEmpty(CommandID) ? string.Empty :
							_ucCommandIDIndexList.Count() <= i ? string.Empty :
							string.Format(CommandID, _ucCommandIDIndexList[i]);

					var fullmap = new FullIDMap(logicalDeviceID, ddkID, SourceType, ucID, ucStatusID, commandID);
					fullmaps.Add(fullmap);
				}

				return fullmaps;
			}
		}

	}
}
