using Calvetix.GCGenericUI;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030UI.Method
{
	/// <summary>
	/// Base of view models that only show a value computed from other view models: nothing is written
	/// back to data, the value never gets dirty and has no range.
	/// </summary>
	public class ViewModelRaedOnlyDisplay
	{
		private bool _enabled = true;
		private bool _visible = true;
		private bool _inErrorState = false;
		private IUIDirtyFlagReceiver _receiver;

		/// <summary>
		/// A display value has no data of its own: the data is left as it is.
		/// </summary>
		public EUpdateResult SetDataTo(IIDData targetData)
		{
			return EUpdateResult.Success;
		}

		public EUpdateResult RestoreTo(IIDData targetData)
		{
			return SetDataTo(targetData);
		}

		public string GetRangeDisplayInfo()
		{
			return string.Empty;
		}

		public void SetDirtyFlagReciever(IUIDirtyFlagReceiver receiver)
		{
			_receiver = receiver;
		}

		public void ReleaseDirtyFlagReciever()
		{
			_receiver = null;
		}

		/// <summary>
		/// The value follows its sources, so there is nothing to keep in a snapshot.
		/// </summary>
		public void TakeSnapShot()
		{
			_inErrorState = false;
		}

		public void ResetToSnapShot()
		{
			_inErrorState = false;
		}

		/// <summary>
		/// Always read-only.
		/// </summary>
		public bool Readonly
		{
			get { return true; }
			set { }
		}

		public bool IsDirty
		{
			get { return false; }
		}

		public bool InErrorState
		{
			get { return _inErrorState; }
			set { _inErrorState = value; }
		}

		/// <summary>
		/// The value is computed from other view models, not read from data.
		/// </summary>
		public void Update(IIDData srcData)
		{
		}

		public bool Enabled
		{
			get { return _enabled; }
			set { _enabled = value; }
		}

		public bool Visible
		{
			get { return _visible; }
			set { _visible = value; }
		}

		public string this[string columnName]
		{
			get { return null; }
		}

		public string Error
		{
			get { return null; }
		}
	}
}
