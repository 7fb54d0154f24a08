/*
 * Declares integer layout values for the AutoPurgeUI control as private static readonly fields,
 * shared by every instance and set once when the type initializes.
 */
using System;
using System.Windows.Forms;


using SM = Calvetix.LCDriver.CBM20A.SystemController;

namespace Calvetix.LCDriver.CBM20A.SystemController.Action
{
    public partial class AutoPurgeUI : UserControl, Calvetix.UniversalControl.IUCIFBase
    {
        #region const
        /// <summary>
        /// Unlike const, these are ordinary fields read at run time, though they cannot be
        /// reassigned after initialization.
        /// </summary>
        private static readonly int GROUPBOX_DEFAULT_LOC_Y = 32;
        private static readonly int GROUPBOX_LOC_OFFSET = 4;
        private static readonly int GROUPBOX_SIZE_OFFSET = 32;
        private static readonly int LINE_SIZE_HEIGHT = 23;
        private static readonly int LINE_SIZE_HEIGHT_OFFSET = 2;
        private static readonly int PANEL_DEFAULT_LOC_Y = 27;
        private static readonly int PANEL_LOC_OFFSET = 1;
        #endregion
    }
}
