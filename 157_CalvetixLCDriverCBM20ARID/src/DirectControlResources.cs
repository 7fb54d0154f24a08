using System.Collections.Generic;
using System.Linq;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.CBM20A.RID
{
	class DirectControlResources : Calvetix.UniversalControl.ResourceInterfaces.IUCResourceDescriptions, IUCResources
	{
		private Calvetix.LCDriver.CBM20A.RID.ControlIF _control;
		// Description

		/// <summary>
		/// Returns a single UCKeyValueDescription instance that describes a resource ID
		/// ID - the identification string of the resource
		/// </summary>
		public IUCKeyIdentification GetResourceDescription(string ID)
		{
			// The IDs are matched case-sensitively and must stay in step with
			// GetResourceDescriptions, CheckResource and ExecuteResourceAction; an unknown ID
			// yields null.
			switch (ID)
			{
				case "Zero":
					return UCPropertyDescription.CreateCommand(ID, "Zero");
				case "Balance":
					return UCPropertyDescription.CreateCommand(ID, "Balance");
				case "RIDPurge":
					return UCPropertyDescription.CreateCommand(ID, "RIDPurge");
				case "RIDAutoPurge":
					return UCPropertyDescription.CreateCommand(ID, "RIDAutoPurge");
			}
			return null;
		}

		/// <summary>
		/// Returns an array of UCKeyValueDescription instances that describe the resources available by the driver
		/// strCategory - the category identification string of the resource
		/// </summary>
		public IUCKeyIdentification[] GetResourceDescriptions(string strCategory)
		{
			// The category is ignored, so every category returns the same four commands.
			return new List<IUCKeyIdentification>(){
					UCPropertyDescription.CreateCommand("Zero", "Zero"),
					UCPropertyDescription.CreateCommand("Balance", "Balance"),
					UCPropertyDescription.CreateCommand("RIDPurge", "RIDPurge"),
					UCPropertyDescription.CreateCommand("RIDAutoPurge", "RIDAutoPurge"),
				}.ToArray();
		}

		/// <summary>
		/// Returns an array of UCKeyValueDescription instances that describe the specified resource IDs

		/// IDs - the identification strings of the resource
		/// </summary>
		public IUCKeyIdentification[] GetResourceDescriptions(string[] IDs)
		{
			List<IUCKeyIdentification> descs = new List<IUCKeyIdentification>();
			foreach(var resource in IDs)
			{
				// An unknown ID adds a null entry instead of being skipped, so the output array
				// always has the same length and order as IDs.
				descs.Add(GetResourceDescription(resource));
			}
			return descs.ToArray();
		}

		// Details

		/// <summary>
		/// Returns the result state of the specified resource
		/// </summary>
		public IUCResourceResult CheckResource(string ID)
		{

			// Only the four command IDs are known here; any other ID, including null, yields
			// UnknownID.
			if(ID == "Zero" || ID == "Balance" || ID == "RIDPurge" || ID == "RIDAutoPurge")
			{
				return UCResourceResult.OK;
			}

			return UCResourceResult.UnknownID;

		}

		/// <summary>
		/// Returns the result states of the given resources. Returns false if any one of the resources can not refered normally.
		/// ID - the identification strings of the resource
		/// results - the outputted results of each resources
		/// </summary>
		public bool CheckResources(string[] IDs, out IUCResourceResult[] results)
		{
			// Results are set to null first so that the out parameter is assigned even if
			// enumerating IDs throws.
			results = null;

			bool isSuccess = true;
			List<IUCResourceResult> res = new List<IUCResourceResult>();
			foreach(var ID in IDs)
			{
				var result = CheckResource(ID);

				// One failing ID clears the overall flag, but the loop still checks the rest so
				// that every ID gets its own result.
				if(result.ResourceResult != EResourceResult.OK)
				{
					isSuccess = false;
				}

				res.Add(result);
			}

			results = res.ToArray();

			return isSuccess;
		}

		// Command

		/// <summary>
		/// Executes the command for the specified resource. Returns the result state of the specified resource.

		/// resourceID - the identification string of the resource

		/// inParameters - the inputted paramters of the command. The collection must contain all key-valued data need for the command to execute.

		/// outParameters - the outputted paramters of the command. The collection will contain all key-valued data exported from the command. Contained

		/// result is defined with the ResourceResult class.
		/// </summary>
		public IUCResourceResult ExecuteResourceAction(string resourceID, IUCKeyValueCollection inParameters, out IUCKeyValueCollection outParameters)
		{
			outParameters = null;

			if(resourceID == "Zero")
			{
				
				// The connection is re-read on every call because it becomes null once the link to
				// the system controller drops; in that case the command is reported as unavailable
				// rather than sent.
				if( null == _control.CbmConnection )
				{
					//コネクションが切れていた場合はここに流れてくる
					return UCResourceResult.Unavailable;
				}
				// A false return from the controller is mapped to AccessDenied, so the caller
				// cannot tell a refused command from a failed transfer.
				if ( ! _control.CbmConnection.DetZero(_control.GetModulePortNumber()) )
				{
					return UCResourceResult.AccessDenied;
				}

				return UCResourceResult.OK;

			}

			if(resourceID == "Balance")
			{
				
				if( null == _control.CbmConnection )
				{
					//コネクションが切れていた場合はここに流れてくる
					return UCResourceResult.Unavailable;
				}
				if ( ! _control.CbmConnection.Balance(_control.GetModulePortNumber()) )
				{
					return UCResourceResult.AccessDenied;
				}

				return UCResourceResult.OK;

			}

			// Purge and auto-purge follow the same pattern as Zero: null connection gives
			// Unavailable, a false return gives AccessDenied.
			if(resourceID == "RIDPurge")
			{

				if( null == _control.CbmConnection )
				{
					//コネクションが切れていた場合はここに流れてくる
					return UCResourceResult.Unavailable;
				}
				if ( ! _control.CbmConnection.RIDPurge(_control.GetModulePortNumber()) )
				{
					return UCResourceResult.AccessDenied;
				}

				return UCResourceResult.OK;
			}

			if(resourceID == "RIDAutoPurge")
			{
				if( null == _control.CbmConnection )
				{
					//コネクションが切れていた場合はここに流れてくる
					return UCResourceResult.Unavailable;
				}
				if ( ! _control.CbmConnection.RIDAutoPurge(_control.GetModulePortNumber()) )
				{
					return UCResourceResult.AccessDenied;
				}

				return UCResourceResult.OK;
			}

			// An unrecognised resource ID gives UnknownID and sends nothing to the detector.
			return UCResourceResult.UnknownID;

		}

		// Property

		/// <summary>
		/// Gets the properties of the given resource IDs. Returns false if any one of the resources can not refered normally.
		/// IDs - the identification strings of the resource
		/// values - the outputted values of the given resources
		/// results - the outputted results of each resources
		/// </summary>
		public bool GetResourceProperties(string[] IDs, out IUCKeyValue[] values, out IUCResourceResult[] results)
		{
			values = null;
			results = null;

			bool isSuccess = true;
			List<IUCKeyValue> vals = new List<IUCKeyValue>();
			List<IUCResourceResult> res = new List<IUCResourceResult>();
			foreach(var ID in IDs)
			{
				IUCKeyValue val;
				// Every lookup returns UnknownID with a null value, so for any non-empty IDs this
				// method returns false and fills values with nulls.
				var result = GetResourceProperty(ID, out val);

				if(result.ResourceResult != EResourceResult.OK)
				{
					isSuccess = false;
				}

				vals.Add(val);
				res.Add(result);
			}

			values = vals.ToArray();
			results = res.ToArray();

			return isSuccess;
		}

		/// <summary>
		/// Gets the property of the given resource ID. Returns the result state of the specified resource.
		/// ID - the identification string of the resource
		/// value - the outputted value of the specified resource
		/// </summary>
		public IUCResourceResult GetResourceProperty(string ID, out IUCKeyValue value)
		{
			value = null;
			// No readable properties are exposed; the resources here are commands only.
			return UCResourceResult.UnknownID;
		}

		/// <summary>
		/// Sets the properties of the given resource IDs. Returns false if any one of the resources can not refered normally.
		/// values - the outputted values of each resources
		/// rollbackOnUnavailableProperties - flag for whethe it rollbacks properties when any properties set unavailable
		/// results - the outputted results of each resources
		/// </summary>
		public bool SetResourceProperties(IUCKeyValue[] values, bool rollbackOnUnavailableProperties, out IUCResourceResult[] results)
		{
			bool isSuccess = true;
			List<IUCResourceResult> res = new List<IUCResourceResult>();
			// Each value yields UnknownID, so any non-empty input returns false; the rollback flag
			// has no effect because nothing is ever set.
			foreach(var value in values)
			{
				var result = SetResourceProperty(value);

				if(result.ResourceResult != EResourceResult.OK)
				{
					isSuccess = false;
				}

				res.Add(result);
			}
			results = res.ToArray();

			return isSuccess;
		}


		/// <summary>
		/// Sets the property of the given resource ID. Returns the result state of the specified resource.
		/// value - the value of the specified resource
		/// </summary>
		public IUCResourceResult SetResourceProperty(IUCKeyValue value)
		{
			return UCResourceResult.UnknownID;
		}


		/// <summary>
		/// The control is stored but not checked here; the connection and port number are read from
		/// it on each command.
		/// </summary>
		public DirectControlResources(ControlIF control)
		{
			_control = control;
		}
	}
}
