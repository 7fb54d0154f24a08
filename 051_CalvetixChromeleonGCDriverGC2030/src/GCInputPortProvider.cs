/*
 * Wraps an input-port provider together with the sample lines it serves. Callers use IsThis to
 * pick the provider for a line, then raise or clear its remote-start flag through Update(true) or
 * Update(false).
 */
using Calvetix.ChromeleonGCDriver.DriverEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using Dionex.Chromeleon.DDK;

namespace Calvetix.ChromeleonGCDriver.GC2030.Driver
{
    class GCInputPortProvider
    {
        IInputPort_Provider _provider;
        List<ERemotePortLineNo> _sampleLines = new List<ERemotePortLineNo>();

        public GCInputPortProvider(IInputPort_Provider provider, List<ERemotePortLineNo> sampleLines)
        {
            _provider = provider;
            // The lines are copied into this object's own list, so later changes to the caller's
            // list do not affect it. A null list makes AddRange throw.
            _sampleLines.AddRange(sampleLines);
        }

        public bool IsThis(ERemotePortLineNo sampleLineNo)
        {
            return _sampleLines.Contains(sampleLineNo);
        }

        public void NotifyRemoteStart()
        {
            _provider.Update(true);
        }

        public void NotifyClearRemoteStartFlag()
        {
            _provider.Update(false);
        }
    }
}
