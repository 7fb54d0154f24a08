/*
 * Exposes two commands, "Zero" and "Free", and no readable or writable properties. Descriptions
 * and checks come from fixed ID switches. Running a command hands it to the CbmConnection of the
 * control object given at construction, together with that object's module port number. The batch
 * methods loop over the single-ID methods, keep one result per input in input order, and return
 * false if any result is not OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.BELRARO.DataHelper;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.BELRARO.CBM20A.Analog
{
	/// <summary>
	/// ダイレクト制御 IRCResources 実装
	/// </summary>
	class DirectControlResources : Calvetix.UniversalControl.ResourceInterfaces.IUCResourceDescriptions, Calvetix.UniversalControl.ResourceInterfaces.IUCResources
	{
		/// <summary>
		/// Set once by the constructor and read again on every ExecuteResourceAction call, so the
		/// connection state at call time decides whether a command reports Unavailable.
		/// </summary>
		ControlIF _control;

		#region IUCResourceDescriptions メンバ

		public Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification GetResourceDescription(string ID)
		{
			// Only "Zero" and "Free" have descriptions; any other ID, including null (a null
			// string falls through a C# switch), gets a null description.
			switch (ID)
			{
				case "Zero":
					return RCPropertyDescription.CreateCommand(ID, "Zero");
				case "Free":
					return RCPropertyDescription.CreateCommand(ID, "Free");
			}
			return null;
		}

		public Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification[] GetResourceDescriptions(string strCategory)
		{
			// The category argument is not read; every category yields the same two command
			// descriptions, "Zero" then "Free".
			List<Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification> list = new List<Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification>();
			list.Add(RCPropertyDescription.CreateCommand("Zero", "Zero"));
			list.Add(RCPropertyDescription.CreateCommand("Free", "Free"));
			return list.ToArray();
		}

		public Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification[] GetResourceDescriptions(string[] IDs)
		{
			List<Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification> list = new List<Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification>();
			// Unknown IDs add null entries, so the returned array always has the length and order
			// of IDs.
			foreach (var iD in IDs)
			{
				list.Add(this.GetResourceDescription(iD));
			}
			return list.ToArray();
		}

		#endregion

		#region IUCResources メンバ

		public Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult CheckResource(string ID)
		{
			// Accepts exactly the two IDs that GetResourceDescription describes, so checks and
			// descriptions stay in step.
			switch (ID)
			{
				case "Zero":
				case "Free":
					return RCResourceResult.OK;
			}
			return RCResourceResult.UnknownID;
		}

		public bool CheckResources(string[] IDs, out Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult[] results)
		{
			results = null;
			// For example, {"Zero", "X"} gives results [OK, UnknownID] and returns false, while an
			// empty array gives empty results and returns true.
			Boolean checkAllSucceeded = true;
			List<Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult> list = new List<Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult>();
			foreach (var id in IDs)
			{
				var result = CheckResource(id);
				if (result.ResourceResult != Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.OK)
				{
					checkAllSucceeded = false;
				}
				list.Add(result);
			}
			results = list.ToArray();
			return checkAllSucceeded;
		}

		public Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult ExecuteResourceAction(string resourceID, Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueCollection inParameters, out Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueCollection outParameters)
		{
			// Neither command produces output parameters, and inParameters is not read.
			outParameters = null;
			if (resourceID == "Zero")
			{
				// A missing connection is reported as Unavailable before any device call; a false
				// return from ADZero is reported as AccessDenied.
				if (_control.CbmConnection == null)
				{
					return RCResourceResult.Unavailable;
				}
				if (!_control.CbmConnection.ADZero(_control.GetModulePortNumber()))
				{
					return RCResourceResult.AccessDenied;
				}
				else
				{
					return RCResourceResult.OK;
				}
			}
			else if (resourceID == "Free")
			{
				// Same pattern as "Zero", using ADFree with the same port number.
				if (_control.CbmConnection == null)
				{
					return RCResourceResult.Unavailable;
				}
				if (!_control.CbmConnection.ADFree(_control.GetModulePortNumber()))
				{
					return RCResourceResult.AccessDenied;
				}
				else
				{
					return RCResourceResult.OK;
				}
			}

			// IDs are compared with == (ordinal and case-sensitive), so "zero" ends here as
			// UnknownID.
			return RCResourceResult.UnknownID;
		}

		public bool GetResourceProperties(string[] IDs, out Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue[] values, out Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult[] results)
		{
			values = null;
			results = null;
			bool succeeded = true;
			var list_v = new List<Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue>();
			var list_r = new List<Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult>();
			foreach (var id in IDs)
			{
				Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue v;
				// GetResourceProperty answers UnknownID with a null value for every ID, so any
				// non-empty IDs gives an array of nulls and returns false; an empty array returns
				// true.
				Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult r = this.GetResourceProperty(id, out v);
				if (r.ResourceResult != Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.OK)
				{
					succeeded = false;
				}
				list_v.Add(v);
				list_r.Add(r);
			}
			values = list_v.ToArray();
			results = list_r.ToArray();

			return succeeded;
		}

		public Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult GetResourceProperty(string ID, out Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue value)
		{
			value = null;
			return RCResourceResult.UnknownID;
		}

		public bool SetResourceProperties(Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue[] values, bool rollbackOnUnavailableProperties, out Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult[] results)
		{
			Boolean checkAllSucceeded = true;
			List<Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult> list = new List<Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult>();
			// Every value is attempted even after a failure; rollbackOnUnavailableProperties is
			// not read.
			foreach (var value in values)
			{
				var result = SetResourceProperty(value);
				if (result.ResourceResult != Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.OK)
				{
					checkAllSucceeded = false;
				}
				list.Add(result);
			}
			results = list.ToArray();
			return checkAllSucceeded;
		}

		public Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult SetResourceProperty(Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue value)
		{
			// There are no writable properties, so every value is rejected.
			return RCResourceResult.UnknownID;
		}

		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="control"></param>
		public DirectControlResources(ControlIF control)
			: base()
		{
			_control = control;
		}

		#endregion
	}
}
