/*
 * COM-visible callback interface with a fixed GUID, through which each event arrives as an event
 * kind code plus a sub-information value.
 */
using System.Runtime.InteropServices;

namespace Calvetix.GCDriver.HS10CtrlNET
{
    [System.Runtime.InteropServices.GuidAttribute("DB5C52A0-D06B-426C-87D5-93511E460AE1")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHS10CtrlEventWrap
    {
        void OnEvent(ushort eventKind, uint subInfo);
    }
}
