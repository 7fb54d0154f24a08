/*
 * Wraps a DirectControlViewModel and forwards its identity, state, snapshot and XML members to it
 * unchanged. SendXML adds one step: after the inner model sends its XML, every registered
 * connection controller is told to connect or to disconnect. The choice between the two is fixed
 * by the flag given to the constructor. Controllers come from the constructor list and from
 * AddConnectionController, which keeps one controller per ID.
 */
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCDriverUI;
using System.Collections.Generic;

namespace Calvetix.GCDriver.GC2030UI.Status
{
	public class ConnectionControlViewModel : IDirectControlViewModel, IConnectionControlViewModel
	{
		#region Private メンバ変数

		private DirectControlViewModel _internalViewModel = null;
		private List<IExtensionUIStatusControlConnection> _connectionControllers = new List<IExtensionUIStatusControlConnection>();
		private bool _isConnect = true;

		#endregion

		#region Constructor

		public ConnectionControlViewModel(ICommand command, IDirectControlXMLSender sender, List<IExtensionUIStatusControlConnection> connectionControllers, bool isConnect)
		{
			// All IDirectControlViewModel members below delegate to this inner instance, so its
			// state is the only command state this class has.
			_internalViewModel = new DirectControlViewModel(command, sender);
			// The caller's controllers are copied into this class's own list, so later changes to
			// the caller's list do not affect it.
			_connectionControllers.AddRange(connectionControllers);
			// Fixed for the lifetime of the object; SendXML reads it to choose between Connect and
			// Disconnect.
			_isConnect = isConnect;
		}

		#endregion

		#region IDirectControlViewModel メンバ

		public string ID
		{
			get
			{
				return _internalViewModel.ID;
			}
		}

		public string DeviceID
		{
			get
			{
				return _internalViewModel.DeviceID;
			}
		}

		public string DisplayName
		{
			get
			{
				return _internalViewModel.DisplayName;
			}
		}

		public bool Enabled
		{
			get
			{
				return _internalViewModel.Enabled;
			}
			set
			{
				_internalViewModel.Enabled = value;
				// Only the Enabled setter raises PropertyChanged; the other setters forward
				// without notifying.
				NotifyPropertyChanged("Enabled");
			}
		}

		public bool InErrorState
		{
			get
			{
				return _internalViewModel.InErrorState;
			}
			set
			{
				_internalViewModel.InErrorState = value;
			}
		}

		public string GetRangeDisplayInfo()
		{
			return _internalViewModel.GetRangeDisplayInfo();
		}

		public void TakeSnapShot()
		{
			_internalViewModel.TakeSnapShot();
		}

		public void ResetToSnapShot()
		{
			_internalViewModel.ResetToSnapShot();
		}

		public void SendXML()
		{
			_internalViewModel.SendXML();
			// Runs only after the inner SendXML returns. With _isConnect false every controller
			// gets Disconnect, otherwise every controller gets Connect.
			if (_isConnect == false)
			{ _connectionControllers.ForEach(one => one.Disconnect()); }
			else
			{ _connectionControllers.ForEach(one => one.Connect()); }
		}

		public void ReceiveXML(string response)
		{
			_internalViewModel.ReceiveXML(response);
		}

		#endregion

		#region INotifyPropertyChanged メンバ

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected void NotifyPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

		#region IConnectionControlViewModel メンバ

		public void AddConnectionController(IExtensionUIStatusControlConnection controller)
		{
			// 重複排除
			_connectionControllers.RemoveAll(one => one.GetID() == controller.GetID());
			_connectionControllers.Add(controller);
		}

		#endregion
	}
}
