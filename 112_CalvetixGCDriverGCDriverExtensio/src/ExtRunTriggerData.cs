using System.Collections.Generic;
using System.Collections;

namespace Calvetix.GCDriver.GCDriverExtension {
	/// <summary>
	/// The table is static, so every instance shares one map from trigger id to requested inject
	/// operation.
	/// </summary>
	public class ExtRunTriggerData {
		private static Dictionary<string, EExtInjectOperation> _idDataTable = new Dictionary<string, EExtInjectOperation>();

		#region Method
		/// <summary>
		/// Add or modify the entry.
		/// </summary>
		public void SetEntry(string id, EExtInjectOperation injectOperation) {
			// Get SyncRoot of _idDataTable, use SyncRoot in lock.
			ICollection collection = _idDataTable as ICollection;
			// A Dictionary always implements ICollection, so this branch is not reached in
			// practice.
			if(collection == null) {
				return;
			}
			lock(collection.SyncRoot) {
				// Case of Add
				if(!_idDataTable.ContainsKey(id)) {
					// Adding an existing key would throw, hence the ContainsKey branch; a null id
					// throws in ContainsKey.
					_idDataTable.Add(id, injectOperation);
				}
				// Case of Modify
				else {
					_idDataTable[id] = injectOperation;
				}
			}
		}

		/// <summary>
		/// if id does not exist in data table, false return.
		/// if id in data table, 
		/// (1)retirieve Injection type contents corresponding to id,
		/// (2)delete this entry in the data table,
		/// (3)true return.
		/// </summary>
		public bool TryReadEntry(string id, out EExtInjectOperation injectOperation) {
			// Get SyncRoot of _idDataTable, use SyncRoot in lock.
			ICollection collection = _idDataTable as ICollection;
			if(collection == null) {
				injectOperation = EExtInjectOperation.NoOperation;
				return false;
			}
			// Read and delete happen under one lock, so each entry is consumed by at most one
			// reader.
			lock(collection.SyncRoot) {
				if(!_idDataTable.ContainsKey(id)) {
					injectOperation = EExtInjectOperation.NoOperation;
					return false;
				}

				// Read
				injectOperation = _idDataTable[id];

				// Delete
				_idDataTable.Remove(id);
				return true;
			}
		}

		/// <summary>
		/// Remove entry which have specified id.
		/// </summary>
		public void RemoveEntry(string id) {
			// Get SyncRoot of _idDataTable, use SyncRoot in lock.
			ICollection collection = _idDataTable as ICollection;
			if(collection == null) {
				return;
			}
			lock(collection.SyncRoot) {
				_idDataTable.Remove(id);
			}
		}
		#endregion
	}
}
