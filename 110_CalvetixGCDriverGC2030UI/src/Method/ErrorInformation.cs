using System.Windows.Forms;

namespace Calvetix.GCDriver.GC2030UI.Method
{
    /// <summary>
    /// One error or warning of a method page: the control it belongs to, that control's tab-index
    /// path (the sort key), the error ID and the message.
    /// </summary>
    internal class ErrorInformation
    {
        public ErrorInformation(Control target, string tabIndexStr, string id, string message)
        {
            Target = target;
            TabIndexStr = tabIndexStr;
            ID = id;
            Message = message;
        }

        public Control Target { get; private set; }
        public string TabIndexStr { get; private set; }
        public string ID { get; private set; }
        public string Message { get; private set; }
    }
}
