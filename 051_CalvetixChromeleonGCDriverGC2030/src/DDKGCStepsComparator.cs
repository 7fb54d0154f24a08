/*
 * Compares the method programs of two run contexts, decides whether they are equal, and writes
 * that verdict back onto both contexts. OnComparePrograms takes the steps of contexts 1 and 2 and
 * passes them to CompareSteps. CompareSteps checks property assignments, then commands (minus the
 * names in NO_CHECK_CMDS), then ramps. Each kind is grouped by device with a ClassifySteps
 * overload, and CompareValue does the typed value comparisons. The first check that fails ends the
 * comparison with false, and most failures are logged. Apart from the logger and the fixed
 * exclusion list, the class keeps no state between comparisons.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Dionex.Chromeleon.Symbols;
using Calvetix.GCDriver.PluginSupportIF;
using Calvetix.ChromeleonGCDriver.CMDriverDevice;
using Calvetix.ChromeleonGCDriver.CMDataHelper;
using Calvetix.ChromeleonGCDriver.DriverEngine;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;

namespace Calvetix.ChromeleonGCDriver.GC2030.Driver
{
    public class DDKGCStepsComparator : IStepsComparator
    {
        private DriverLogger _logger;
        /// <summary>
        /// Command names left out of the command-step comparison. List.Contains matches them
        /// exactly and case-sensitively. Property and ramp steps are never filtered by this list.
        /// </summary>
        private readonly List<string>  NO_CHECK_CMDS = new List<string> { "Inject", "AcqOn", "AcqOff" };

        public DDKGCStepsComparator(DriverLogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// Chooses a branch by the runtime type of value1: string first, then int, then double.
        /// value2 must implement the same interface, or the pair is logged as "Not existed." and
        /// counts as different. Every mismatch is logged at Error level before false is returned.
        /// </summary>
        bool CompareValue(IPropertyValue value1, IPropertyValue value2)
        {
            IStringPropertyValue str1 = value1 as IStringPropertyValue;
            if (str1!=null)
            {
                IStringPropertyValue str2 = value2 as IStringPropertyValue;
                if (str2==null)
                {
                    _logger.LogMessage(EAuditLevel.Error, string.Format("[{0}]:{1}", str1.Property.Name, "Not existed."));
                    return false;
                }
                // String == is an ordinal, case-sensitive comparison, so "Split" and "split"
                // differ.
                bool identical = (str1.Value == str2.Value);
                if (! identical)
                {
                    _logger.LogMessage(EAuditLevel.Error, String.Format("[{0}]: 1:{1} 2:{2}", str1.Property.Name, str1.Value, str2.Value));
                }

                return identical;
            }
            IIntPropertyValue int1 = value1 as IIntPropertyValue;
            if (int1 != null)
            {
                IIntPropertyValue int2 = value2 as IIntPropertyValue; 
                if (int2 == null)
                {
                    _logger.LogMessage(EAuditLevel.Error, string.Format("[{0}]:{1}", int1.Property.Name, "Not existed."));
                    return false;
                }
                bool identical = (int1.Value == int2.Value);
                if (!identical)
                {
                    // An unset value is written to the log as "No Value" so both sides always show
                    // up in the message.
                    string v1 = int1.Value == null ? "No Value" : int1.Value.ToString();
                    string v2 = int2.Value == null ? "No Value" : int2.Value.ToString();

                    _logger.LogMessage(EAuditLevel.Error, String.Format("[{0}]: 1:{1} 2:{2}", int1.Property.Name, v1, v2));
                }

                return identical;
            }
            IDoublePropertyValue double1 = value1 as IDoublePropertyValue;
            if (double1 != null)
            {
                IDoublePropertyValue double2 = value2 as IDoublePropertyValue;
                if (double2 == null)
                {
                    _logger.LogMessage(EAuditLevel.Error, string.Format("[{0}]:{1}", double1.Property.Name, "Not existed."));
                    return false;
                }
                // Exact equality with no tolerance, so 1.0 and 1.0000001 are reported as
                // different.
                bool identical = (double1.Value == double2.Value);
                if (!identical)
                {
                    string v1 = double1.Value == null ? "No Value" : double1.Value.ToString();
                    string v2 = double2.Value == null ? "No Value" : double2.Value.ToString();

                    _logger.LogMessage(EAuditLevel.Error, String.Format("[{0}]: 1:{1} 2:{2}", double1.Property.Name, v1, v2));
                }

                return identical;
            }
            // Reached when value1 is none of the three handled types. Such a pair is never equal,
            // even if the values match, and both property names and runtime type names are logged.
            _logger.LogMessage(EAuditLevel.Error, string.Format("[{0}]:{1} [{2}]:{3}", value1.Property.Name, value1.GetType().Name, value2.Property.Name, value2.GetType().Name));
            return false;
        }

        /// <summary>
        /// Groups property steps by the name of their property's device, keeping input order within
        /// each group. For example, steps on devices A, B, A give {A: [1st, 3rd], B: [2nd]}. Keys
        /// use the default case-sensitive string comparison.
        /// </summary>
        Dictionary<string, List<IPropertyAssignmentStep>> ClassifySteps(List<IPropertyAssignmentStep> src)
        {
            Dictionary<string, List<IPropertyAssignmentStep>> result = new Dictionary<string,List<IPropertyAssignmentStep>>();
            foreach (IPropertyAssignmentStep one in src)
            {
                if (! result.ContainsKey(one.Property.Device.Name))
                {
                    result.Add(one.Property.Device.Name, new List<IPropertyAssignmentStep>());
                }
                result[one.Property.Device.Name].Add(one);
            }

            return result;
        }


        /// <summary>
        /// Same grouping for command steps, keyed by the name of the command's device.
        /// </summary>
        Dictionary<string, List<ICommandStep>> ClassifySteps(List<ICommandStep> src)
        {
            Dictionary<string, List<ICommandStep>> result = new Dictionary<string, List<ICommandStep>>();
            foreach (ICommandStep one in src)
            {
                if (!result.ContainsKey(one.Command.Device.Name))
                {
                    result.Add(one.Command.Device.Name, new List<ICommandStep>());
                }
                result[one.Command.Device.Name].Add(one);
            }

            return result;
        }


        /// <summary>
        /// Ramp steps are keyed only by the device of their start value's property; the end value's
        /// device is not used for grouping.
        /// </summary>
        Dictionary<string, List<IRampStep>> ClassifySteps(List<IRampStep> src)
        {
            Dictionary<string, List<IRampStep>> result = new Dictionary<string, List<IRampStep>>();
            foreach (IRampStep one in src)
            {
                if (!result.ContainsKey(one.StartValue.Property.Device.Name))
                {
                    result.Add(one.StartValue.Property.Device.Name, new List<IRampStep>());
                }
                result[one.StartValue.Property.Device.Name].Add(one);
            }

            return result;
        }


        /// <summary>
        /// Two symbols match when their own names are equal and their owners' names are equal. This
        /// lets steps from two separate programs be paired by name rather than by object identity.
        /// </summary>
        bool AreSameName(ISymbol symbol1, ISymbol symbol2)
        {
            return ((symbol1.Name == symbol2.Name) && (symbol1.Owner.Name == symbol2.Owner.Name));
        }

        /// <summary>
        /// Runs three passes in a fixed order: property steps, command steps, then ramp steps,
        /// returning false at the first failure so later passes never run. Each pass compares total
        /// counts, then the number of distinct devices, then checks that every program-1 device
        /// exists in program 2, then looks for a match for each program-1 step. The search goes
        /// only from program 1 into program 2, and a program-2 step can serve as the match for
        /// several program-1 steps. Step order is not compared beyond retention time.
        /// </summary>
        bool CompareSteps(List<IProgramStep> programStepsDevice1, List<IProgramStep>programStepsDevice2)
        {
            List<IPropertyAssignmentStep> propertyStepsDevice1 = programStepsDevice1.OfType<IPropertyAssignmentStep>().ToList();
            List<IPropertyAssignmentStep> propertyStepsDevice2 = programStepsDevice2.OfType<IPropertyAssignmentStep>().ToList();
            if (propertyStepsDevice1.Count() != propertyStepsDevice2.Count())
            {
                _logger.LogMessage(EAuditLevel.Warning, string.Format("Property step count error: propertyStepsDevice1Count:{0} propertyStepsDevice2Count:{1}", propertyStepsDevice1.Count(), propertyStepsDevice2.Count()));
                return false;
            }

            Dictionary<string, List<IPropertyAssignmentStep>> classifiedStepsDevice1 = ClassifySteps(propertyStepsDevice1);
            Dictionary<string, List<IPropertyAssignmentStep>> classifiedStepsDevice2 = ClassifySteps(propertyStepsDevice2);

            // Equal device counts plus every program-1 device being present in program 2 together
            // mean both programs use the same set of devices.
            if (classifiedStepsDevice1.Count() != classifiedStepsDevice2.Count())
            {
                _logger.LogMessage(EAuditLevel.Warning, string.Format("Device count error: propertyStepsDevice1Count:{0} propertyStepsDevice2Count:{1}", classifiedStepsDevice1.Count(), classifiedStepsDevice2.Count()));
                return false;
            }
            foreach (var deviceName in classifiedStepsDevice1.Keys)
            {
                if (!classifiedStepsDevice2.ContainsKey(deviceName))
                {
                    _logger.LogMessage(EAuditLevel.Warning, string.Format("No device found:{0}", deviceName));
                    return false;
                }

                foreach (var oneStepDev1 in classifiedStepsDevice1[deviceName])
                {
                    // A candidate qualifies when both retentions are Initial or their Minutes are
                    // equal, and the property name and owner name agree. Only then is its value
                    // compared. Exists stops at the first true result. Earlier candidates with the
                    // same name and time but a different value still write Error entries through
                    // CompareValue.
                    bool foundInDev2 = classifiedStepsDevice2[deviceName].Exists(one =>
                        {
                            if (((one.Retention.Initial && oneStepDev1.Retention.Initial)
                                 || (one.Retention.Minutes == oneStepDev1.Retention.Minutes))
                                && AreSameName(one.Property, oneStepDev1.Property))
                            {
                                return CompareValue(one.Value, oneStepDev1.Value);
                            }

                            return false;
                        });
                    // This pass writes no warning of its own; the only trace of a failure here is
                    // any value mismatch CompareValue has already logged.
                    if (foundInDev2 == false)
                    {
                        return false;
                    }
                }

            }
            // Inject, AcqOn and AcqOff are dropped from both sides before counting. Programs that
            // differ only in these commands can therefore still be equal.
            var classifiedCommandStepsDevice1 = programStepsDevice1.OfType<ICommandStep>().Where(one => ! NO_CHECK_CMDS.Contains(one.Command.Name)).ToList();
            var classifiedCommandStepsDevice2 = programStepsDevice2.OfType<ICommandStep>().Where(one => !NO_CHECK_CMDS.Contains(one.Command.Name)).ToList();
           if (classifiedCommandStepsDevice1.Count() != classifiedCommandStepsDevice2.Count())
            {
                _logger.LogMessage(EAuditLevel.Warning, string.Format("Command step count error: commandStepsDevice1:{0} commandStepsDevice2:{1}", classifiedCommandStepsDevice1.Count(), classifiedCommandStepsDevice2.Count()));
                return false;
            }
            Dictionary<string, List<ICommandStep>> proseedCommandStepsDevice1 = ClassifySteps(classifiedCommandStepsDevice1);
            Dictionary<string, List<ICommandStep>> proseedCommandStepsDevice2 = ClassifySteps(classifiedCommandStepsDevice2);

            if (proseedCommandStepsDevice1.Count() != proseedCommandStepsDevice2.Count())
            {
                _logger.LogMessage(EAuditLevel.Warning, string.Format("Device count error: commandStepsDevice1Count:{0} commandStepsDevice2Count:{1}", proseedCommandStepsDevice1.Count(), proseedCommandStepsDevice2.Count()));
                return false;
            }
            foreach (var deviceName in proseedCommandStepsDevice1.Keys)
            {
                if (!proseedCommandStepsDevice2.ContainsKey(deviceName))
                {
                    _logger.LogMessage(EAuditLevel.Warning, string.Format("No device found:{0}", deviceName));
                    return false;
                }

                foreach (var oneStepDev1 in proseedCommandStepsDevice1[deviceName])
                {
                    // Command steps are paired only on retention and on command name and owner
                    // name; nothing else about the command step is examined.
                    var foundInDev2 = proseedCommandStepsDevice2[deviceName].FindAll(one =>
                    {
                        if( ((one.Retention.Initial && oneStepDev1.Retention.Initial)
                             || (one.Retention.Minutes == oneStepDev1.Retention.Minutes))
                           && (AreSameName(one.Command, oneStepDev1.Command)))
                        {
                            return true;
                        }

                        return false;
                    });
                    // Exists(x => true) on the FindAll result is true when at least one candidate
                    // matched.
                    if (foundInDev2.Exists(x => true) == false)
                    {
                        _logger.LogMessage(EAuditLevel.Warning, string.Format("Command step error: commandStepDevice1 - RTInitial:{0}, RTinMinutes:{1}, Name:{2}, Device:{3} ",
                            oneStepDev1.Retention.Initial.ToString(), oneStepDev1.Retention.Minutes.ToString(), oneStepDev1.Command.Name, oneStepDev1.Command.Device.Name));
                        return false;
                    }
                }
            }

            // Ramp steps are not filtered; every ramp in either program takes part in the count.
            List<IRampStep> classifiedRampStepsDevice1 = programStepsDevice1.OfType<IRampStep>().ToList();
            List<IRampStep> classifiedRampStepsDevice2 = programStepsDevice2.OfType<IRampStep>().ToList();
            if (classifiedRampStepsDevice1.Count() != classifiedRampStepsDevice2.Count())
            {
                _logger.LogMessage(EAuditLevel.Warning, string.Format("Ramp step count error: rampStepsDevice1:{0} rampStepsDevice2:{1}", classifiedRampStepsDevice1.Count(), classifiedRampStepsDevice2.Count()));
                return false;
            }
            Dictionary<string, List<IRampStep>> sortedRampStepsDevice1 = ClassifySteps(classifiedRampStepsDevice1);
            Dictionary<string, List<IRampStep>> sortedRampStepsDevice2 = ClassifySteps(classifiedRampStepsDevice2);

            if (sortedRampStepsDevice1.Count() != sortedRampStepsDevice2.Count())
            {
                _logger.LogMessage(EAuditLevel.Warning, string.Format("Device count error: commandStepsDevice1Count:{0} commandStepsDevice2Count:{1}", sortedRampStepsDevice1.Count(), sortedRampStepsDevice2.Count()));
                return false;
            }
            foreach (var deviceName in sortedRampStepsDevice1.Keys)
            {
                if (!sortedRampStepsDevice2.ContainsKey(deviceName))
                {
                    _logger.LogMessage(EAuditLevel.Warning, string.Format("No device found:{0}", deviceName));
                    return false;
                }

                foreach (var oneStepDev1 in sortedRampStepsDevice1[deviceName])
                {
                    // A ramp matches only if retention, start property and end property agree, and
                    // both start and end values pass CompareValue. Its duration must also agree,
                    // either both Initial or equal Minutes. For example, a ramp at 2.0 min from 50
                    // to 100 over 5.0 min matches only another ramp at 2.0 min on the same
                    // properties with values 50 and 100 and a 5.0 min duration.
                    bool foundInDev2 = sortedRampStepsDevice2[deviceName].Exists(one =>
                    {
                        if (((one.Retention.Initial && oneStepDev1.Retention.Initial)
                             || (one.Retention.Minutes == oneStepDev1.Retention.Minutes))
                                && AreSameName(one.StartValue.Property, oneStepDev1.StartValue.Property)
                                && AreSameName(one.EndValue.Property, oneStepDev1.EndValue.Property)
                                && CompareValue(one.StartValue, oneStepDev1.StartValue)
                                && CompareValue(one.EndValue, oneStepDev1.EndValue))
                        {
                            return ((one.Duration.Initial && oneStepDev1.Duration.Initial)
                                    || one.Duration.Minutes == oneStepDev1.Duration.Minutes);
                        }

                        return false;
                    });
                    if (foundInDev2 == false)
                    {
                        // Identifies the failing ramp by retention, start property name and device
                        // so it can be found in program 1.
                        _logger.LogMessage(EAuditLevel.Warning, string.Format("Ramp step error: commandStepDevice1 - RTInitial:{0}, RTinMinutes:{1}, Name:{2}, Device:{3} ",
                            oneStepDev1.Retention.Initial.ToString(), oneStepDev1.Retention.Minutes.ToString(), oneStepDev1.StartValue.Property.Name, oneStepDev1.StartValue.Property.Device.Name));
                        return false;
                    }
                }
            }

            return true;
        }


        /// <summary>
        /// Event handler comparing run contexts 1 and 2. It sets args.IsEqual and copies the same
        /// verdict into IsSimultaneous on each context's RunContextData. If an exception is thrown,
        /// the finally block still logs the exit, but IsEqual and the custom data are not updated.
        /// </summary>
        public void OnComparePrograms(object sender, CompareProgramEventHandlerArgs args)
        {
            try
            {
                _logger.LogFunctionEnter();
                // OfType keeps only IProgramStep items and ToList takes a snapshot, so the
                // comparison works on fixed lists.
                List<IProgramStep> programStepsDevice1 = args.RunContext(1).ProgramSteps.OfType<IProgramStep>().ToList();
                List<IProgramStep> programStepsDevice2 = args.RunContext(2).ProgramSteps.OfType<IProgramStep>().ToList();

                bool identical = CompareSteps(programStepsDevice1, programStepsDevice2);
                args.IsEqual = identical;
                // "as" yields null when CustomData is missing or holds another type. In either
                // case a new RunContextData is created and replaces whatever was there, so the
                // flag is always stored.
                RunContextData data = args.RunContext(1).CustomData as RunContextData;
                if (data == null)
                {
                    data = new RunContextData();
                    args.RunContext(1).CustomData = data;
                }
                data.IsSimultaneous = identical;
                // Context 2 gets the same treatment, so both runs carry the same IsSimultaneous
                // value.
                data = args.RunContext(2).CustomData as RunContextData;
                if (data == null)
                {
                    data = new RunContextData();
                    args.RunContext(2).CustomData = data;
                }
                data.IsSimultaneous = identical;

            }
            finally
            {
                _logger.LogFunctionExit();
            }
        }

    }
}
