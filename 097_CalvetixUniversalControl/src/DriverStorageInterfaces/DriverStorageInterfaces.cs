using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.UniversalControl.DriverStorageInterfaces
{
	/// <summary>
	/// The handler fills matchedKeys through ref; a handler that leaves it untouched returns no
	/// matches.
	/// </summary>
	public delegate void DriverDataKeyLookUpEventHandler(string searchFilter, ref string[] matchedKeys);
	/// <summary>
	///  This interface defines the events for driver data.</summary>
	public interface IUCDriverDataEventsIF : IUCIFBase
	{
		/// <summary>
		///  This event is fired to request driver data.</summary>
		event RequestDriverDataEventHandler RequestDriverData;

		/// <summary>
		///  This event is fired to store driver data.</summary>
		event StoreDriverDataEventHandler StoreDriverData;

		/// <summary>
		///  This event is fired to unlock driver data.</summary>
		event UnlockDriverDataEventHandler UnlockDriverData;
	}
	/// <summary>
	///   This interface defines driver data key value loop up interface;It has 3 events.</summary>
	public interface IUCDriverDataKeyLookUpEventsIF : IUCDriverDataEventsIF, IUCIFBase
	{
		/// <summary>
		///   This event is fired when device driver request driver key lookup interface.</summary>
		event DriverDataKeyLookUpEventHandler DriverDataKeyLookUpEvent;
	}

	/// <summary>
	/// The request hands back a cookie through ref, and the caller must pass that same cookie to
	/// Store or Unlock, which ties the three calls to one locked entry.
	/// </summary>
	public delegate void RequestDriverDataEventHandler(string ID, IUCDriverDataOptions options, ref IUCDriverData data, ref int cookie);
	public delegate void StoreDriverDataEventHandler(string ID, IUCDriverDataOptions options, IUCDriverData data, int cookie);
	/// <summary>
	/// Sent to release the entry without storing it, for example when no changes were made.
	/// </summary>
	public delegate void UnlockDriverDataEventHandler(string ID, IUCDriverDataOptions options, int cookie);
}
