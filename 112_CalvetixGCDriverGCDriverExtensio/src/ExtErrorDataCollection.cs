using System;
using System.Linq;
using System.Collections.Generic;

using Calvetix.GCDriver.SupportedDevices;

namespace Calvetix.GCDriver.GCDriverExtension {
	/// <summary>
	/// Management Class for error in GCDriver
	/// </summary>
	public class ExtErrorDataCollection {
		/// <summary>
		/// for error collection.
		/// </summary>
		private List<ExtErrorData> _errorCollection = new List<ExtErrorData>();

		/// <summary>
		/// for error GUIDs in last status.
		/// </summary>
		private List<KeyValuePair<string, EDllID>> _guidsInLastStatus = new List<KeyValuePair<string, EDllID>>();

		#region Constructor
		/// <summary>
		/// constructor
		/// </summary>
		public ExtErrorDataCollection() {
		}
		#endregion

		#region Method
		/// <summary>
		/// Add List type error collection to collection. 
		/// </summary>
		/// <param name="errorsInOneStatus">
		///	List type error collection. This errors create in one status. 
		/// </param>
		public void AddErrors(List<ExtErrorData> errorsInOneStatus) {
			// Duplicates are judged by MessageID against errors already queued, so two errors with
			// the same message but different GUIDs still count as one.
			lock (this._errorCollection) {
				foreach (ExtErrorData oneError in errorsInOneStatus) {
					// Avoiding duplicate error messages to be displayed.
					if (!this._errorCollection.Exists(one => one.MessageID == oneError.MessageID)) {
						// An error whose GUID was reported in the previous status for its DLL is
						// not queued again, so a still-active error is shown once rather than on
						// every status.
						if (!this._guidsInLastStatus.Exists(oneGUID => oneGUID.Key == oneError.ErrorGUID)) {
							_errorCollection.Add(oneError);
						}
					}
				}
			}

			// Removing [Errors When DLL ID Is In Last Status And No Error  
			// When DLL ID Is Not In Last Status]
			// Display only errors when DLL ID is not in last status error ID
			// and no error when DLL ID  is in last status error.
			List<EDllID> dllIDs = new List<EDllID>();
			// Collect the distinct DLL IDs that reported anything in this status; only their
			// remembered GUIDs are replaced below.
			foreach (ExtErrorData oneError in errorsInOneStatus) {
				if (!dllIDs.Contains(oneError.DllID)) {
					dllIDs.Add(oneError.DllID);
				}
			}
			// This runs outside the lock on _errorCollection, so concurrent callers can interleave
			// while updating _guidsInLastStatus.
			this._guidsInLastStatus.RemoveAll(one => dllIDs.Contains(one.Value));

			// Save error ID in errorsInOneStatus to last error ID.

			errorsInOneStatus.ForEach(one => 
				this._guidsInLastStatus.Add(new KeyValuePair<string, EDllID>(one.ErrorGUID, one.DllID)));
		}

		/// <summary>
		/// Get first error data.
		/// </summary>
		/// <returns>
		/// Error data having smallest message index. If no error exists, 
		/// return null;
		/// </returns>
		public ExtErrorData GetFirstError() {
			ExtErrorData firstError;

			lock (this._errorCollection) {
				// Returns the oldest queued error, or null when the queue is empty.
				firstError = this._errorCollection.FirstOrDefault();
			}

			return firstError;
		}

		/// <summary>
		/// Delete first error data in collection.
		/// </summary>
		public void RemoveFirst() {
			// Count check and removal take the lock separately, so a concurrent RemoveFirst
			// between them could leave RemoveAt(0) with an empty list.
			if (!IsErrorExisted()) {
				return;
			}

			lock (this._errorCollection) {
				// Delete error data in collection.
				this._errorCollection.RemoveAt(0);
			}
		}

		/// <summary>
		/// Confirm error data in collection.
		/// </summary>
		/// <returns>
		/// true : error data exists.
		/// false: error does not exist.
		/// </returns>
		public bool IsErrorExisted() {
			bool result;

			lock (this._errorCollection) {
				result = 0 < this._errorCollection.Count();
			}

			return result;
		}
		#endregion
	}
}
