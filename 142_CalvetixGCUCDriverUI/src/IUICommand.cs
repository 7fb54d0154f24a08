/*
 * UI command that also accepts reply XML for its command.
 */
using Calvetix.GCGenericUI;

namespace Calvetix.GCUCDriverUI
{
    public interface IUICommand : IIDDataUI
    {
        void ReceiveResponseXML(string responseXML);
    }
}
