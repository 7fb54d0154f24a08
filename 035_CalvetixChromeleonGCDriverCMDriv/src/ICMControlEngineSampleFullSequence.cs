/*
 * Extends the sample sequence engine with a full-sequence mode. It adds members to check whether a
 * sequence can be downloaded and to get a wait time and a timeout in seconds. It also adds calls
 * to start the mode with the whole list of sample entries and to end it with an ESequenceEndReson.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using System.Timers;
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.UniversalControl.Types;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public interface ICMControlEngineSampleFullSequence : ICMControlEngineSampleSequence, ICMControlEngine, ICMSampleEntryReciever
    {
        bool CanDownloadSequence();

        int GetWaitTimeToCanDownloadSequence();

        int GetTimeoutTimeSec();
        void StartFullSequenceMode(List<SampleEntry> sampleEntries);
        void EndFullSequenceMode(ESequenceEndReson reason);
    }
}
