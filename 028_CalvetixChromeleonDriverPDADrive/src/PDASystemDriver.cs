/*
 * Exposes a PDA detector to the Chromeleon DDK by forwarding every IDriver member and each
 * send/receive request to one inner PDADriver built in the constructor.
 */
using System;
using Dionex.Chromeleon.DDK;

namespace Calvetix.ChromeleonDriver.PDA.Driver
{
    [DriverID("Calvetix.PDA")]
    public class PDASystemDriver: IDriver, IDriverSendReceive
    {
        private PDADriver _driver;

        private IDDK _ddk;

        public PDASystemDriver()
        {
            // Hooked before PDADriver is created, so any assembly the runtime cannot find while
            // loading that type goes to PDAAssemblyResolver.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(PDAAssemblyResolver.ResolveEventHandler);
            _driver = new PDADriver();
        }

        string IDriver.Configuration
        {
            get
            {
                return _driver.Configuration;
            }
            set
            {
                _driver.Configuration = value;
            }
        }

        void IDriver.Connect()
        {
            _driver.Connect();
        }

        void IDriver.Disconnect()
        {
            _driver.Disconnect();
        }

        void IDriver.Exit()
        {
            _driver.Exit();
        }

        void IDriver.Init(IDDK ddk)
        {
            _ddk = ddk;
            _driver.Init(ddk);
        }

        public void OnSendReceive(IDDK cmDDK, string inputString, out string outputString)
        {
            // The inner driver's return value becomes the reply as is.
            outputString = _driver.OnSendReceive(cmDDK, inputString);
        }
    }
}
