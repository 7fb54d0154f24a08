using System.Text;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using RP = Calvetix.ChromeleonGCDriver.CMDriver.Resources.PropertyHelp;

namespace Calvetix.ChromeleonGCDriver.CMDriver.SystemCheck
{
    /// <summary>
    /// System Check Option Channel関連
    /// </summary>
    internal class OptionPropertyFactory
    {
        /// <summary>
        /// Option識別用ID
        /// </summary>
        static readonly string OptionID = "SystemCheck_Option";

        /// <summary>
        /// チャネルOption-Detector Wavelength識別用ID
        /// </summary>
        static readonly string DetectorWavelengthID = "DetectorWavelength";
        /// <summary>
        /// チャネルOption-Consumable識別用ID
        /// </summary>
        static readonly string ConsumableID = "Consumable";
        /// <summary>
        /// チャネルOption-LCCheck識別用ID
        /// </summary>
        static readonly string LCCheckID = "LCCheck";
        /// <summary>
        /// チャネルOption-Detail識別用ID
        /// </summary>
        static readonly string DetailID = "Detail";
        /// <summary>
        /// チャネルOption-Log識別用ID
        /// </summary>
        static readonly string LogID = "Log";
        /// <summary>
        /// チャネルOption-Operator識別用ID
        /// </summary>
        static readonly string OperatorID = "Operator";

        /// <summary>
        /// キーフォーマット
        /// </summary>
        static readonly string KeyFormat = "{0}_{1}";

        /// <summary>
        /// DDKパッケージ
        /// </summary>
        IDDK _ddk;

        /// <summary>
        /// DDKのデバイス
        /// </summary>
        ICMDevice _device;

        /// <summary>
        /// Detector Wavelengthプロパティ
        /// </summary>
        IIntProperty _detectorWavelenth;
        /// <summary>
        /// Consumableプロパティ
        /// </summary>
        IIntProperty _consumable;
        /// <summary>
        /// LC Checkプロパティ
        /// </summary>
        IIntProperty _lcCheck;
        /// <summary>
        /// Detailプロパティ
        /// </summary>
        IIntProperty _detail;
        /// <summary>
        /// Logプロパティ
        /// </summary>
        IIntProperty _log;
        /// <summary>
        /// Operatorプロパティ
        /// </summary>
        IStringProperty _operator;

        /// <summary>
        /// Channelプロパティ構築クラス
        /// </summary>
        /// <param name="ddk">DDKパッケージ</param>
        /// <param name="device">CMDevice</param>
        public OptionPropertyFactory(IDDK ddk, ICMDevice device)
        {
            this._ddk = ddk;
            this._device = device;
            // Creation runs inside the constructor, so the device's IDevice view must already be
            // usable when this object is built.
            this.Create();
        }

        /// <summary>
        /// プロパティを作成する
        /// </summary>
        void Create()
        {
            // All option properties are children of one struct created on this device.
            IDevice device = this._device.AsIDevice();
            // The struct is named by OptionID, and its help text is the resource stored under that
            // same key.
            var optiinStruct = device.CreateStruct(OptionID, RP.ResourceManager.GetString(OptionID));

            // Each switch is created as a boolean property but held as IIntProperty, with false
            // and true labels from the driver resources.
            this._detectorWavelenth = optiinStruct.CreateBooleanProperty(DetectorWavelengthID, this.GetChildHelpText(DetectorWavelengthID),
               Properties.Resources.DefaultFalseLabel, Properties.Resources.DefaultTrueLabel);
            // Writeable is set right after creation so clients can change the switch. Update(0)
            // gives it a defined starting value of 0.
            this._detectorWavelenth.Writeable = true;
            this._detectorWavelenth.Update(0);

            // Same pattern as the detector wavelength switch: a writable boolean starting at 0,
            // with help text from the "SystemCheck_Option_Consumable" resource key.
            this._consumable = optiinStruct.CreateBooleanProperty(ConsumableID, this.GetChildHelpText(ConsumableID),
                Properties.Resources.DefaultFalseLabel, Properties.Resources.DefaultTrueLabel);
            this._consumable.Writeable = true;
            this._consumable.Update(0);

            // Same pattern again for the LC check switch, with help text from the
            // "SystemCheck_Option_LCCheck" key.
            this._lcCheck = optiinStruct.CreateBooleanProperty(LCCheckID, this.GetChildHelpText(LCCheckID),
               Properties.Resources.DefaultFalseLabel, Properties.Resources.DefaultTrueLabel);
            this._lcCheck.Writeable = true;
            this._lcCheck.Update(0);

            // Same pattern for the detail switch, with help text from the
            // "SystemCheck_Option_Detail" key.
            this._detail = optiinStruct.CreateBooleanProperty(DetailID, this.GetChildHelpText(DetailID),
               Properties.Resources.DefaultFalseLabel, Properties.Resources.DefaultTrueLabel);
            this._detail.Writeable = true;
            this._detail.Update(0);

            // Same pattern for the log switch, the last of the five boolean properties.
            this._log = optiinStruct.CreateBooleanProperty(LogID, this.GetChildHelpText(LogID),
               Properties.Resources.DefaultFalseLabel, Properties.Resources.DefaultTrueLabel);
            this._log.Writeable = true;
            this._log.Update(0);

            // The string type comes from the DDK package, not the device, and takes 40 as its
            // length argument.
            var stringtype = this._ddk.CreateString(40);
            // Unlike the switches, the operator is built with the general CreateProperty and the
            // string type above.
            this._operator = optiinStruct.CreateProperty(OperatorID, this.GetChildHelpText(OperatorID), stringtype);
            this._operator.Writeable = true;
            // Starts as an empty string, so readers get a defined value before anything is
            // written.
            this._operator.Update("");
        }

        /// <summary>
        /// Builds the resource key from OptionID and the child ID; for example, "Log" gives
        /// "SystemCheck_Option_Log". ResourceManager.GetString returns null when the key is
        /// missing.
        /// </summary>
        string GetChildHelpText(string id)
        {
            return RP.ResourceManager.GetString(string.Format(KeyFormat, OptionID, id));
        }

        /// <summary>
        /// Detector Wavelength
        /// </summary>
        public IIntProperty DetectorWavelenth
        {
            // Each getter returns the instance created in Create, so callers all share the same
            // DDK property objects.
            get
            {
                return this._detectorWavelenth;
            }
        }
        /// <summary>
        /// consumable
        /// </summary>
        public IIntProperty Consumable
        {
            get
            {
                return this._consumable;
            }
        }
        /// <summary>
        /// LC Check
        /// </summary>
        public IIntProperty LCCheck
        {
            get
            {
                return this._lcCheck;
            }
        }
        /// <summary>
        /// Detail
        /// </summary>
        public IIntProperty Detail
        {
            get
            {
                return this._detail;
            }
        }
        /// <summary>
        /// Log
        /// </summary>
        public IIntProperty Log
        {
            get
            {
                return this._log;
            }
        }
        /// <summary>
        /// Operator
        /// </summary>
        public IStringProperty Operator
        {
            get
            {
                return this._operator;
            }
        }
    }
}
