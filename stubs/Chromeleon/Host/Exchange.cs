// Stands in for the host's driver kit: what links a configuration plug-in and a remote start input to the driver.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Hosting;
using Dionex.Chromeleon.Symbols;

namespace Dionex.Chromeleon.DDK.ConfigParser
{
    /// <summary>Passes a configuration plug-in's requests to its driver's OnSendReceive.</summary>
    internal class ConfigDriverExchange : IConfigDriverExchange, IConfigSendReceive
    {
        private readonly DDKHost _host;
        private readonly IDriverSendReceive _driver;

        public ConfigDriverExchange(DDKHost host, IDriverSendReceive driver, IWin32Window parentWindow)
        {
            _host = host;
            _driver = driver;
            ParentWindow = parentWindow ?? new NoWindow();
        }

        public IWin32Window ParentWindow { get; }

        public void SendReceiveEx(string input, out string output)
        {
            output = string.Empty;
            if (_driver != null) { _driver.OnSendReceive(_host, input, out output); }
        }

        /// <summary>No parent window: dialogs open on the desktop.</summary>
        private class NoWindow : IWin32Window
        {
            public IntPtr Handle { get { return IntPtr.Zero; } }
        }
    }
}

namespace Dionex.Chromeleon.Remoting
{
    /// <summary>A remote start input; State is what the driver last reported. No device of the host uses it.</summary>
    internal class InputPort : IInputPort_Provider
    {
        private readonly DDKHost _host;

        public InputPort(DDKHost host, string name)
        {
            _host = host;
            Name = name;
        }

        public string Name { get; }
        public IList<string> AllocatedBy { get; } = new List<string>();
        internal bool State { get; private set; }

        public void Update(bool state)
        {
            State = state;
            _host.Audit(AuditLevel.Information, "Remote input " + Name + (state ? " set" : " cleared"));
        }
    }
}
