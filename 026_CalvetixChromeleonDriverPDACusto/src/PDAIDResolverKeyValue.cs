using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;

using Calvetix.ChromeleonDriver.DataConverter;
using Calvetix.ChromeleonDriver.Infrastructure;

namespace Calvetix.ChromeleonDriver.PDA.CustomConverters
{
	/// <summary>
	/// Produces an ID list of properties and converts an Xml-encoded method parameter string
	/// into a list of properties.<br />
	/// このクラスは「Calvetix.PDA.Control」に属しないことに注意。<br />
	/// ラッパ層では一般化して扱うためインターフェース化を行っている。
	/// </summary>
	public class PDAIDResolverKeyValue : IIDResolverKeyValue
	{
		/// <summary>
		/// Create instance by using module name
		/// </summary>
		public PDAIDResolverKeyValue( ) : this( "PDA" )
		{
		}

		private string _instrumentName = string.Empty;

		/// <summary>
		/// Create instance
		/// </summary>
		/// <param name="instrumentName">module name</param>
		public PDAIDResolverKeyValue( string instrumentName )
		{
			_instrumentName = instrumentName;
		}

		/// <summary>
		/// Create a list of properties([module]-[property] format as value). 
		/// </summary>
		/// <param name="methodXML">Method string(Xml-encoded string)</param>
		/// <param name="processIF">Process IF for RapidControl</param>
		/// <returns>List of properties</returns>
		public List<string> SetXMLandCreatePropertyValueIDs(string methodXML, IUCProcessIFBase processIF)
		{
			// Both a process IF that cannot format method XML and a null or empty method string
			// yield an empty ID list, not an error.
			IUCProcessIFFormatMethodSettingsXML format = processIF as IUCProcessIFFormatMethodSettingsXML;
			if (format == null ||
				String.IsNullOrEmpty(methodXML))
			{
				return new List<string>();
			}

			// The method string must be handed to the process IF before formatting, because
			// FormatMethodSettingsXML works on the settings set here.
			format.SetMethodSettings(methodXML);
			string xmldata = format.FormatMethodSettingsXML();

			List<string> propertyValueIDs = new List<string>();
			DriverLogger logger = new DriverLogger(this, _instrumentName);

			XmlDocument xmlDocument = new XmlDocument();
			StringReader stringReader = new StringReader(xmldata);
			try
			{
				// A malformed document is logged and the IDs gathered before the failure are still
				// returned, so callers can get a partial list.
				xmlDocument.Load(stringReader);
				XmlNodeList nodes = xmlDocument.GetElementsByTagName("Parameter");

				List<string> wave2DCh = new List<string>();
				List<string> waveAnalogCh = new List<string>();
				foreach (XmlNode node in nodes)
				{
					string ID = this.GetFullName(node);

					// A wavelength channel ID is expanded into one "ID.entry" per entry of its
					// resource collection instead of being added as a single ID. The match must be
					// at position 0, so a name that only contains the prefix falls through to the
					// plain case.
					if (ID.IndexOf("WavelengthSetting2D_Ch") == 0)
					{
						// Several Parameter nodes can resolve to the same channel ID, and this
						// check keeps each channel expanded only once.
						if (!wave2DCh.Contains(ID))
						{
							wave2DCh.Add(ID);
							List<string> properties = this.CreateWavelength2DSettings(ID, processIF);
							propertyValueIDs.AddRange(properties);
						}
					}
					else
						if (ID.IndexOf("WavelengthSettingAnalog_Ch") == 0)
						{
							if (!waveAnalogCh.Contains(ID))
							{
								waveAnalogCh.Add(ID);
								List<string> properties = this.CreateWavelengthAnalogSettings(ID, processIF);
								propertyValueIDs.AddRange(properties);
							}
						}
						else
						{
							// The duplicate check compares the raw ID, but the list holds the
							// converted RC ID, so it only catches a repeat when CreateRCID leaves
							// the ID unchanged.
							if (!String.IsNullOrEmpty(ID) && !propertyValueIDs.Contains(ID))
							{
								string rcID = PropertyIDCreator.CreateRCID(ID, false);
								propertyValueIDs.Add(rcID);
							}
						}
				}
			}
			catch (XmlException ex)
			{
				logger.LogMessage(EAuditLevel.Error, "Report XML Error", ex);
			}
			finally
			{
				stringReader.Close();
			}
			return propertyValueIDs;
		}

