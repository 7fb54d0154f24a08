/*
 * Shared status tile for add-on heaters that turns a heater module's port into command
 * identifiers. The constructor taking status data runs the designer layout, then hides the
 * line-number indicator and the device name. The two helpers cast the port to its enum wrapper,
 * take the integer value and put it into a format template, giving the set-temperature and on/off
 * command IDs that derived tiles can assign to their controls.
 */
using System.Windows.Forms;

using Calvetix.GCGenericUI;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCKeyValue;

using Calvetix.GCDriver.GC2030DirectControl;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCDriver.GC2030UI.Status.Common;
using Calvetix.TalleDex.GC2Def;
using Calvetix.GCDriver.Unit;

using Calvetix.GCGenericData;
using Calvetix.GCDriver.GC2030UI.Properties;
using Calvetix.GCDriver.GC2030UI.Status.UIControl;

namespace Calvetix.GCDriver.GC2030UI.Status.AddHeater
{
    /// <summary>
    /// Base class for add-on heater status UI
    /// </summary>
    public partial class AddHeaterStatusUIBase : StatusTileBase
    {
        /// <summary>
        /// {0} takes the port's integer value in GetButtonCmdId.
        /// </summary>
        private const string ID_TEMP_ONOFF_ADDHEATER = "TempOnOff_AddHeater{0}";

        /// <summary>
        /// {0} takes the port's integer value in GetCmdId.
        /// </summary>
        private const string ID_TEMP_SET_ADDHEATER = "SetTemp_AddHeater{0}";

        /// <summary>
        /// Constructor
        /// </summary>
        public AddHeaterStatusUIBase()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="refStatusData"></param>
        public AddHeaterStatusUIBase(GCZStatusData refStatusData)
            : base(refStatusData)
        {

            // Runs after the base constructor, because this layout suspends and resumes panels
            // that the base tile already owns.
            this.InitializeComponent();

            // 追加コントロール
            this._indicateLineNoUI.Visible = false;
            this._deviceInfoControl.NameVisible = false;
        }

        protected string GetCmdId(HeaterModuleConfig moduleConfig)
        {
            string cmdId = string.Empty;

            // "D" writes the enum's integer as plain decimal with no padding, so a port whose
            // value is 2 gives "SetTemp_AddHeater2".
            cmdId = string.Format( ID_TEMP_SET_ADDHEATER,
                            ((int)((EnumDataSimple<HeaterPort>)moduleConfig.Port).GetEnumValue()).ToString("D"));

            return cmdId;
        }

        protected string GetButtonCmdId(HeaterModuleConfig moduleConfig)
        {
            string cmdId = string.Empty;

            // Uses the same port conversion as GetCmdId, so a port value of 2 gives
            // "TempOnOff_AddHeater2".
            cmdId = string.Format( ID_TEMP_ONOFF_ADDHEATER,
                ((int)((EnumDataSimple<HeaterPort>)moduleConfig.Port).GetEnumValue()).ToString("D"));

            return cmdId;
        }
    }
}
