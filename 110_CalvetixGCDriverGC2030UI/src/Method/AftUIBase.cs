/*
 * Holds the shared logic for the method-editing panel of one AFT unit on one line of the GC2030
 * driver. The constructor picks which of the two AFT method entries and which of the two injector
 * method entries in the method data belong to this panel, and derived classes read them through
 * protected properties. SetViewModel chooses the help topic from the configured AFT unit type. The
 * Check helpers look up flow and pressure values by ID in the bound view model through a find
 * service. They return a resource message when a relationship between those values fails, and an
 * empty string when it passes.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Calvetix.GCGenericUI;
using Calvetix.GCGenericData;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCKeyValueMetaData;
using WinTimer = System.Windows.Forms.Timer;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030UI.Method {
    public partial class AftUIBase : DeviceMethodUIBase {
        private System.ComponentModel.IContainer components;
        private Calvetix.GCDriver.GC2030Definitions.ELineNo _lineNo;
        private Calvetix.TalleDex.GC2Def.AFTNo _aftNo;
        private Calvetix.GCDriver.GC2030Method.AFTMethod _aftMethodInfo;
        private Calvetix.GCDriver.GC2030Method.InjMethod _injMethodInfo;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            // The designer container may be null, so it is disposed only when it exists and
            // disposal is managed.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AftUIBase));
            this._pnlMain.ClientArea.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this._pnlAdvance.SuspendLayout();
            this._pnlNormal.SuspendLayout();
            this.SuspendLayout();
            // 
            // AftUIBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            DeviceIcon = ((System.Drawing.Image)(resources.GetObject("$this.DeviceIcon")));
            this.Name = "AftUIBase";
            this._pnlMain.ClientArea.ResumeLayout(false);
            this._pnlMain.ResumeLayout(false);
            this._pnlAdvance.ResumeLayout(false);
            this._pnlNormal.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// These are set only by the parameterized constructor and stay default or null after the
        /// parameterless one.
        /// </summary>
        protected Calvetix.TalleDex.GC2Def.AFTNo AftNo {
            get { return _aftNo; }
        }
        protected Calvetix.GCDriver.GC2030Method.AFTMethod AftMethodInfo {
            get {
                return _aftMethodInfo;
            }
        }
        protected Calvetix.GCDriver.GC2030Method.InjMethod InjMethodInfo {
            get {
                return _injMethodInfo;
            }
        }

        /// <summary>
        /// All the Check helpers share this service to locate view-model items by their ID within
        /// MethodViewModelStruct.
        /// </summary>
        private ViewModelFindService _service = new ViewModelFindService();

        public AftUIBase() {
            InitializeComponent();
        }
        /// <summary>
        /// The AFT method is chosen by comparing aftNo with the port number of each AFT entry, AFT1
        /// first. If neither matches, construction returns early, leaving AftMethodInfo and
        /// InjMethodInfo null and MethodDataIDList unchanged.
        /// </summary>
        public AftUIBase(
            GCZMethodData gczMethodData,
            Calvetix.GCDriver.GC2030Definitions.ELineNo lineNo,
            Calvetix.TalleDex.GC2Def.AFTNo aftNo) {

            InitializeComponent();
            this._aftNo = aftNo;
            this._lineNo = lineNo;

            // The base class keeps the line as a plain int, so the enum is cast here.
            this.LineNo = (int)this._lineNo;

            if (aftNo == gczMethodData.AFTsMethod.AFT1Method.GetPortNo()) {
                this._aftMethodInfo = gczMethodData.AFTsMethod.AFT1Method;
            } else if (aftNo == gczMethodData.AFTsMethod.AFT2Method.GetPortNo()) {
                this._aftMethodInfo = gczMethodData.AFTsMethod.AFT2Method;
            } else {
                return;
            }
            // This panel edits only the chosen AFT entry, so its ID is the sole item in the list.
            this.MethodDataIDList = new List<string>() { this._aftMethodInfo.GetID() };

            // AFTに該当のLine、INJ情報を取得する
            if (gczMethodData.InjsMethod.Inj1Method.GetLineNo() == lineNo) {
                this._injMethodInfo = gczMethodData.InjsMethod.Inj1Method;
            } else if (gczMethodData.InjsMethod.Inj2Method.GetLineNo() == lineNo) {
                this._injMethodInfo = gczMethodData.InjsMethod.Inj2Method;
            } else {
                // No injector is configured on this line, so derived classes get null from
                // InjMethodInfo.
                this._injMethodInfo = null;
            }

        }

        /// <summary>
        /// Picks the label for the column outlet pressure field by AFT type. Switch and HeartCut
        /// share one label, and BackFlash and any unlisted type both fall back to the APC pressure
        /// label.
        /// </summary>
        protected string GetColumOutPressureDisplayName(Calvetix.TalleDex.GC2Def.AFTType aftType) {
            if (aftType == Calvetix.TalleDex.GC2Def.AFTType.BackFlash) {
                return MethodUIResources.APCPressureBF;
            } else if (aftType == Calvetix.TalleDex.GC2Def.AFTType.Divider) {
                return MethodUIResources.SplittingPressureBF;
            } else if (
                aftType == Calvetix.TalleDex.GC2Def.AFTType.Switch ||
                aftType == Calvetix.TalleDex.GC2Def.AFTType.HeartCut) {
                return MethodUIResources.SwitchingPressureBF;
            } else {
                return MethodUIResources.APCPressureBF;
            }
        }
        /// <summary>
        /// The module config is looked up by this panel's AFT number after the base call. The help
        /// ID starts as the generic AFT topic and is replaced only for the four listed unit types,
        /// so any other type keeps the generic topic.
        /// </summary>
        public override void SetViewModel(
            IViewModelStruct viewModel,
            Calvetix.GCDriver.GC2030Config.GCZConfigData configData,
            string uiTitle) {
            base.SetViewModel(viewModel, configData, uiTitle);

            var moduleConfig = ConfigData.Modules.GCAFTs.GetModuleConfig(this._aftNo);
            _helpID = GC2030HelpID.Method_AFT;

            var aftModel = moduleConfig.UnitType.GetEnumValue();
            switch (aftModel) {
                case AFTType.BackFlash:
                    _helpID = GC2030HelpID.Method_AFT_BackFlush;
                    break;
                case AFTType.Divider:
                    _helpID = GC2030HelpID.Method_AFT_Splitting;
                    break;
                case AFTType.HeartCut:
                    _helpID = GC2030HelpID.Method_AFT_Switching;
                    break;
                case AFTType.Switch:
                    _helpID = GC2030HelpID.Method_AFT_HeartCut;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// IViewModelDouble から値を取得します
        /// </summary>
        /// <param name="id">GetIDで取得したID</param>
        /// <returns>IViewModelDoubleが取得できない場合は0.0</returns>
        private double GetDoubleValue(string id) {
            var doubleItem = this._service.Find(id, MethodViewModelStruct) as IViewModelDouble;
            if (doubleItem != null) {
                return doubleItem.Value;
            } else {
                return 0.0;
            }
        }
        /// <summary>
        /// Missing values count as 0.0 through GetDoubleValue, so an absent rest flow only lowers
        /// the sum. A message is returned only when the rest flows add up to strictly less than the
        /// column flow. For example, a column flow of 5 against rest flows of 1, 2 and 1 sums to 4
        /// and returns the message, while a sum of exactly 5 passes.
        /// </summary>
        protected string CheckColumnFlowLarger(
            string columnFlowID,
            string rest1FlowID,
            string rest2FlowID,
            string rest3FlowID) {

            var columnFlowValue = this.GetDoubleValue(columnFlowID);
            var rest1FlowValue = this.GetDoubleValue(rest1FlowID);
            var rest2FlowValue = this.GetDoubleValue(rest2FlowID);
            var rest3FlowValue = this.GetDoubleValue(rest3FlowID);

            var restSumValue = rest1FlowValue + rest2FlowValue + rest3FlowValue;
            if (restSumValue < columnFlowValue) {
                return MethodUIResources.AFT_Message_ColumnFlowLarger;
            } else {
                //OKの場合
                return string.Empty;
            }
        }
        /// <summary>
        /// NaN marks a value that was not found. The message is returned only when both pressures
        /// are found and the APC pressure is strictly above the injector pressure, so equal values
        /// or a missing value give an empty string.
        /// </summary>
        protected string CheckAPCPressHigher(
            string apcPressID,
            string injPressID) {

            var apc = double.NaN;
            var inj = double.NaN;

            var uiValue = this._service.Find(apcPressID, MethodViewModelStruct);
            if (uiValue != null) {
                apc = (uiValue as Calvetix.GCGenericUI.IViewModelDouble).Value;
            }
            uiValue = this._service.Find(injPressID, MethodViewModelStruct);
            if (uiValue != null) {
                inj = (uiValue as Calvetix.GCGenericUI.IViewModelDouble).Value;
            }

            if ((!double.IsNaN(apc)) && (!double.IsNaN(inj))) {
                if (apc > inj) {
                    return MethodUIResources.AFT_Message_APCPressHigher;
                } else {
                    //OKの場合は空文字を返す
                    return string.Empty;
                }
            } else {
                return string.Empty;
            }
        }
        /// <summary>
        /// A missing item leaves restPoint as NaN, and NaN &gt; 30 is false, so a missing value
        /// passes. A value of 30 passes and 30.5 returns the message.
        /// </summary>
        protected string CheckExcessiveFluctuation(string restFlowID) {
            var restPoint = double.NaN;

            var uiValue = this._service.Find(restFlowID, MethodViewModelStruct);
            if (uiValue != null) {
                restPoint = (uiValue as Calvetix.GCGenericUI.IViewModelDouble).Value;
            }

            if (restPoint > 30) {
                return MethodUIResources.AFT_Message_ExcessiveFluctuation;
            } else {
                //OKの場合は空文字を返す
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns true only when both values are found and the injector pressure is strictly below
        /// the APC pressure, for example 100 against 150. The warning text is set only when the
        /// injector pressure is higher. Equal pressures or a missing value give false with an empty
        /// message, so callers must check the return value and not just the message.
        /// </summary>
        protected bool CheckInjPressHigher(
            string injPressID,
            string apcPressID,
            out string warningMsg) {
            warningMsg = string.Empty;
            bool returnValue = true;
            var inj = double.NaN;
            var apc = double.NaN;

            var uiValue = this._service.Find(injPressID, MethodViewModelStruct);
            if (uiValue != null) {
                inj = (uiValue as Calvetix.GCGenericUI.IViewModelDouble).Value;
            }
            uiValue = this._service.Find(apcPressID, MethodViewModelStruct);
            if (uiValue != null) {
                apc = (uiValue as Calvetix.GCGenericUI.IViewModelDouble).Value;
            }

            if ((!double.IsNaN(inj)) && (!double.IsNaN(apc))) {
                if (inj > apc) {
                    warningMsg = MethodUIResources.AFT_Message_InjPressHigher;
                    returnValue = false;
                } else if (inj < apc) {
                    warningMsg = string.Empty;
                    returnValue = true;
                } else {
                    warningMsg = string.Empty;
                    returnValue = false;
                }
            } else {
                warningMsg = string.Empty;
                returnValue = false;
            }
            return returnValue;
        }

        /// <summary>
        /// Follows the same pattern as CheckAPCPressHigher, but compares the switching pressure
        /// with the injector pressure. A message is returned only when both are found and the
        /// switching pressure is strictly greater.
        /// </summary>
        protected string CheckSwPressHigher(
            string swPressID,
            string injPressID) {

            var sw = double.NaN;
            var inj = double.NaN;

            var uiValue = this._service.Find(swPressID, MethodViewModelStruct);
            if (uiValue != null) {
                sw = (uiValue as Calvetix.GCGenericUI.IViewModelDouble).Value;
            }
            uiValue = this._service.Find(injPressID, MethodViewModelStruct);
            if (uiValue != null) {
                inj = (uiValue as Calvetix.GCGenericUI.IViewModelDouble).Value;
            }

            if ((!double.IsNaN(sw)) && (!double.IsNaN(inj))) {
                if (sw > inj) {
                    return MethodUIResources.AFT_Message_SwPressHigher;
                } else {
                    //OKの場合は空文字を返す
                    return string.Empty;
                }
            } else {
                return string.Empty;
            }
        }
    }
}
