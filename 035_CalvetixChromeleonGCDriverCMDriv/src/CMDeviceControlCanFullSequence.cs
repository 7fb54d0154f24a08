/*
 * Adds full-sequence download support to the device control for autosamplers that implement the
 * full-sequence interface. The three query methods pass through to the run condition only when it
 * implements the full-sequence run-condition interface, and otherwise answer false or zero.
 * StartFullSequenceMode follows a fixed order: it resets the condition, switches the device into
 * full-sequence mode, registers one method setting per sample, and then downloads all samples as a
 * single sequence under a new GUID. EndFullSequenceMode converts the driver's end reason to the
 * sequence-interface enum before passing it to the device control.
 */
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using System.Collections.Generic;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
using Calvetix.ChromeleonGCDriver.DataConverter;
using System;
using Calvetix.UniversalControl.SequenceInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public class CMDeviceControlCanFullSequence : CMDeviceControl,ICMControlEngineSampleFullSequence
    {
        public CMDeviceControlCanFullSequence(int deviceOrder, IDDK ddk, IDevice device, List<ICMChannel> channelDevices, List<ICMProperty> cmProperties, IDeviceControl deviceControl, CMProcess process, ISolventCalculator solventCalculator, CMInjectHandler injectHandler, ICMSequenceValidator sequenceValidator, ICMDeviceRunCondition condition,DriverLogger logger)
            : base(deviceOrder, ddk, device, channelDevices, cmProperties, deviceControl, process, solventCalculator, injectHandler, sequenceValidator, condition, logger)
        {
        }

        public bool CanDownloadSequence()
        {
            // A run condition without full-sequence support makes downloading impossible, so no
            // device query is made.
            var runCondition = this.RunCondition as ICMDeviceRunConditionFullSequence;
            if (runCondition == null)
            {
                return false;
            }
            return runCondition.CanDownloadSequence(this.DeviceControlIF);
        }

        public int GetWaitTimeToCanDownloadSequence()
        {
            // When the run condition lacks full-sequence support, the wait time is zero.
            var runCondition = this.RunCondition as ICMDeviceRunConditionFullSequence;
            if (runCondition == null)
            {
                return 0;
            }
            return runCondition.GetWaitTimeToCanDownloadSequence();
        }

        public int GetTimeoutTimeSec()
        {
            var runCondition = this.RunCondition as ICMDeviceRunConditionFullSequence;
            if (runCondition == null)
            {
                return 0;
            }
            return runCondition.GetTimeoutTime();
        }

        public void StartFullSequenceMode(List<SampleEntry> sampleEntries)
        {
            // The reset runs before the capability check, so the condition is reset even when the
            // method returns early because full sequences are not supported.
            ResetCondition();
            // Each call makes a fresh GUID string, so every download gets a distinct sequence
            // identifier.
            var sequenceID = Guid.NewGuid().ToString();
            var deviceControl = this.DeviceControl as IDeviceControlAutosamplerFullSequence;
            if (deviceControl == null)
            {
                this.Logger.LogMessage(EAuditLevel.Message,"not supported Full Sequence Downloading.");
                return;
            }

          // Full-sequence mode must be started before any method settings are added or the
          // sequence is downloaded.
          deviceControl.StartFullSequenceMode();

            var rowIndex = 0;
            List<IUCSequenceEntry> entries = new List<IUCSequenceEntry>();

            foreach (var sampleEntry in sampleEntries)
            {
                // DeviceOrder picks this device's method info out of each sample's system method,
                // so that index must exist in DeviceMethodInfos.
                var deviceInfo = sampleEntry.SystemMethodInfo.DeviceMethodInfos[this.DeviceOrder];
                deviceControl.AddMethodSettings(sampleEntry.Number, deviceInfo.MethodXml, sampleEntry.ID);
                var info = sampleEntry.InjectionInfo;
                // rowIndex counts from zero in list order, independent of sample numbers; samples
                // numbered 5, 9 and 12 become rows 0, 1 and 2.
                var entry = new UCSequenceEntry(info, rowIndex, sampleEntry.Number);
                entries.Add(entry);
                rowIndex++;
            }

            {
                var sequence = new UCSequence(sequenceID, entries);

                // The download happens once, after every method setting has been registered; an
                // empty sampleEntries list still downloads an empty sequence.
                deviceControl.DownloadSequence(sequence);
            }
        }

        public void EndFullSequenceMode(ESequenceEndReson reason)
        {
            var deviceControl = this.DeviceControl as IDeviceControlAutosamplerFullSequence;
            if (deviceControl == null)
            {
                this.Logger.LogMessage(EAuditLevel.Message, "not supported Full Sequence Downloading.");
                return;
            }
            var _reason = GetUCReason(reason);

            deviceControl.EndFullSequenceMode(_reason);
        }
        private Calvetix.UniversalControl.SequenceInterfaces.ESequenceModeEndReason GetUCReason(ESequenceEndReson reason)
        {
            // Aborted and stopped map to their same-named counterparts; every other reason maps to
            // NormalCompletion.
            if (reason == ESequenceEndReson.SequenceAborted)
            {
                return Calvetix.UniversalControl.SequenceInterfaces.ESequenceModeEndReason.SequenceAborted;
            }

            if (reason == ESequenceEndReson.SequenceStopped)
            {
                return Calvetix.UniversalControl.SequenceInterfaces.ESequenceModeEndReason.SequenceStopped;
            }

            return Calvetix.UniversalControl.SequenceInterfaces.ESequenceModeEndReason.NormalCompletion;

        }

    }
}
