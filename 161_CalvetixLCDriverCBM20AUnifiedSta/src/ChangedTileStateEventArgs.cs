/*
 * Event data that carries one EnumTileState value, set by the constructor and changeable through
 * its property.
 */
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.UnifiedStatus
{
    public class ChangedTileStateEventArgs : System.EventArgs
    {
        public EnumTileState State { get; set; }

        public ChangedTileStateEventArgs(EnumTileState state)
        {
            this.State = state;
        }

    }
}
