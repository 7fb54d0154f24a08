/*
 * COM-visible callback interface: a sink receives each controller event as a kind number plus a
 * sub-information value.
 */
namespace Calvetix.GCDriver.HS20CtrlNET
{
    [System.Runtime.InteropServices.GuidAttribute("62C908B1-9436-4250-88F7-9870D5DF03F5")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHS20CtrlEventWrap
    {
        void OnEvent(ushort eventKind, uint subInfo);
    }
}
