/*
 * Fetches device serial numbers for one module through the generic-interface item "GetDeviceList".
 * The constructor builds the module's default interface, subscribes to the item's RequestResponse
 * event and keeps the item's action. Execute starts the action and polls until the event handler
 * sets _hasResult. The handler wraps the event's XML with the module's default configuration,
 * sends it through the send/receive service and collects the SerialNo values from the reply into
 * _result.
 */
using System.Collections.Generic;
using System.Threading;
using System.Xml.Linq;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.ChromeleonGCDriver.Configuration;
using Calvetix.ChromeleonGCDriver.GC2030.Configuration;
using Calvetix.ChromeleonGCDriver.CMDataHelper;

namespace Calvetix.ChromeleonGCDriver.GC2030.ConfigUI
{
    class HSSGetDeviceListCommand
    {
        private List<string> _result = new List<string>();
        private string _moduleID;
        private ISendReceiveService _sendReceiveService;
        private IUCGenericItemAction _genericItemAction;
        private string _configXML;
        private bool _hasResult = false;

        public HSSGetDeviceListCommand(string moduleID, Calvetix.ChromeleonGCDriver.GC2030.Configuration.GCConfig gcConfig, ISendReceiveService sendReceiveService)
        {
            this._moduleID = moduleID;
            this._sendReceiveService = sendReceiveService;
            IUCGenericIF hssGenericIF = gcConfig.CreateDefaultGenericIF(moduleID);
            _configXML = gcConfig.GetDefaultConfigXML(moduleID);
            // Without an interface, _genericItemAction stays null and Execute returns an empty
            // list.
            if (hssGenericIF == null)
            {
                return;
            }

            IUCGenericItemBase resultItem;
            hssGenericIF.GetItem("GetDeviceList", out resultItem);

            // If the item does not implement these interfaces, the as-casts give null. Then no
            // handler is attached or no action is kept.
            IUCGenericIFCommonControl commonControl = resultItem as IUCGenericIFCommonControl;
            if (commonControl != null)
            {
                ((IUCGenericIFCommonControlEvents)commonControl).RequestResponse += new Calvetix.UniversalControl.Types.RequestResponseEventHandler(hssGetDeviceListControl_RequestResponse);
            }

            _genericItemAction = resultItem as IUCGenericItemAction;
        }

        public List<string> Execute()
        {
            if (_genericItemAction == null)
            {
                return new List<string>();
            }

            // State is reset before the action runs, so a result left from an earlier call cannot
            // end this wait.
            _hasResult = false;
            _result.Clear();

            _genericItemAction.Execute();
            int count = 0;
            // The wait makes at most 300000 passes of Thread.Sleep(1), which is at least 300
            // seconds. On timeout, whatever has been collected is returned, possibly nothing.
            while (_hasResult == false && count < 300000)
            {
                count++;
                Thread.Sleep(1);
            }

            // The caller gets a copy, since _result is cleared for the next run.
            List<string> ret = new List<string>();
            ret.AddRange(_result);
            _result.Clear();
            _hasResult = false;
            return ret;
        }

        void hssGetDeviceListControl_RequestResponse(string xmlData)
        {
            SendReceiveCommand ir = SendReceiveCommand.CreateRequestResponseCommand(_moduleID, this._configXML, xmlData);
            string commandXml = ir.GetCommandXml();
            string response = this._sendReceiveService.SendReceive(commandXml);
            // An empty or null reply still ends the wait, with an empty list.
            if (string.IsNullOrEmpty(response))
            {
                lock (this)
                {
                    this._hasResult = true;
                    this._result.Clear();
                }
                return;
            }

            XElement root = XElement.Parse(response);
            // The reply must contain a DeviceList element. Each SerialNo inside it adds one
            // string, in document order.
            XElement commandList = root.Element("DeviceList");
            lock (this)
            {
                foreach (XElement command in commandList.Elements("SerialNo"))
                {
                    this._result.Add(command.Value);
                }
                this._hasResult = true;
            }
        }
    }
}
