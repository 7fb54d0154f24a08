/*
 * Holds the argument and the latest result of a system check as key-value data, and serves it as a
 * UC resource under the identifier "SystemCheck". The constructor stores the command provider and
 * logger, then calls Initialize to create both data fields. UpdateResult runs the provider's
 * result-request command and stores the returned report XML in SystemCheckResult. CreateChanged
 * builds a sibling instance around the same provider and logger, while GetResources wraps this
 * instance.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.GC2030DirectControl;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCKeyValue;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.GCDriver.GC2030.GCControl {
    public class GCZSystemCheckResourceData 
        : StructDataBase<GCZSystemCheckResourceData>
        ,IKeyValueResourceProvider{

        #region Fields

        private GCZCommandProvider _commandProvider;
        private ILogger _logger;

        public static readonly string ID = "SystemCheck";

        #endregion

        #region Properties

        public SystemCheckArgData SystemCheckArgument { get; private set; }

        public StringData SystemCheckResult { get; private set; }

        #endregion

        public GCZSystemCheckResourceData(GCZCommandProvider commandProvider, ILogger logger):
            base(ID, ID, true, false)
        {
            _commandProvider = commandProvider;
            _logger = logger;

            Initialize();
        }

        #region Methods

        public override IIDData CreateChanged(IValueAbstruct value) {
            // The copy shares this instance's command provider and logger, and only then takes the
            // changed value through Update.
            GCZSystemCheckResourceData data = new GCZSystemCheckResourceData(_commandProvider, _logger);
            data.Update(value);

            return data;
        }

        private void Initialize() {
            this.SystemCheckArgument = new SystemCheckArgData("SystemCheckArg");
            this.SystemCheckResult = new StringData("Result", "Result", string.Empty, true, false);
        }

        /// <summary>
        /// 最新のシステムチェック結果情報を反映します
        /// </summary>
        public void UpdateResult() {
            var commands = _commandProvider.GetCommandCollection();

            var resultCommand 
                = commands.FirstOrDefault(one => one.GetID() == SystemCheckResultRequest.ID_SYSTEMCHECK_REQ_RESULT);

            // Each failure check from here on logs an error and returns, so SystemCheckResult
            // keeps whatever value it held before.
            if (resultCommand == null) {
                _logger.LogMessage(ELogLevel.Error, "No Command to get result.");
                return;
            }

            ICommandResult result = resultCommand.Execute();

            if (result.IsOK() == false) {
                _logger.LogMessage(ELogLevel.Error, "Failed to get asystem check result.");
                return;
            }

            // A response of any other type is handled like a failed command.
            ICommandResponseSystemCheck response = result.GetResponse() as ICommandResponseSystemCheck;
            if (response == null) {
                _logger.LogMessage(ELogLevel.Error, "Result type was not correct.");
                return;
            }

            string xml = response.GetReportXML();

            this.SystemCheckResult.UpdateByStringValue(xml);
        }

        #endregion

        #region IKeyValueResourceProvider メンバ

        public List<string> GetIdentifiers() {
            return new List<string>() { ID };
        }

        public Calvetix.UniversalControl.ResourceInterfaces.IUCResources GetResources(string identifer) {
            if (identifer == ID) {
                // A new wrapper around this instance is built on every call, and any other
                // identifier gets null.
                return new UCResources(new DefaultValueConverter(), this);
            }
            return null;
        }

        #endregion
    }
}
