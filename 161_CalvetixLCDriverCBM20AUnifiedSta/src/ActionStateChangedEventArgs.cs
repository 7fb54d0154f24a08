/*
 * Event data that names which StatusTileAction command type changed and whether that command is
 * now enabled, both set by the constructor.
 */
namespace Calvetix.LCDriver.CBM20A.UnifiedStatus
{
    public class ActionStateChangedEventArgs : System.EventArgs
    {
        public StatusTileAction.EnumCommnadType ChangedAction { get; set; }

        public bool IsEbabled { get; set; }

        public ActionStateChangedEventArgs(StatusTileAction.EnumCommnadType action, bool isEbabled)
        {
            this.ChangedAction = action;
            this.IsEbabled = isEbabled;
        }

    }
}
