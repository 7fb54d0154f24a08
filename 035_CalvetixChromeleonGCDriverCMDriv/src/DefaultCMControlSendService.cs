/*
 * Handles SendReceive text from the DDK by parsing it into a SendReceiveCommand and dispatching on
 * its type. For request-response and direct-control commands, it builds a control interface for
 * one module ID, applies the config XML, runs the request and disposes the interface. For
 * auto-config, it asks the auto-config interface for detected devices and builds an XML response.
 * The package key given at construction is shared by every call and selects what UCCreator builds.
 * Request and control failures are logged and become an empty string, while auto-config failures
 * become a failed-response XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dionex.Chromeleon.DDK;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.CMDataHelper;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.UniversalControl.AutoConfigControlInterfaces;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    #region 18. DIを直接制御するためのサービス

    /// <summary>
    /// 【規範書】CMからの情報を受信する
    /// </summary>
    public class DefaultCMControlSendService : ICMControlSendReceive
    {
        /// <summary>
        /// 【規範書】
        /// </summary>
        private string _packageKey = string.Empty;

        /// <summary>
        /// Used by the private handlers to record exceptions instead of rethrowing them to the DDK
        /// caller.
        /// </summary>
        DriverLogger _logger;

        /// <summary>
        /// 【規範書】コンストラクト
        /// </summary>
        /// <param name="packageKey">パッケージKey</param>
        public DefaultCMControlSendService(string packageKey)
        {
            _logger = new DriverLogger(this, string.Empty);
            this._packageKey = packageKey;
        }

        /// <summary>
        /// 【規範書】Response取得
        /// </summary>
        /// <param name="ddk">DDKパッケージ</param>
        /// <param name="inputString">SendReceiveコマンド</param>
        /// <returns>Response</returns>
        public string DoSendReceive(IDDK ddk, string inputString)
        {
            // Null or empty input returns an empty string without parsing; the ddk parameter is
            // not used anywhere in this method.
            if (string.IsNullOrEmpty(inputString)) {
                return string.Empty;
            }
            // Any command type other than the three handled below falls through to an empty
            // string.
            SendReceiveCommand command = new SendReceiveCommand(inputString);
            if (command.Command == SendReceiveCommandType.UCRequest)
            {
                return this.RequestResponse(command.ModuleID, command.Argument);
            }
            else if (command.Command == SendReceiveCommandType.AutoConfig)
            {
                return this.PerformAutoConfig(command.Argument);
            }
            else if (command.Command == SendReceiveCommandType.UCCommand)
            {
                return this.DoDirectControl(command.ModuleID, command.Argument);
            }
            return string.Empty;
        }

        /// <summary>
        /// 【規範書】報告受付
        /// </summary>
        /// <param name="moduleID">モジュールID</param>
        /// <param name="input">入力</param>
        /// <returns>報告情報</returns>
        private string RequestResponse(string moduleID, string input)
        {
            // Without a package key or module ID, UCCreator cannot be asked for an interface, so
            // an empty string is returned as "no answer".
            if (string.IsNullOrEmpty(_packageKey) || string.IsNullOrEmpty(moduleID))
            {
                return string.Empty;
            }
            try
            {
                UCCreator ucCreator = new UCCreator(this._packageKey);
                // The as cast gives null if the created interface is not IUCControlDeviceControl.
                // The following call then throws NullReferenceException, which the general catch
                // logs as a warning.
                IUCControlDeviceControl control = ucCreator.CreateControlIF(moduleID) as IUCControlDeviceControl;
                ConfigRequestResponse parsedInput = ConfigRequestResponse.Parse(input);
                // The config XML from the same input is applied before the request, so the request
                // runs against that configuration.
                control.SetConfigSettings(parsedInput.ConfigXml);
                string ret;
                control.DoRequestResponse(parsedInput.XmlRequest, out ret);
                IDisposable dis = control as IDisposable;
                if (dis != null)
                {
                    dis.Dispose();
                }
                return ret;
            }
            catch (UCControlException ex)
            {
                // UCControlException is logged at Error level and any other exception at Warning.
                // Both fall through to the empty return.
                this._logger.LogMessage(EAuditLevel.Error, ex.Message, ex);
            }
            catch (Exception ex)
            {
                this._logger.LogMessage(EAuditLevel.Warning, ex.Message, ex);
            }
            return string.Empty;
        }

        /// <summary>
        /// 【規範書】制御する
        /// </summary>
        /// <param name="moduleID">モジュールID</param>
        /// <param name="input">入力</param>
        /// <returns>報告情報</returns>
        private string DoDirectControl(string moduleID, string input)
        {
            // Same guard as RequestResponse: a missing package key or module ID returns empty
            // before anything is created.
            if (string.IsNullOrEmpty(_packageKey) || string.IsNullOrEmpty(moduleID))
            {
                return string.Empty;
            }
            try
            {
                UCCreator ucCreator = new UCCreator(this._packageKey);
                IUCControlDeviceControl control = ucCreator.CreateControlIF(moduleID) as IUCControlDeviceControl;
                ConfigRequestResponse parsedInput = ConfigRequestResponse.Parse(input);

                control.SetConfigSettings(parsedInput.ConfigXml);
                // Direct control produces no reply, so the method returns an empty string whether
                // it succeeds or fails.
                control.DoDirectControl(parsedInput.XmlRequest);
                IDisposable dis = control as IDisposable;
                if (dis != null)
                {
                    dis.Dispose();
                }
            }
            catch (UCControlException ex)
            {
                this._logger.LogMessage(EAuditLevel.Error, ex.Message, ex);
            }
            catch (Exception ex)
            {
                this._logger.LogMessage(EAuditLevel.Warning, ex.Message, ex);
            }
            return string.Empty;
        }

        /// <summary>
        /// 【規範書】スタートアップ情報を取得する
        /// </summary>
        /// <param name="input">AutoConfig情報</param>
        /// <returns>報告情報</returns>
        private string PerformAutoConfig(string input)
        {
            // Every exception in this block, including a null auto-config interface, is turned
            // into a failed-response XML carrying the exception message instead of propagating.
            try
            {
                // 入力情報
                string inputDeviceSequence = input;

                UCCreator ucCreator = new UCCreator(this._packageKey);

                IUCAutoConfigControlIF control = ucCreator.CreateAutoConfigIF() as IUCAutoConfigControlIF;
                // The input text is passed unchanged; the interface then reports two parallel
                // arrays, device IDs and their config strings.
                control.SetAutoConfigInfo(inputDeviceSequence);

                string[] deviceIDSequence;
                string[] configSequence;

                control.GetDeviceInformation(out deviceIDSequence, out configSequence);
                string inletDeviceID = string.Empty;
                string inletDeviceAddress = string.Empty;

                var deviceDictonary = new Dictionary<string, IUCConfigIFAutoCFGBase>();
                // Only index pairs present in both arrays are used; for example, 3 IDs and 2
                // configs process indices 0 and 1 only. An ID whose interface is not
                // IUCConfigIFAutoCFGBase is skipped. A repeated ID makes Dictionary.Add throw,
                // which ends in a failed response.
                for (int i = 0; i < Math.Min(deviceIDSequence.Count(), configSequence.Count()); i++)
                {
                    var cmdevID = deviceIDSequence[i];
                    var configInterface = ucCreator.CreateConfigIForCombinedConfigIFByAutoConfigID(cmdevID) as IUCConfigIFAutoCFGBase;
                    if (configInterface != null)
                    {
                        configInterface.SetAutoConfigSettings(configSequence[i]);
                        deviceDictonary.Add(cmdevID, configInterface);
                    }
                }

                // Inlet情報を探す
                var inletOne = deviceDictonary.Where(one => one.Value is IUCConfigIFCombinedConfig).FirstOrDefault().Value as IUCConfigIFBase;
                if (inletOne == null)
                {
                    // Falls back to the first entry that is at least IUCConfigIFBase.
                    inletOne = deviceDictonary.Where(one => one.Value is IUCConfigIFBase).FirstOrDefault().Value as IUCConfigIFBase;
                }

                if (inletOne != null)
                {
                    IUCConnectionInfo deviceInfo;
                    inletOne.GetConnectionInfo(out deviceInfo);
                    // If no inlet entry or connection info is found, the inlet type and address
                    // stay empty strings in the response.
                    if (deviceInfo != null)
                    {
                        inletDeviceID = deviceInfo.Type;
                        inletDeviceAddress = deviceInfo.Address;
                    }
                }

                var entryList = new List<AutoConfigResponseEntry>();
                int confNo = 0;
                foreach (var pair in deviceDictonary)
                {
                    var deviceID = pair.Key;
                    string configSettings;
                    pair.Value.GetConfigSettings(out configSettings);
                    confNo++;

                    // Each entry records its device ID, current config settings and whether it is
                    // a combined config.
                    bool isCombined = pair.Value is IUCConfigIFCombinedConfig;
                    entryList.Add(new AutoConfigResponseEntry(deviceID, configSettings, isCombined));
                }

                // The response carries the inlet type and address plus every entry that was added
                // to the dictionary.
                var response = new AutoConfigResponse(inletDeviceID, inletDeviceAddress, entryList);
                return response.ToXML();
            }
            catch (Exception ex)
            {
                var response = AutoConfigResponse.CreateFailedresponse(ex.Message);
                return response.ToXML();
            }
        }
    }

    #endregion
}
