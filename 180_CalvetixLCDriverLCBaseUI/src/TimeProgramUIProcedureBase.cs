/*
 * Base for device-specific time-program UI procedures. It holds a module type and one
 * TimeProgramCommandInformationBase map, and checks commands and values by delegating to that map.
 * It also builds Infragistics value lists from the map's command item and creates TimeProgramData
 * rows. Overridable hooks supply module lookup, command creation and map creation. The map is null
 * until the setter, AddTimeProgramCommandCollection or UpdateTimeProgramCommandCollection sets it.
 * ValidateCommand and ValidateValue dereference it, so one of those must run before them.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using System.Drawing;
using Calvetix.LCDriver.LCBaseUI.Properties;

namespace Calvetix.LCDriver.LCBaseUI
{
    /// <summary>
    /// TimeProgram components procedure of specific to device method.
    /// </summary>
    public class TimeProgramUIProcedureBase
    {
        /// <summary>
        /// The single command map behind validation and both value-list methods. Add sets it only
        /// while it is null; Update and the setter always replace it.
        /// </summary>
        protected TimeProgramCommandInformationBase _timeProgramCommnadMap;

        /// <summary>
        /// Time limits in minutes, as the inline notes state. Nothing in this class reads or
        /// enforces them.
        /// </summary>
        public static readonly double MIN_TIMEPROGRAM_TIME = 0.01;//0.01min
        public static readonly double MAX_TIMEPROGRAM_TIME = 9999.9;//9999.9min
        public static readonly double INIT_TIMEPROGRAM_TIME = 0.01;//0.01min

        /// <summary>
        /// Row limits per program and in total. The FAST_LC variants share the per-program limit of
        /// 50 but allow a lower total, 320 against 400.
        /// </summary>
        public static readonly int MAX_TIME_PROGRAM_LINE = 50;
        public static readonly int MAX_TIME_PROGRAM_LINE_FAST_LC = 50;
        public static readonly int MAX_TOTAL_TIME_PROGRAM_LINE = 400;
        public static readonly int MAX_TOTAL_TIME_PROGRAM_LINE_FAST_LC = 320;

        public TimeProgramConstant.EnumModule Module { get; set; }
        public TimeProgramCommandInformationBase TimeProgramCommand
        {
            get { return this._timeProgramCommnadMap; }
            set { this._timeProgramCommnadMap = value; }
        }

        /// <summary>
        /// Defaults to Unknown, so ValidateModule then accepts only Unknown.
        /// </summary>
        public TimeProgramUIProcedureBase()
            : this(TimeProgramConstant.EnumModule.Unknown)
        { }

        public TimeProgramUIProcedureBase(TimeProgramConstant.EnumModule module)
        {
            this.Module = module;
        }

        /// <summary>
        /// Exact equality with Module. On a mismatch the message comes from resources; on success
        /// it is empty.
        /// </summary>
        public virtual bool ValidateModule(TimeProgramConstant.EnumModule module, out string message)
        {
            message = string.Empty;
            bool isValid = true;
            if (module != this.Module)
            {
                isValid = false;
                message = Resources.ErrorMessage_UnknownModule;
            }

            return isValid;
        }

        /// <summary>
        /// Result and message come entirely from the map's ValidateCommand. With no map set, this
        /// throws a NullReferenceException.
        /// </summary>
        public virtual bool ValidateCommand(TimeProgramConstant.EnumModule module, object command, out string message)
        {
            message = string.Empty;
            return this._timeProgramCommnadMap.ValidateCommand(command, out message);
        }

        public virtual bool ValidateValue(TimeProgramConstant.EnumModule module, object command, object value, out string message)
        {
            message = string.Empty;
            return this._timeProgramCommnadMap.ValidateValue(command, value, out message);
        }

        public virtual Color GetModuleColor(TimeProgramConstant.EnumModule type)
        {
            return Color.Black;
        }

        protected virtual CommonData.TimeProgramData.CommandBase CreateTimeProgramCommand(object module, object command, object value)
        {
            return null;
        }

        protected virtual TimeProgramCommandInformationBase CreateCommnadInfoarmation(TimeProgramConstant.EnumModule moduleType, string moduleText, object resourceObject)
        {
            return new TimeProgramCommandInformationBase(moduleType, moduleText, resourceObject);
        }

        /// <summary>
        /// Resolves type and text through GetModuleType, then creates a map only if none exists.
        /// Later calls keep the first map, so changing module needs
        /// UpdateTimeProgramCommandCollection.
        /// </summary>
        public virtual void AddTimeProgramCommandCollection(int moduleID, int modulePort, string moduleName, object resourceObject)
        {
            // Starting values are overwritten by the out parameters of GetModuleType.
            TimeProgramConstant.EnumModule moduletype = 0;
            string text = "";
            this.GetModuleType(moduleID, modulePort, moduleName, out moduletype, out text);

            if (this._timeProgramCommnadMap == null)
            {
                TimeProgramCommandInformationBase tpcmap = this.CreateCommnadInfoarmation(moduletype, text, resourceObject);
                this._timeProgramCommnadMap = tpcmap;
            }
        }

        public void UpdateTimeProgramCommandCollection(int moduleID, int modulePort, string moduleName, object resourceObject)
        {
            TimeProgramConstant.EnumModule moduletype = 0;
            string text = "";
            this.GetModuleType(moduleID, modulePort, moduleName, out moduletype, out text);
            // Always builds a new map and replaces the old one, even for the same module.
            TimeProgramCommandInformationBase tpcmap = this.CreateCommnadInfoarmation(moduletype, text, resourceObject);
            this._timeProgramCommnadMap = tpcmap;
        }

        /// <summary>
        /// The base maps every module to Unknown with empty text. Subclasses provide the real
        /// mapping.
        /// </summary>
        protected virtual void GetModuleType(int moduleID, int port, string moduleName, out TimeProgramConstant.EnumModule moduleType, out string moduleText)
        {
            moduleType = TimeProgramConstant.EnumModule.Unknown;
            moduleText = "";
        }

        public virtual object GetInitialValue(TimeProgramConstant.EnumModule type, object command)
        {
            return null;
        }

        /// <summary>
        /// Returns null when there is no map. Otherwise it returns a list holding the map's command
        /// item if that object is a ValueListItem, or an empty list if it is not.
        /// </summary>
        public virtual Infragistics.Win.ValueList CreateModuleValueList()
        {
            if (this._timeProgramCommnadMap == null)
            {
                return null;
            }

            ValueList valueList = new ValueList();

            object commandItem = this._timeProgramCommnadMap.CreateCommandValueListItem();

            ValueListItem item = commandItem as ValueListItem;
            if (item != null)
            {
                valueList.ValueListItems.Add(item);
            }
            return valueList;
        }

        /// <summary>
        /// Both Requires methods return false in the base; subclasses override them to return true.
        /// </summary>
        public virtual bool RequiresValidateRowCount()
        {
            return false;
        }

        public virtual bool RequiresUpdateValueList()
        {
            return false;
        }

        #region DeviceMethod

        /// <summary>
        /// Time and comment are stored as given, with no clamping to the limits above. Command
        /// comes from CreateTimeProgramCommand, which returns null in the base.
        /// </summary>
        public virtual CommonData.TimeProgramData CreateTimeProgramData(double time, object module, object command, object value, string commentText)
        {
            CommonData.TimeProgramData command_TimeProgram = new CommonData.TimeProgramData();
            command_TimeProgram.Time = time;
            command_TimeProgram.Comment = commentText;
            command_TimeProgram.Command = CreateTimeProgramCommand(module, command, value);
            return command_TimeProgram;
        }

        #endregion DeviceMethod

        /// <summary>
        /// Unlike CreateModuleValueList, this returns an empty list rather than null when there is
        /// no map. With a map, it returns the ValueList stored in the command item's Tag, so that
        /// Tag must hold a ValueList or the cast throws.
        /// </summary>
        public virtual Infragistics.Win.ValueList UpdateDetectorValueList(TimeProgramConstant.EnumModule module)
        {
            ValueList vl = new ValueList();
            if (this._timeProgramCommnadMap != null)
            {
                object commandItem = this._timeProgramCommnadMap.CreateCommandValueListItem();

                ValueListItem item = commandItem as ValueListItem;
                if (item != null)
                {
                    vl = (Infragistics.Win.ValueList)item.Tag;
                }
            }
            return vl;
        }
    }
}
