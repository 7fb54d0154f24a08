using Calvetix.UniversalControl.Types;

namespace Calvetix.UniversalControl.GenericInterfaces
{
	/// <summary>
	///   This delegate signals clients that the device driver wants to close.</summary>
	public delegate void CloseEventHandler();
	/// <summary>
	///   This is an enumeration that supports three possible states corresponding to 
	///   checked, indeterminate and unchecked</summary>
	public enum EItemCheckState
	{
		Checked = 0,
		Unchecked = 1,
		Indeterminate = 2,
	}
	/// <summary>
	///   This enumeration is used to describe how the user interface component should be displayed.</summary>
	public enum EUIMode
	{
		/// <summary>Indicates the IUCIFBase index will be shown in a seperate form that should be modal if supported.</summary>
		Modal = 0,
		/// <summary>Indicates the IUCIFBase index will be shown in a seperate form that should be non-modal if supported.</summary>
		NonModal = 1,
	}
	/// <summary>
	///   The generic interface the driver installer uses to query the driver for generic items and content</summary>
	public interface IUCGenericIF : IUCIFBase
	{
		/// <summary>
		///   This interface is provided to enable the integration application to provide the
		///   driver with string based data that is most effectively formed as a string encoded
		///   XML object.
		///   Generic Control settings enables the system to provide the driver in an abstract way
		///   with its necessary information.</summary>
		/// <param name="xmlConfig">
		///   The Config settings related to the control interface</param>
		void SetConfigSettings(string xmlConfig);

		/// <summary>
		/// Gets the items in an array of IUCGenericItemBase.</summary>
		/// <param name="genericItems">
		/// Returns an array of IUCGenericItemBase objects that a driver provides for inclusion
		/// on the driver installer page.
		/// Returns null is there are no generic items desired for inclusion on a particular device driver.</param>
		void GetAllItems(out IUCGenericItemBase[] genericItems);

		/// <summary>
		/// Gets a specific item of the driver.</summary>
		/// <param name="identifier">
		/// Identifies which generic item is to be returned based on the identifier of the item.</param>
		/// <param name="genericItem">
		/// Returns a generic item from the driver for display on the driver installer based on the requested identifier.</param>
		void GetItem(string identifier, out IUCGenericItemBase genericItem);
	}
	/// <summary>
	/// This interface is the control interface used by the driver installer.The installing application will
	/// implement events that will be consumed by the driver in order to provide capabilities requested
	/// by the driver.
	/// A control interface has acccess to the events and hardware that the hardware device needs.
	/// The Control interface contains instantiations of other concrete control portion inerfaces that provide
	/// functionality specific and pertinent to the device. </summary>
	public interface IUCGenericIFCommonControl : IUCIFBase, IUCGenericIFCommonEvents, IUCGenericIFCommonControlEvents
	{
		/// <summary>
		///   This callback must be called by the implementation of this interface DircectControl and Request response event
		///   handlers</summary>
		/// <param name="xmlResponse">
		///   The Xml string response that is returned by the driver for a directive sent from the Installation application</param>
		void ReturnedRequestResponse(string xmlResponse);
	}

	/// <summary>
	/// This interface implements a base set of events that a a user interface like the driver installation application
	/// can consume.
	/// This interface is directed and pushed at the driver, and from the plugin and driver developers perspective the
	/// code is to handle these "incoming" directives from the calling device.</summary>
	public interface IUCGenericIFCommonControlEvents
	{
		/// <summary>
		/// Occurs when the generic driver request for direct action on a device. </summary>
		/// <remarks>
		/// Examples might be turning a lamp on or off.</remarks>
		event DirectControlEventHandler DirectControl;

