/*
 * A DataTable with one extra settable flag, IsPerformingAction, kept alongside its rows.
 */
using System.Data;

namespace Calvetix.LCDriver.LCBaseUI.UIData
{
    public class AspirationVialSettingsTable :DataTable
    {
        public bool IsPerformingAction { get; set; }
    }
}
