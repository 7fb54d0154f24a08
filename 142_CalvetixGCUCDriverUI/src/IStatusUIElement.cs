/*
 * Status UI element. IsCorresponding and IsCorrespondingStatus test whether configuration or
 * status XML belongs to it. The setters feed it configuration, status, replies, an access level, a
 * display mode, the system-check state and an outside XML sender.
 */
using Calvetix.GCUCDriverDomain;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCUCDriverUI
{
    public interface IStatusUIElement
    {
        bool IsCorresponding(string xmlConfigSettings);
        bool IsCorrespondingStatus(string xmlStatus);
        void SetConfigSettings(string xmlConfigSettings);
        void ReturnedRequestResponse(string xmlResponse);
        void SetDeviceStatus(string xmlStatus);
        void SetReadonly(EDirectControlRW cdsReadOnly);
		void SetExternalDirectControlSender(IDirectControlXMLSender externalSender);
		
        void SetUIMode(EUIContentsMode contentsMode, EUISizeMode sizeMode);
        void SetSystemChecking(bool isInSystemCheck);
    }
}