		/// <summary>
		/// Occurs when the generic driver request information via a  request to the method control</summary>
		/// <remarks>
		/// Examples might be what are the error states of the device, and the generic driver can make
		/// an informed decision as to what UI it should present to the user.</remarks>
		event RequestResponseEventHandler RequestResponse;
	}
	/// <summary>
	///   This interface implements a base set of events that the user interface can consume.</summary>
	/// <remarks>
	///   These events are potentially utilized either by the installation user interface
	///   or the installation driver.</remarks>
	public interface IUCGenericIFCommonEvents
	{
		/// <summary>
		/// This event is triggered if the driver wants to send a driver request to the installation application.</summary>
		event DriverRequestEventHandler DriverRequest;

		/// <summary>
		/// This event is triggered when the driver posts an entry to the application's log.</summary>
		/// <remarks>
		/// This can be used by the application to integrate driver installation logging into a
		/// common interface for logging diagnostics information.</remarks>
		event LogEntryEventHandler LogEntry;
	}
	/// <summary>
	/// The basic information of an item on the device driver installation user interface.; Everything 
	/// on the device driver user interface will implement at least the IUCGenericItemBase interface with an 
	/// identifier that the software package can query via IUCGenericIF.GetItem() to determine what exists for a 
	/// device driver setup</summary>
	public interface IUCGenericItem : IUCGenericItemBase, IUCGenericItemObjectChangedEvent
	{
		/// <summary>
		/// This is a unique identifier for the device driver.</summary>
		string ID
		{
			get;
		}

		/// <summary>
		/// This is the name of the item on user interface</summary>
		/// <remarks>
		/// If the name is intended to show-up as a tab on a user-inrteface element that is currently
		/// non-modal (perhaps waiting for some other positive set of input) yet available for user
		/// input.included in the name</remarks>
		string Name
		{
			get;
		}

		/// <summary>
		/// This is a description of the item that is on the user interface.</summary>
		/// <remarks>
		/// A description might be available as a tooltip for the UIF item.</remarks>
		string Description
		{
			get;
		}

		/// <summary>
		/// This property indicates whether this item is an actionable item that also has a checkbox.</summary>
		bool IsCheckStyleItem
		{
			get;
		}

		/// <summary>
		/// This property indicates if the item is currently available for user input.</summary>
		bool Enabled
		{
			get;
		}
	}
	/// <summary>
	/// This interface inherits from IUCGenericItem and is also aware buttons in the device driver
	/// user interface element.</summary>
	/// <remarks>
	/// Actions in the user interface might be things like a button to "Make Lamp" or 
	/// "Load Firmware", for example.
	/// These "actions" are the things that occur when a button is pressed.  There might only
	/// be one action, or there might conceivably be a set of them taking place.</remarks>
	public interface IUCGenericItemAction : IUCGenericItem, IUCGenericItemBase, IUCGenericItemObjectChangedEvent
	{
		/// <summary>
		/// This property indicates whether the action is a checked or unchecked or indeterminate.</summary>
		EItemCheckState CheckState
		{
			get;
		}

