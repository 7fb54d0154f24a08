/*
 * Carries text commands between Chromeleon and the instrument's control interfaces. DoSendReceive
 * parses the input into a command and routes it to a request/response exchange, a direct control
 * call or an automatic configuration query. The first two create a fresh control interface for the
 * module from the package key, apply the configuration XML carried in the input, run the request
 * and dispose the interface. Most failures are logged and reported back as an empty string.
 * Auto-configuration failures are instead returned as XML carrying the error message.
 */
using System;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.DataHelper;
using Dionex.Chromeleon.DDK;
using Calvetix.UniversalControl.AutoConfigControlInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// CMに対する通信機能クラス
    /// </summary>
    public class DefaultCMControlSendService : ICMControlSendReceive
    {
        private DriverLogger _logger;
        /// <summary>
        /// The package key given to the constructor is used for every control interface this
        /// service creates.
        /// </summary>
        private string _packageKey = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="packageKey">パッケージキー</param>
        public DefaultCMControlSendService(string packageKey)
        {
            _logger = new DriverLogger(this, string.Empty);
            _packageKey = packageKey;
        }

        /// <summary>
        /// 送受信機能。（デバイスコントロールを使用)
        /// </summary>
        /// <param name="ddk">ChromeleonのDDKオブジェクト</param>
        /// <param name="inputString">入力文字</param>
        /// <returns>応答文字列</returns>
        public string DoSendReceive(IDDK ddk, string inputString)
        {
            // Null or empty input gets an empty reply without being parsed.
            if(string.IsNullOrEmpty(inputString)){ return string.Empty; }

            SendReceiveCommand command = new SendReceiveCommand(inputString);
            if (command.Command == SendReceiveCommandType.UCRequest)
            {
                return RequestResponse(command.ModuleID, command.Argument);
            }
            else
            {
                if (command.Command == SendReceiveCommandType.AutoConfig)
                {
                    return PerformAutoConfig(command.Argument);
                }
                if (command.Command == SendReceiveCommandType.UCCommand)
                {
                    return DoDirectControl(command.ModuleID, command.Argument);
                }
            }

            // A command of any other type gets an empty reply.
            return string.Empty;
        }

        /// <summary>
        /// The input holds both the configuration XML and the request XML. The interface is
        /// configured first, so the request runs against that configuration, and the XML it outputs
        /// is the reply.
        /// </summary>
        private string RequestResponse(string moduleID, string input)
        {
            if (string.IsNullOrEmpty(_packageKey) || string.IsNullOrEmpty(moduleID)) { return string.Empty; }

            try
            {
                UCCreator creator = new UCCreator(_packageKey);
                // If the module's interface is not a device control, the cast yields null and the
                // next call throws; the general handler below logs that at Error level and the
                // reply is empty.
                IUCControlDeviceControl deviceControlIF = creator.CreateControlIF(moduleID) as IUCControlDeviceControl;
                ConfigRequestResponse configRequestResponse = ConfigRequestResponse.Parse(input);
                deviceControlIF.SetConfigSettings(configRequestResponse.ConfigXml);
                string outputXml;
                deviceControlIF.DoRequestResponse(configRequestResponse.XmlRequest, out outputXml);
                (deviceControlIF as IDisposable)?.Dispose();
                return outputXml;
            }
            catch(UCControlException ucex)
            {
                // Errors reported by the control interface are logged at Message level, while any
                // other exception is logged as Error.
                this._logger.LogMessage(EAuditLevel.Message, ucex.Message, ucex);
            }
            catch (Exception ex)
            {
                _logger.LogMessage(EAuditLevel.Error, ex.Message, ex);
            }
            return string.Empty;
        }

        /// <summary>
        /// Same sequence as RequestResponse, but the request is sent as a command with no output,
        /// so the reply is always an empty string.
        /// </summary>
        private string DoDirectControl(string moduleID, string input)
        {
            if (string.IsNullOrEmpty(_packageKey) || string.IsNullOrEmpty(moduleID)) { return string.Empty; }

            try
            {
                UCCreator creator = new UCCreator(_packageKey);
                IUCControlDeviceControl deviceControlIF = creator.CreateControlIF(moduleID) as IUCControlDeviceControl;
                ConfigRequestResponse configRequestResponse = ConfigRequestResponse.Parse(input);
                deviceControlIF.SetConfigSettings(configRequestResponse.ConfigXml);
                deviceControlIF.DoDirectControl(configRequestResponse.XmlRequest);
                (deviceControlIF as IDisposable)?.Dispose();
            }
            catch (UCControlException ucex)
            {
                this._logger.LogMessage(EAuditLevel.Message, ucex.Message, ucex);
            }
            catch (Exception ex)
            {
                _logger.LogMessage(EAuditLevel.Error, ex.Message, ex);
            }
            return string.Empty;
        }

       /// <summary>
       /// The input is passed to SetAutoConfigInfo, while the interface itself is created with the
       /// service's own package key. The connection and ID arrays found are turned into XML.
       /// </summary>
       private string PerformAutoConfig(string input)
        {
            try
            {
                string packageKey = input;
                IUCAutoConfigControlIF deviceControlIF = new UCCreator(_packageKey).CreateAutoConfigIF() as IUCAutoConfigControlIF;
                if (deviceControlIF == null) { return string.Empty; }
                deviceControlIF.SetAutoConfigInfo(packageKey);
                string[] conn, id;
                deviceControlIF.GetDeviceInformation(out conn, out id);
                AutoConfiguration result = new AutoConfiguration(conn, id);
                return result.ToXmlString();
            }
            catch (Exception ex)
            {
                _logger.LogMessage(EAuditLevel.Error, ex.Message, ex);
                // Unlike the other commands, a failure here still yields XML, built from the
                // exception message, so the caller gets the error text.
                AutoConfiguration result = new AutoConfiguration(ex.Message);
                return result.ToXmlString();
            }
        }
    }
}
