/*
 * Routes remote-start notifications to the GC input port providers by line number, and checks each
 * sample's injection volume and vial position against limits kept per injector before a run.
 * GCInputPortList keeps its own copy of the provider list. For each line number it forwards the
 * call to the first provider that claims that number. The validator holds limits registered
 * through Add and finds them by the injector's device name. It narrows the vial range when the
 * run's program sets Use3SolventVials to 1.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.DriverEngine;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonGCDriver.GC2030.Driver
{
    internal class GCInputPortList :Calvetix.ChromeleonGCDriver.DriverEngine.IInputPortList
    {
        /// <summary>
        /// Filled once in the constructor; AddRange copies the references, so later changes to the
        /// caller's list do not reach this one.
        /// </summary>
        List<GCInputPortProvider> _portProviders = new List<GCInputPortProvider>();

        public GCInputPortList(List<GCInputPortProvider> portProviders)
        {
            _portProviders.AddRange(portProviders);
        }

        /// <summary>
        /// Line numbers that no provider claims are skipped silently, and a number listed twice
        /// notifies its provider twice.
        /// </summary>
        public void NotifyRemoteStart(List<ERemotePortLineNo> sampleLineNoList)
        {
            foreach(ERemotePortLineNo sampleLineNo in sampleLineNoList)
            {
                var provider = _portProviders.FirstOrDefault(one => one.IsThis(sampleLineNo));
                if (provider != null)
                {
                    provider.NotifyRemoteStart();
                }
            }
        }

        /// <summary>
        /// Uses the same first-match lookup as NotifyRemoteStart, but clears the provider's
        /// remote-start flag instead.
        /// </summary>
        public void NotifyClearRemoteStart(List<ERemotePortLineNo> sampleLineNoList)
        {
            foreach (ERemotePortLineNo sampleLineNo in sampleLineNoList)
            {
                var provider = _portProviders.FirstOrDefault(one => one.IsThis(sampleLineNo));
                if (provider != null)
                {
                    provider.NotifyClearRemoteStartFlag();
                }
            }
        }
    }


    internal class GC2030CMInjectionValidator : Calvetix.ChromeleonGCDriver.CMDriverDevice.ICMInjectionValidator
    {
        List<InjectionInfo> _injectionInfoList = new List<InjectionInfo>();

        /// <summary>
        /// If several entries share an inject device name, Validate only ever uses the first one
        /// added.
        /// </summary>
        internal void Add(string injectDeviceName, string paramDeviceName, int minPos, int maxPos, double minVol, double maxVol)
        {
            _injectionInfoList.Add(new InjectionInfo(injectDeviceName, paramDeviceName, minPos, maxPos, minVol, maxVol));
        }

        /// <summary>
        /// An injector with no registered limits passes, with an empty message.
        /// </summary>
        public bool Validate(string injectDDKDeviceName, ISamplePreflight sample, out string message)
        {
            var injection = _injectionInfoList.FirstOrDefault(one => one.IsThis(injectDDKDeviceName));
            if (injection == null)
            {
                message = string.Empty;
                return true;
            }
            else
            {
                return injection.Validate(sample, out message);
            }
        }

        class InjectionInfo
        {
            string _injectDeviceName = string.Empty;
            string _paramDevicveName = string.Empty;
            int _minPos;
            int _maxPos;
            double _minVol;
            double _maxVol;

            public InjectionInfo(string injectDeviceName, string paramDevicveName, int minPos, int maxPos, double minVol, double maxVol)
            {
                _injectDeviceName = injectDeviceName;
                _paramDevicveName = paramDevicveName;
                _minPos = minPos;
                _maxPos = maxPos;
                _minVol = minVol;
                _maxVol = maxVol;
            }

            public bool IsThis(string deviceName)
            {
                return (_injectDeviceName == deviceName);
            }

            public bool Validate(ISamplePreflight sample, out string message)
            {
                var sPos = sample.Position;
                // The conversion runs before the volume check, so a position that cannot be
                // converted throws before any message is set.
                int pos = Convert.ToInt32(sPos);
                double volume = sample.InjectVolume;
                // Both bounds are inclusive: a volume exactly equal to the minimum or the maximum
                // passes.
                if ((volume < _minVol) || (_maxVol < volume))
                {
                    message = string.Format(Messages.ERROR_VOLUME_OUT_OF_RANGE, sample.Number.ToString());
                    return false;
                }
                // A missing run context or step list leaves step null, so the full vial range
                // applies.
                var proprams = sample.RunContext?.ProgramSteps;
                // Only the first assignment of Use3SolventVials on the parameter device counts.
                var step = proprams?.OfType<IPropertyAssignmentStep>().FirstOrDefault
                    (one=>(one.Property.Owner.Name == _paramDevicveName && one.Property.Name == "Use3SolventVials"));

                if(step == null)
                {
                    if ((pos < _minPos) || (_maxPos < pos))
                    {
                        message = string.Format(Messages.ERROR_VIAL_OUT_OF_RANGE, sample.Number.ToString());
                        return false;
                    }
                }
                else
                {
                    var  sValue = step.Value as IIntPropertyValue;
                    // With _maxPos 150, a value of 1 gives an upper limit of 146. Any other value,
                    // or a value that is not an integer property, keeps 150.
                    int maxPos = (sValue?.Value == 1 ? _maxPos - 4 : _maxPos);
                    if ((pos < _minPos) || (maxPos < pos))
                    {
                        message = string.Format(Messages.ERROR_VIAL_OUT_OF_RANGE, sample.Number.ToString());
                        return false;
                    }
                }

                // This is reached only when both the volume check and the position check pass.
                message = string.Empty;
                return true;

            }
        }
    }


}