		/// <summary>
		/// This method is called to execute a user interface component's designated action when the user
		/// user clicks on a button or check box</summary>
		void Execute();
	}
	/// <summary>
	/// This interface inherits from IUCGenericItem and is also aware of sub-containers inside of
	/// the device driver user interface element.</summary>
	/// <remarks>
	/// A container might be used to hold things like a set a certain diagnostics utility buttons.
	/// This way the containers can separate out a similar set of buttons into a labeled frame.</remarks>
	public interface IUCGenericItemContainer : IUCGenericItem, IUCGenericItemBase, IUCGenericItemObjectChangedEvent
	{
		/// <summary>
		/// This is a list of <IUCGenericItemBase> child items that are contained in this
		/// generic container.</summary>
		IUCGenericItemBase[] ChildItems
		{
			get;
		}

	}
	/// <summary>
	/// This interface inherits from IUCGenericItem and is also aware of an installation method settings item.</summary>
	/// <remarks>
	/// A device may need to store method settings for the installation mechanism, and this
	/// provides the method item the ability to receive settings from the method control.</remarks>
	public interface IUCGenericItemMethod : IUCGenericItem, IUCGenericItemBase, IUCGenericItemObjectChangedEvent
	{
		/// <summary>
		/// This is a method to set the metod settings.</summary>
		/// <param name="xmlMethodSettings">
		/// This is the xml representation of the method settings.</param>
		void SetMethodSettings(string xmlMethodSettings);
	}
	/// <summary>
	/// This defines a delegate that can be fired when the contents of an IUC installation user
	/// interface object change.</summary>
	/// <remarks>
	/// For example, the representation of an option changes or a check box value changes.</remarks>
	public delegate void ObjectChangedEventHandler();
	/// <summary>
	/// This interface provides a notification to the hosting application when the contents
	/// of an installation user interface item change.</summary>
	public interface IUCGenericItemObjectChangedEvent
	{
		/// <summary>
		/// This event is triggered when the contents of the item change.</summary>
		event ObjectChangedEventHandler Changed;
	}
	/// <summary>
	/// This interface when included in implemtations of user interface elements as part of an installation
	/// driver provides a notification to the hosting application if that item needs to inform a user-interface
	/// or dialog that a contained, but possibly nonmodeal, object needs to close.</summary>
	/// <remarks>
	/// These might be utilized by an installation document in order to close
	/// nonmodel forms that are open.</remarks>
	public interface IUCGenericItemObjectClosedEvent
	{
		/// <summary>
		/// This event is triggered by an instance of this interface that wants to close.</summary>
		event CloseEventHandler Close;
	}
	/// <summary>
	/// This interface inherits from IUCGenericItem and is also aware of an installation pretreatment settings item.</summary>
	/// <remarks>
	/// A device may need to store pretreatment settings for the installation mechanism, and this
	/// provides the pretreatment item the ability to receive settings from the pretreatment control.</remarks>
	public interface IUCGenericItemPretreatment : IUCGenericItem, IUCGenericItemBase, IUCGenericItemObjectChangedEvent
	{
		/// <summary>
		/// This is a method to set the pretreatment settings.</summary>
		/// <param name="xmlPretreatmentSettings">
		/// This is the xml representation of the pretreatment settings.</param>
		void SetPretreatmentSettings(string xmlPretreatmentSettings);
	}
	/// <summary>
	/// This interface inherits from IUCGenericItem and is also aware of an installation status item.</summary>
	public interface IUCGenericItemStatus : IUCGenericItem, IUCGenericItemBase, IUCGenericItemObjectChangedEvent
	{
		/// <summary>
		/// Receives the device status as XML, which also carries the options configuration
		/// settings.
		/// </summary>
		void SetDeviceStatus(string xmlStatus);
	}
	/// <summary>
	/// This interface inherits from IUCGenericItem and is aware of a user mode.</summary>
	/// <remarks>
	/// The user mode might be non-modal or modal, for example.
	/// The hosting application might want to know information and offer facilities to
	/// a modal window, or it might simply just want to know something like its caption, for example,
	/// in order to display the user interface element with an "About" menu item.</remarks>
	public interface IUCGenericItemUI : IUCGenericItem, IUCGenericItemBase, IUCGenericItemObjectChangedEvent, IUCGenericItemObjectClosedEvent
	{
		/// <summary>
		/// This determines whether a user interface component is modal or non-modal.</summary>
		EUIMode Mode
		{
			get;
		}

		/// <summary>
		/// This property determines a caption for a user interface component requesting
		/// that it appear in some sort of hosted window.</summary>
		string Caption
		{
			get;
		}

		/// <summary>
		/// This method is called to create and return an instance of IUCIFBase, on which the
		/// hosting container can then do its job of displaying the driver installer's user interface element.
		/// The control should report that it is available from IUCGenericIF.GetItem() prior
		/// to this method being called by the application to craete the control object and show
		/// the element to the user.</summary>
		IUCIFBase CreateControl();

		/// <summary>
		/// This callback is used by parent objects to verify if the item is acceptable to close
		/// with regards to the state of any unsaved data in the item.</summary>
		bool CanClose();
	}
}
