/*
 * Boolean setting for the INJ2 CRG whose label depends on another data item: it keeps that item's
 * ID, reports it as its only related ID, and builds its display name from that item's string
 * value.
 */
using System;
using System.Collections.Generic;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030Config
{
	/// <summary>INJ2 CRGの有効／無効</summary>
	public class EnableInj2CRGData : BoolData, IMetaDataDependentName, IMetaDataDependent
	{
		string _inj2DeviceNameDataID = string.Empty;
		public EnableInj2CRGData(string dataID, bool isReadOnly, string inj2DeviceNameDataID) :
			base(dataID, ConfigResource.EnableInj2CRG, false, false, isReadOnly, ConfigResource.Exist, ConfigResource.Not_Exist)
		{
			this._inj2DeviceNameDataID = inj2DeviceNameDataID;
		}

		/// <summary>
		/// Copies the ID, read-only flag and related ID into a new instance before the value is
		/// applied to it.
		/// </summary>
		public override IIDData CreateChanged(IValueAbstruct value)
		{
			EnableInj2CRGData newOne = new EnableInj2CRGData(this.GetID(),this.IsReadonly(), this._inj2DeviceNameDataID);
			newOne.Update(value);
			return newOne;
		}

		#region IDependent

		public string GetDisplayName(List<IValueAbstruct> candidateRelatedValues)
		{
			ValueProvider provider = new ValueProvider(candidateRelatedValues);
			string inj2Name;
			bool isSucceeded = provider.TryGetString(this._inj2DeviceNameDataID, out inj2Name);
			// When the provider cannot supply that string, the plain base name is used.
			if (!isSucceeded) return base.GetDisplayName();
			return String.Format(ConfigResource.EnableInj2CRG_FORMAT, inj2Name);
		}

		public List<string> GetRelatedIDs()
		{
			return new List<string>() { this._inj2DeviceNameDataID};
		}

		#endregion

	}
}
