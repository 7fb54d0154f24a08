/*
 * Exposes two device commands, Rinse and Purge, as resources: it describes them, reports whether
 * an ID is one of them, and runs them through the CbmConnection of the ControlIF passed to the
 * constructor. Each batch method loops over its single-item counterpart, keeps entries in input
 * order, and returns true only when every entry is OK. Property reads and writes recognise no ID
 * and answer UnknownID.
 */
using System.Collections.Generic;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
	class DirectControlResources : IUCResourceDescriptions, IUCResources
	{
		#region IUCResourceDescriptions メンバ
		/// <summary>
		/// Read only by ExecuteResourceAction; assigned once in the constructor.
		/// </summary>
		private ControlIF _control;

		public IUCKeyIdentification GetResourceDescription(string ID)
		{
			// Matching is exact and case-sensitive, so "rinse" or any other ID falls through to
			// null.
			switch(ID){
				case "Rinse":
					return UCPropertyDescription.CreateCommand(ID, "Rinse");
				case "Purge":
				    return UCPropertyDescription.CreateCommand(ID, "Purge");
			}

			return null;
		}

		public IUCKeyIdentification[] GetResourceDescriptions(string strCategory)
		{
			return (
				new List<IUCKeyIdentification>() {
					UCPropertyDescription.CreateCommand("Rinse", "Rinse"),
					UCPropertyDescription.CreateCommand("Purge", "Purge")
				}
			).ToArray();
		}

		/// <summary>
		/// One entry per input ID in the same order, with null where an ID is unknown; e.g.
		/// {"Rinse","X"} gives {Rinse description, null}.
		/// </summary>
		public IUCKeyIdentification[] GetResourceDescriptions(string[] IDs)
		{
			List<IUCKeyIdentification> all = new List<IUCKeyIdentification>();
			
			foreach (string item in IDs)
			{
				all.Add(this.GetResourceDescription(item));
			}
			
			return all.ToArray();
		}

		#endregion

		#region IUCResources メンバ

		public IUCResourceResult CheckResource(string ID)
		{
			if (ID == "Rinse" || ID == "Purge")
			{
				return UCResourceResult.OK;
			}

			return UCResourceResult.UnknownID;
		}

		/// <summary>
		/// An empty array yields an empty result array and true; e.g. {"Rinse","Foo"} gives {OK,
		/// UnknownID} and false.
		/// </summary>
		public bool CheckResources(string[] IDs, out IUCResourceResult[] results)
		{
			results = null;
			bool isOK = true;

			List<IUCResourceResult> all = new List<IUCResourceResult>();
			IUCResourceResult current;
			foreach(string item in IDs){
				current = this.CheckResource(item);
				if(current.ResourceResult != EResourceResult.OK){
					isOK = false;
				}

				all.Add(current);
			}

			results = all.ToArray();
			return isOK;
		}

		public IUCResourceResult ExecuteResourceAction(string resourceID, IUCKeyValueCollection inParameters, out IUCKeyValueCollection outParameters)
		{
			outParameters = null;
			
			if (resourceID == "Rinse")
			{
				// With no connection object the command cannot be sent, so Unavailable is returned
				// before any device call.
				if (this._control.CbmConnection == null)
				{
					return UCResourceResult.Unavailable;
				}
				
				// A false return from the device call is reported as AccessDenied.
				if (this._control.CbmConnection.Rinse() == false)
				{
					return UCResourceResult.AccessDenied;
				}
				
				return UCResourceResult.OK;
			}

			if (resourceID == "Purge")
			{
				if (this._control.CbmConnection == null)
				{
					return UCResourceResult.Unavailable;
				}

				if (this._control.CbmConnection.Purge() == false)
				{
					return UCResourceResult.AccessDenied;
				}

				return UCResourceResult.OK;
			}

			// Reached by every ID other than the two commands.
			return UCResourceResult.UnknownID;
		}

		/// <summary>
		/// values and results are parallel arrays; because GetResourceProperty recognises no ID,
		/// any non-empty call yields null values, UnknownID results and false.
		/// </summary>
		public bool GetResourceProperties(string[] IDs, out IUCKeyValue[] values, out IUCResourceResult[] results)
		{
			values = null;
			results = null;

			bool isOK = true;
			List<IUCKeyValue> allValues = new List<IUCKeyValue>();
			List<IUCResourceResult> allResults = new List<IUCResourceResult>();

			IUCKeyValue currentValue;
			IUCResourceResult currentResult;
			foreach (string item in IDs)
			{
				currentResult = this.GetResourceProperty(item, out currentValue);
				if (currentResult.ResourceResult != EResourceResult.OK)
				{
					isOK = false;
				}

				allValues.Add(currentValue);
				allResults.Add(currentResult);
			}

			values = allValues.ToArray();
			results = allResults.ToArray();

			return isOK;
		}

		/// <summary>
		/// The commands have no readable properties, so every ID is unknown and value stays null.
		/// </summary>
		public IUCResourceResult GetResourceProperty(string ID, out IUCKeyValue value)
		{
			value = null;
			return UCResourceResult.UnknownID;
		}

		/// <summary>
		/// Same aggregation as CheckResources: one result per value in input order, false if any
		/// result is not OK.
		/// </summary>
		public bool SetResourceProperties(IUCKeyValue[] values, bool rollbackOnUnavailableProperties, out IUCResourceResult[] results)
		{
			bool isOK = true;

			List<IUCResourceResult> allResults = new List<IUCResourceResult>();

			IUCResourceResult currentResult;
			foreach (IUCKeyValue item in values)
			{
				currentResult = this.SetResourceProperty(item);
				if (currentResult.ResourceResult != EResourceResult.OK)
				{
					isOK = false;
				}

				allResults.Add(currentResult);
			}

			results = allResults.ToArray();

			return isOK;
		}

		/// <summary>
		/// No property is writable here, so every value is answered with UnknownID.
		/// </summary>
		public IUCResourceResult SetResourceProperty(IUCKeyValue value)
		{
			return UCResourceResult.UnknownID;
		}

		#endregion
		/// <summary>
		/// CbmConnection is read from this control on each command rather than cached, so a
		/// connection assigned later is still used.
		/// </summary>
		public DirectControlResources(ControlIF control)
		{
			this._control = control;
		}
	}
}
