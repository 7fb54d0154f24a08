/*
 * Pairs one DDK property ID with its UC value ID, UC status ID, source type and optional command
 * ID for one logical device, as built by PropertyIDMap.CreateFullIDMap. Nothing changes after
 * construction. Key value and key identification lookups go to either the UC ID or the status ID.
 * The flags depend on which of these IDs are set.
 */
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using System.Linq;
using System.Text;

namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
	public class FullIDMap
	{
		private PropertyValueId _ddkID = null;
		private UCSrcType _srcType = UCSrcType.None;
		private UCValueId _ucID = null;
		private UCValueId _ucStatusID = null;
		private string _commandID = null;
		private string _logicalDeviceID = string.Empty;

		public FullIDMap(string logicalDeviceID, PropertyValueId ddkID, UCSrcType srcType, UCValueId ucID, UCValueId ucStatusID, string commandID)
		{
			_logicalDeviceID = logicalDeviceID;
			_ddkID = ddkID;
			_srcType = srcType;
			_ucID = ucID;
			_ucStatusID = ucStatusID;
			_commandID = commandID;
		}

		public string LogicalDeviceID
		{
			get
			{
				return _logicalDeviceID;
			}
		}

		public PropertyValueId DDKID
		{
			get
			{
				return _ddkID;
			}
		}

		public UCSrcType UCSourceType
		{
			get
			{
				return _srcType;
			}
		}

		public UCValueId UCID
		{
			get
			{
				return _ucID;
			}
		}

		public UCValueId UCStatusID
		{
			get
			{
				return _ucStatusID;
			}
		}

		public IUCKeyIdentification GetKeyIdentification(IUCResourceDescriptions descriptions)
		{
			return _ucID.GetKeyIdentification(descriptions);
		}
		public IUCKeyValue GetKeyValue(IUCResources resources)
		{
			return _ucID.GetKeyValue(resources);
		}

		public IUCKeyIdentification GetStatusKeyIdentification(IUCResourceDescriptions descriptions)
		{
			return _ucStatusID.GetKeyIdentification(descriptions);
		}
		public IUCKeyValue GetStatusKeyValue(IUCResources resources)
		{
			return _ucStatusID.GetKeyValue(resources);
		}

		/// <summary>
		/// Reads _ucStatusID.Key without a null check, so the map needs a non-null status ID; maps
		/// built by PropertyIDMap always have one.
		/// </summary>
		public bool NeedMonitoring
		{
			get
			{
				return false == string.IsNullOrEmpty(_ucStatusID.Key);
			}
		}

		public bool UseCommand
		{
			get
			{
				return false == string.IsNullOrEmpty(_commandID);
			}
		}

		public string CommandID
		{
			get
			{
				return _commandID;
			}
		}

		/// <summary>
		/// Checked in order, and the first match wins. A command ID makes the property editable;
		/// otherwise the source type decides (Method editable, Config read-only). With source None,
		/// a status key alone makes it read-only, and anything else is editable. For example, a
		/// status key set, source None and no command gives read-only.
		/// </summary>
		public bool IsReadOnly()
		{
			if (false == string.IsNullOrEmpty(CommandID))
			{
				return false;
			}

			if (_srcType == UCSrcType.Method) // Advanced Methodのプロパティは、常にNOT read only;
			{
				return false;
			}

			if (_srcType == UCSrcType.Config) // Configのプロパティは、常にread only
			{
				return true;
			}

			if (false == string.IsNullOrEmpty(_ucStatusID.Key) && _srcType == UCSrcType.None)
			{
				return true;
			}
			// Controlが取れない場合は、Editable。

			return false;
		}

		/// <summary>
		/// Joins the two UIDs as "&lt;status&gt;-&lt;uc&gt;", leaving out whichever ID is null.
		/// </summary>
		public string CreateIDForLogging()
		{
			StringBuilder builder = new StringBuilder();
			if (_ucStatusID != null)
			{
				builder.Append(_ucStatusID.GetUIDString());
				builder.Append("-");
			}
			if (_ucID != null)
			{
				builder.Append(_ucID.GetUIDString());
			}
			return builder.ToString();
		}

	}
}
