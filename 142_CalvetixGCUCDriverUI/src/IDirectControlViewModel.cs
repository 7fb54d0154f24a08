/*
 * Contract for one direct-control item: identity and display text, enable and error flags,
 * snapshot and restore, XML send and receive, and change notification.
 */
using System.ComponentModel;

namespace Calvetix.GCUCDriverUI
{
    public interface IDirectControlViewModel : INotifyPropertyChanged
    {
        string ID { get; }
        string DeviceID { get; }
        string DisplayName { get; }
        bool Enabled { get; set; }
        bool InErrorState { get; set; }
        string GetRangeDisplayInfo();
		
		void TakeSnapShot();
		void ResetToSnapShot();
		
		void SendXML();
        void ReceiveXML(string response);
    }
}
