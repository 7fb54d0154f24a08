/*
 * Registers a SystemCheck_Option structure on the device when the factory is created. The
 * structure holds five writable boolean flags and a writable operator string of up to 40
 * characters, and the getters expose them. Every flag starts at 0 and the operator starts empty.
 * Help texts come from the PropertyHelp resources, keyed by the structure ID joined to each child
 * ID.
 */
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.CMDriver.Resources;

namespace Calvetix.ChromeleonLCDriver.CMDriver.SystemCheck
{
    internal class OptionPropertyFactory
    {
        #region private
        /// <summary>
        /// Used both as the structure name on the device and as the prefix of every child help-text
        /// key.
        /// </summary>
        private static readonly string OptionID = "SystemCheck_Option";

        private static readonly string DetectorWavelengthID = "DetectorWavelength";
        private static readonly string ConsumableID = "Consumable";
        private static readonly string LCCheckID = "LCCheck";
        private static readonly string DetailID = "Detail";
        private static readonly string LogID = "Log";
        private static readonly string OperatorID = "Operator";

        /// <summary>
        /// Joins the structure ID and a child ID; for LogID this gives the help key
        /// SystemCheck_Option_Log.
        /// </summary>
        private static readonly string KeyFormat = "{0}_{1}";

        private IDDK _ddk;
        private ICMDevice _device;
        private IIntProperty _detectorWavelenth;
        private IIntProperty _consumable;
        private IIntProperty _lcCheck;
        private IIntProperty _detail;
        private IIntProperty _log;
        private IStringProperty _operator;
        #endregion

        /// <summary>コンストラクタです。</summary>
        /// <param name="ddk">DDKを指定します。</param>
        /// <param name="device">Deviceを指定します。</param>
        public OptionPropertyFactory(IDDK ddk, ICMDevice device)
        {
            _ddk = ddk;
            _device = device;

            // Create reads _ddk and _device, so both must be assigned before this call.
            Create();
        }
        /// <summary>リソースを作成します。</summary>
        private void Create()
        {
            // The structure is created on the device itself, and its help text is looked up under
            // the bare OptionID key.
            IStruct option = _device.AsIDevice().CreateStruct(OptionID, PropertyHelp.ResourceManager.GetString(OptionID));

            // The false label is passed before the true label, so value 0 shows DefaultFalseLabel
            // and 1 shows DefaultTrueLabel.
            _detectorWavelenth = option.CreateBooleanProperty(
                DetectorWavelengthID,
                GetChildHelpText(DetectorWavelengthID),
                Properties.Resources.DefaultFalseLabel,
                Properties.Resources.DefaultTrueLabel);
            // Made writeable so the flag can be set from outside the driver, then Update(0) gives
            // it the false state as its starting value.
            _detectorWavelenth.Writeable = true;
            _detectorWavelenth.Update(0);

            _consumable = option.CreateBooleanProperty(
                ConsumableID,
                GetChildHelpText(ConsumableID),
                Properties.Resources.DefaultFalseLabel,
                Properties.Resources.DefaultTrueLabel);
            _consumable.Writeable = true;
            _consumable.Update(0);

            _lcCheck = option.CreateBooleanProperty(
                LCCheckID,
                GetChildHelpText(LCCheckID),
                Properties.Resources.DefaultFalseLabel,
                Properties.Resources.DefaultTrueLabel);
            _lcCheck.Writeable = true;
            _lcCheck.Update(0);

            _detail = option.CreateBooleanProperty(
                DetailID,
                GetChildHelpText(DetailID),
                Properties.Resources.DefaultFalseLabel,
                Properties.Resources.DefaultTrueLabel);
            _detail.Writeable = true;
            _detail.Update(0);

            _log = option.CreateBooleanProperty(
                LogID,
                GetChildHelpText(LogID),
                Properties.Resources.DefaultFalseLabel,
                Properties.Resources.DefaultTrueLabel);
            _log.Writeable = true;
            _log.Update(0);

            // The operator property's type caps its text at 40 characters, and Update("") starts
            // it empty.
            ITypeString operatorType = _ddk.CreateString(40);
            _operator = option.CreateProperty(OperatorID, GetChildHelpText(OperatorID), operatorType);
            _operator.Writeable = true;
            _operator.Update("");
        }
        /// <summary>リソースの説明を取得します。</summary>
        /// <param name="id">リソースのIDを指定します。</param>
        /// <returns>指定リソースのヘルプテキスト</returns>
        private string GetChildHelpText(string id)
        {
            // The lookup key is built with KeyFormat, for example SystemCheck_Option_Operator for
            // the operator property.
            return PropertyHelp.ResourceManager.GetString(string.Format(KeyFormat, OptionID, id));
        }

        /// <summary>DetectorWavelength(波長検査[Label])ボタンです。</summary>
        public IIntProperty DetectorWavelenth { get { return _detectorWavelenth; } }
        /// <summary>Consumable(消耗品交換[Label])ボタンです。</summary>
        public IIntProperty Consumable { get { return _consumable; } }
        /// <summary>LCCheck(LC動作保証検査[Label])ボタンです。</summary>
        public IIntProperty LCCheck { get { return _lcCheck; } }
        /// <summary>Detail([Detail])ボタンです。</summary>
        public IIntProperty Detail { get { return _detail; } }
        /// <summary>Log(ログ作成[Label])ボタンです。</summary>
        public IIntProperty Log { get { return _log; } }
        /// <summary>担当者([Label])ボタンです。</summary>
        public IStringProperty Operator { get { return _operator; } }
    }
}
