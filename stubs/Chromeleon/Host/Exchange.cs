// Stands in for the host's driver kit: what links a configuration plug-in and a remote start input to the driver.
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Hosting;
using Dionex.Chromeleon.Symbols;

namespace Dionex.Chromeleon.DDK.ConfigParser
{
    /// <summary>
    /// Passes a configuration plug-in's requests to the OnSendReceive of a driver that answers the dialog alone, as the
    /// data system's driver engine for a configuration does: each request on a thread of its own that ends with it (the
    /// first makes the driver). Dispose ends that driver with what it holds (lets go of it and collects it; a named mutex
    /// it took for the instrument, owned by a thread that has ended, is then gone), so that the instrument's own driver may start.
    /// </summary>
    internal class ConfigDriverExchange : IConfigDriverExchange, IConfigSendReceive, IDisposable
    {
        private readonly DDKHost _host;
        private Func<IDriverSendReceive> _newDriver;
        private IDriverSendReceive _driver;

        public ConfigDriverExchange(DDKHost host, Func<IDriverSendReceive> newDriver, IWin32Window parentWindow)
        {
            _host = host;
            _newDriver = newDriver;
            ParentWindow = parentWindow ?? new NoWindow();
        }

        public IWin32Window ParentWindow { get; }

        public void SendReceiveEx(string input, out string output)
        {
            string answer = string.Empty;
            ExceptionDispatchInfo failure = null;
            var request = new Thread(() =>
            {
                try
                {
                    _driver = _driver ?? _newDriver?.Invoke();
                    if (_driver != null) { _driver.OnSendReceive(_host, input, out answer); }
                }
                catch (Exception e)
                {
                    failure = ExceptionDispatchInfo.Capture(e);
                }
            });
            request.Start();
            request.Join();
            failure?.Throw();
            output = answer;
        }

        public void Dispose()
        {
            _newDriver = null;
            _driver = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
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