		/// <summary>
		/// Create a list of IRCKeyValue from a property list and resource information.
		/// </summary>
		/// <param name="resources">Resource information</param>
		/// <param name="propertyValues">List of properties</param>
		/// <returns>List of IRCKeyValue</returns>
		public List<IUCKeyValue> CreateKeyValues(IUCResources resources, List<IPropertyValue> propertyValues, IKeyValueUpdator updator)
		{
			IUCResourceDescriptions rcresources = resources as IUCResourceDescriptions;
			if (rcresources == null)
			{
				return new List<IUCKeyValue>();
			}

			List<IUCKeyValue> createdKeyValues = new List<IUCKeyValue>();
			foreach (IPropertyValue rcProperty in propertyValues)
			{
				// The ID is split on '.'. The first part selects the resource description, and the
				// second, when present, selects an entry inside a collection default value.
				string[] propertyIDs = rcProperty.ID.Split('.');
				IUCKeyIdentification ident = rcresources.GetResourceDescription(propertyIDs[0]);
				IUCKeyValue root = null;
				IUCKeyIdentificationDefault dfIdent = ident as IUCKeyIdentificationDefault;
				if (dfIdent == null)
				{
					// One property without a default-capable description aborts the whole call
					// with null rather than an empty list, and the entries built so far are
					// discarded.
					return null;
				}

				root = dfIdent.CreateDefaultValue();
				IUCKeyValueCollection rootCollection = root as IUCKeyValueCollection;
				if (rootCollection != null && 1 < propertyIDs.Length)
				{
					// A one-part ID keeps the whole collection. An entry ID that is not found
					// leaves root null, and that property is skipped.
					root = Enumerable.FirstOrDefault(rootCollection.Entries, m => m.ID == propertyIDs[1]);
				}
				if (root == null)
				{
					continue;
				}

				bool isUpdated = updator.UpdateKeyValue(root, rcProperty);
				// Only entries taken from a collection get the full dotted ID, so the result keeps
				// the "parent.entry" name the caller asked for.
				if (1 < propertyIDs.Length)
				{
					root.ID = rcProperty.ID;
				}
				if (isUpdated)
				{
					createdKeyValues.Add(root);
				}
			}
			return createdKeyValues;
		}

		/// <summary>
		/// Get the property fullname from a xml node
		/// </summary>
		/// <param name="node">xml node</param>
		/// <returns>property fullname</returns>
		private string GetFullName(XmlNode node)
		{
			string fullName = string.Empty;

			// node attributes
			foreach (XmlNode child in node.ChildNodes)
			{
				if (child.Name == "ID")
				{
					// Where several ID children exist, the last one wins.
					fullName = child.FirstChild.Value != null ? child.FirstChild.Value : string.Empty;
				}
			}

			// parent node attributes
			XmlNode parentNode = node.ParentNode;
			// A Parameter inside Table/Row takes the ID of the enclosing Table instead of its own,
			// which is what groups table rows under a single channel ID.
			if (parentNode == null || parentNode.Name != "Row")
			{
				return fullName;
			}

			XmlNode allParentNode = parentNode.ParentNode;
			if (allParentNode == null || allParentNode.Name != "Table")
			{
				return fullName;
			}
			if (allParentNode.ChildNodes == null)
			{
				return fullName;
			}

			foreach (XmlNode child in allParentNode.ChildNodes)
			{
				if (child.FirstChild == null)
				{
					continue;
				}
				if (child.Name != "ID")
				{
					continue;
				}
				// Unlike the loop above, a Table ID child whose text node has a null Value yields
				// null rather than an empty string.
				fullName = child.FirstChild.Value;
			}
			return fullName;
		}

		/// <summary>
		/// create IDs of properties 
		/// </summary>
		/// <param name="processIF">processif object</param>
		/// <returns>IDs of properties </returns>
		private List<string> CreateWavelength2DSettings(string id, IUCProcessIFBase processIF)
		{
			List<string> idList = new List<string>();
			IUCKeyValueCollection methodSettingValue = this.GetResourceCollection(processIF, id);
			if (methodSettingValue == null)
			{
				return idList;
			}

			// Each entry becomes "id.entryID". For example, "WavelengthSetting2D_Ch1" with entry
			// "Acquire" gives "WavelengthSetting2D_Ch1.Acquire".
			string setID = "";
			foreach (IUCKeyValue kvalue in methodSettingValue.Entries)
			{
				setID = String.Format("{0}.{1}", id, kvalue.ID);
				idList.Add(setID);
			}
			return idList;
		}

		/// <summary>
		/// create IDs of properties 
		/// </summary>
		/// <param name="processIF">processif object</param>
		/// <returns>IDs of properties </returns>
		private List<string> CreateWavelengthAnalogSettings(string id, IUCProcessIFBase processIF)
		{
			List<string> idList = new List<string>();
			IUCKeyValueCollection methodSettingValue = this.GetResourceCollection(processIF, id);
			if (methodSettingValue == null)
			{
				return idList;
			}

			string setID = "";
			foreach (IUCKeyValue kvalue in methodSettingValue.Entries)
			{
				setID = String.Format("{0}.{1}", id, kvalue.ID);
				idList.Add(setID);
			}
			return idList;
		}

		/// <summary>
		/// Get the specified resource collection
		/// </summary>
		/// <param name="processIF">processif object</param>
		/// <param name="id">resource id</param>
		/// <returns>target collection</returns>
		private IUCKeyValueCollection GetResourceCollection(IUCProcessIFBase processIF, string id)
		{
			IUCResourcesProvider provider = processIF as IUCResourcesProvider;
			if (provider == null)
			{
				return null;
			}

			IUCResources resources = null;
			// Entries are always read from the "method" resource interface.
			provider.GetResourceInterface("method", out resources);
			if (resources == null)
			{
				return null;
			}

			IUCKeyValue methodSetting = null;
			resources.GetResourceProperty(id, out methodSetting);
			// A property that is not a collection yields null, and the caller then adds no IDs for
			// that channel.
			return methodSetting as IUCKeyValueCollection;
		}
	}

}
