using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.BELRARO.DataHelper;
using Agilent.RapidControl.ResourceInterfaces;

namespace Calvetix.BELRARO.CBM20A.Analog
{
	/// <summary>
	/// ダイレクト制御 IRCResources 実装
	/// </summary>
	class DirectControlResources : Agilent.RapidControl.ResourceInterfaces.IRCResourceDescriptions, Agilent.RapidControl.ResourceInterfaces.IRCResources
	{
		/// <summary>
		/// Source of the device connection and module port. CbmConnection may be null while nothing
		/// is connected.
		/// </summary>
		ControlIF _control;

		#region IRCResourceDescriptions メンバ

		/// <summary>
		/// Only "Zero" and "Free" are known. Any other ID, including null, returns null rather than
		/// throwing.
		/// </summary>
		public Agilent.RapidControl.KeyValueIdentificationInterfaces.IRCKeyIdentification GetResourceDescription(string ID)
		{
			switch (ID)
			{
				case "Zero":
					return RCPropertyDescription.CreateCommand(ID, "Zero");
				case "Free":
					return RCPropertyDescription.CreateCommand(ID, "Free");
			}
			return null;
		}

		/// <summary>
		/// The category is ignored: both commands are always returned, in the same order.
		/// </summary>
		public Agilent.RapidControl.KeyValueIdentificationInterfaces.IRCKeyIdentification[] GetResourceDescriptions(string strCategory)
		{
			List<Agilent.RapidControl.KeyValueIdentificationInterfaces.IRCKeyIdentification> list = new List<Agilent.RapidControl.KeyValueIdentificationInterfaces.IRCKeyIdentification>();
			list.Add(RCPropertyDescription.CreateCommand("Zero", "Zero"));
			list.Add(RCPropertyDescription.CreateCommand("Free", "Free"));
			return list.ToArray();
		}

		/// <summary>
		/// Unknown IDs add a null entry instead of being skipped, so each result stays at the same
		/// index as its ID.
		/// </summary>
		public Agilent.RapidControl.KeyValueIdentificationInterfaces.IRCKeyIdentification[] GetResourceDescriptions(string[] IDs)
		{
			List<Agilent.RapidControl.KeyValueIdentificationInterfaces.IRCKeyIdentification> list = new List<Agilent.RapidControl.KeyValueIdentificationInterfaces.IRCKeyIdentification>();
			foreach (var iD in IDs)
			{
				list.Add(this.GetResourceDescription(iD));
			}
			return list.ToArray();
		}

		#endregion

		#region IRCResources メンバ

		public Agilent.RapidControl.ResourceInterfaces.IRCResourceResult CheckResource(string ID)
		{
			switch (ID)
			{
				case "Zero":
				case "Free":
					return RCResourceResult.OK;
			}
			return RCResourceResult.UnknownID;
		}

		/// <summary>
		/// Every ID is checked even after a failure. Results line up with IDs, and the return is
		/// false if any single result is not OK.
		/// </summary>
		public bool CheckResources(string[] IDs, out Agilent.RapidControl.ResourceInterfaces.IRCResourceResult[] results)
		{
			results = null;
			Boolean checkAllSucceeded = true;
			List<Agilent.RapidControl.ResourceInterfaces.IRCResourceResult> list = new List<Agilent.RapidControl.ResourceInterfaces.IRCResourceResult>();
			foreach (var id in IDs)
			{
				var result0 = CheckResource(id);
				if (result0.ResourceResult != Agilent.RapidControl.ResourceInterfaces.EResourceResult.OK)
				{
					checkAllSucceeded = false;
				}
				list.Add(result0);
			}
			results = list.ToArray();
			return checkAllSucceeded;
		}

		/// <summary>
		/// outParameters is always null. Both commands follow the same order: a missing connection
		/// gives Unavailable, a device refusal gives AccessDenied, and an unrecognised ID gives
		/// UnknownID.
		/// </summary>
		public Agilent.RapidControl.ResourceInterfaces.IRCResourceResult ExecuteResourceAction(string resourceID, Agilent.RapidControl.KeyValueInterfaces.IRCKeyValueCollection inParameters, out Agilent.RapidControl.KeyValueInterfaces.IRCKeyValueCollection outParameters)
		{
			outParameters = null;
			if (resourceID == "Zero")
			{
				// Checked before GetModulePortNumber and the device call, so a disconnected module
				// reports Unavailable instead of failing on a null connection.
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
				// Same guard as Zero, so Free also reports Unavailable when no connection exists.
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

			return RCResourceResult.UnknownID;
		}

		/// <summary>
		/// Values and results are parallel to IDs. GetResourceProperty answers UnknownID for every
		/// ID, so any non-empty call returns false with null values.
		/// </summary>
		public bool GetResourceProperties(string[] IDs, out Agilent.RapidControl.KeyValueInterfaces.IRCKeyValue[] values, out Agilent.RapidControl.ResourceInterfaces.IRCResourceResult[] results)
		{
			values = null;
			results = null;
			bool succeeded = true;
			var list_v = new List<Agilent.RapidControl.KeyValueInterfaces.IRCKeyValue>();
			var list_r = new List<Agilent.RapidControl.ResourceInterfaces.IRCResourceResult>();
			foreach (var id in IDs)
			{
				Agilent.RapidControl.KeyValueInterfaces.IRCKeyValue v;
				Agilent.RapidControl.ResourceInterfaces.IRCResourceResult r = this.GetResourceProperty(id, out v);
				if (r.ResourceResult != Agilent.RapidControl.ResourceInterfaces.EResourceResult.OK)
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

		/// <summary>
		/// This class exposes commands only. No resource property is readable.
		/// </summary>
		public Agilent.RapidControl.ResourceInterfaces.IRCResourceResult GetResourceProperty(string ID, out Agilent.RapidControl.KeyValueInterfaces.IRCKeyValue value)
		{
			value = null;
			return RCResourceResult.UnknownID;
		}

		/// <summary>
		/// Every value is attempted and results stay parallel to values. No property is writable,
		/// so rollbackOnUnavailableProperties has no effect.
		/// </summary>
		public bool SetResourceProperties(Agilent.RapidControl.KeyValueInterfaces.IRCKeyValue[] values, bool rollbackOnUnavailableProperties, out Agilent.RapidControl.ResourceInterfaces.IRCResourceResult[] results)
		{
			Boolean checkAllSucceeded = true;
			List<Agilent.RapidControl.ResourceInterfaces.IRCResourceResult> list = new List<Agilent.RapidControl.ResourceInterfaces.IRCResourceResult>();
			foreach (var value in values)
			{
				var result0 = SetResourceProperty(value);
				if (result0.ResourceResult != Agilent.RapidControl.ResourceInterfaces.EResourceResult.OK)
				{
					checkAllSucceeded = false;
				}
				list.Add(result0);
			}
			results = list.ToArray();
			return checkAllSucceeded;
		}

		public Agilent.RapidControl.ResourceInterfaces.IRCResourceResult SetResourceProperty(Agilent.RapidControl.KeyValueInterfaces.IRCKeyValue value)
		{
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
