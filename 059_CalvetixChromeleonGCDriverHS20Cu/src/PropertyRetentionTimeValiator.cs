/*
 * Flags any of a fixed set of device properties whose incoming value has a Time other than exactly
 * 0.0. The constructor turns each property name into a full ID for the given device and keeps
 * these in a list that GetTargetPropertyIDs hands out. ValidateValues tests every value it is
 * handed and adds one error per offending value, cutting the property name back out of the value's
 * ID for the message. The stand-alone check applies the same rule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.DataConverter;
using Calvetix.ChromeleonGCDriver.DataValidator;
using Calvetix.ChromeleonGCDriver.HS20CustomValidators.Resources;

namespace Calvetix.ChromeleonGCDriver.HS20CustomValidators
{
    public class PropertyRetentionTimeValiator : IPropertyValidator
    {
        //以下のプロパティのtimeStepを検証対象とする。
        #region プロパティ名定数群
        private static readonly char ID_SEPARATOR = '.';
        private const string LOOPVOLUME = "LoopVolume";
        private const string ENABLEOVERLAPINJECTION = "EnableOverlapInjection";
        private const string GCREADYCHECK = "GCReadyCheck";
        private const string GCREADYLIMIT = "GCReadyLimit";
        private const string SYSTEMREADYCHECK = "SystemReadyCheck";
        private const string SYSTEMREADYLIMIT = "SystemReadyLimit";
        private const string TRAPCOOLINGREADYCHECK = "TrapCoolingReadyCheck";
        private const string TRAPCOOLINGREADYLIMIT = "TrapCoolingReadyLimit";
        private const string NEEDLECHECK = "NeedleCheck";
        private const string LEAKCHECKERRORACTION = "LeakCheckErrorAction";
        private const string LOOPORTRAPMODE = "LoopOrTrapMode";

        private const string OVENTEMPERATURE_NOMINAL = "OvenTemperature.Nominal";
        private const string SAMPLELINETEMP_NOMINAL = "SampleLineTemp.Nominal";
        private const string TRANSFERLINETEMP_NOMINAL = "TransferLineTemp.Nominal";
        private const string TRAPCOOLINGTEMP_NOMINAL = "TrapCoolingTemp.Nominal";
        private const string TRAPDESORBTEMP_NOMINAL = "TrapDesorbTemp.Nominal";
        private const string TRAPEQUILIBTEMP_NOMINAL = "TrapEquilibTemp.Nominal";
        private const string TRAPTEMPERATURE = "TrapTemperature";
        private const string TRAPTEMPERATURE_SETTINGS = "TrapTemperature.Settings";
        private const string TRAPTEMPERATURE_MONITOR = "TrapTemperature.Monitor";
        private const string TRAPTEMPERATURE_READY = "TrapTemperature.Ready";

        private const string SHAKINGVIAL       = "ShakingVial"      ;
        private const string MULTIINJCOUNT     = "MultiInjCount"    ;
        private const string PRESSURIZEGASPRESSURE = "PressurizeGasPressure";
        private const string DRYPURGEGASPRESSURE   = "DryPurgeGasPressure";

        private const string EQUILIBRATINGTIME  = "EquilibratingTime" ;
        private const string PRESSURIZINGTIME   = "PressurizingTime"  ;
        private const string PRESSUREEQUILIBTIME= "PressureEquilibTime";
        private const string LOADTIME           = "LoadTime"          ;
        private const string LOADEQUILIBTIME    = "LoadEquilibTime"   ;
        private const string DRYPURGETIME       = "DryPurgeTime"      ;
        private const string INJECTIONTIME      = "InjectionTime"     ;
        private const string NEEDLEFLUSHTIME    = "NeedleFlushTime"   ;
        private const string GCCYCLETIME        = "GCCycleTime"       ;

        private string _validatorID;

        /// <summary>
        /// Full IDs of the checked properties, filled once in the constructor in the order of the
        /// name list; GetTargetPropertyIDs returns this same list object, so a caller that changes
        /// it changes what this validator reports as its targets.
        /// </summary>
        private List<string> _intenalDDKIDs = new List<string>();

        public PropertyRetentionTimeValiator(ModuleUniqueID deviceUID, string validatorID)
        {
            _validatorID = validatorID;

            // ValidateValues matches no names itself; this list only shapes what
            // GetTargetPropertyIDs reports.
            var internalPropertyIDName = new List<string> { 
                LOOPVOLUME          
                , ENABLEOVERLAPINJECTION
                , GCREADYCHECK      
                , GCREADYLIMIT      
                , SYSTEMREADYCHECK  
                , SYSTEMREADYLIMIT  
                , TRAPCOOLINGREADYCHECK
                , TRAPCOOLINGREADYLIMIT
                , NEEDLECHECK
                , LEAKCHECKERRORACTION
                , LOOPORTRAPMODE
                , OVENTEMPERATURE_NOMINAL
                , SAMPLELINETEMP_NOMINAL
                , TRANSFERLINETEMP_NOMINAL
                , TRAPCOOLINGTEMP_NOMINAL
                , TRAPDESORBTEMP_NOMINAL
                , TRAPEQUILIBTEMP_NOMINAL
                , TRAPTEMPERATURE
                , TRAPTEMPERATURE_SETTINGS
                , TRAPTEMPERATURE_MONITOR
                , TRAPTEMPERATURE_READY

                , SHAKINGVIAL         
                , MULTIINJCOUNT       
                , PRESSURIZEGASPRESSURE  
                , DRYPURGEGASPRESSURE    

                , EQUILIBRATINGTIME   
                , PRESSURIZINGTIME    
                , PRESSUREEQUILIBTIME 
                , LOADTIME            
                , LOADEQUILIBTIME     
                , DRYPURGETIME        
                , INJECTIONTIME       
                , NEEDLEFLUSHTIME     
                , GCCYCLETIME
            };
            //プロパティを上から順に追加する。DDKプロパティにするなら、trueを、システムプロパティにするなら、falseを。
            foreach (var internalPropertyID in internalPropertyIDName)
            {
                // Each ID is built from the device's unit ID and device order, with string.Empty
                // as the third argument, so the same name gives a different ID on each device.
                _intenalDDKIDs.Add(PropertyIDCreator.CreateDDKID(deviceUID.GetUnitID(), deviceUID.GetDeviceOrder(), string.Empty, internalPropertyID, true));
            }
        }
        #endregion

        #region IPropertyValidator メンバ

        public string ValidatorID
        {
            get
            {
                return _validatorID;
            }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return this._intenalDDKIDs;
        }

        /// <summary>
        /// Collects errors for all offending values rather than stopping at the first; an empty
        /// collection, or one where every Time is 0.0, gives a result with no messages.
        /// </summary>
        public ValidateResult ValidateValues(List<IPropertyValueInternal> targetCollection)
        {
            var result = new ValidateResult();
            result.ClearErrorMessage();

            foreach(var one in targetCollection)
            {
                // Exact comparison: any nonzero Time, negative or tiny, is an error.
                if (one.Time != 0.0)
                {
                    var propertyName = one.ID;
                    // An ID with no '.' separator is used whole as the name in the message.
                    if (one.ID.Contains(ID_SEPARATOR) == true)
                    {
                        // With more than three segments, segments 2 and 3 are joined, so
                        // a.b.TrapTemperature.Settings gives TrapTemperature.Settings and any
                        // further segments are dropped; with exactly three, segment 2 alone is
                        // used.
                        if (one.ID.Split(ID_SEPARATOR).Length > 3 )
                        {
                            propertyName = one.ID.Split(ID_SEPARATOR)[2] + "." + one.ID.Split(ID_SEPARATOR)[3];
                        }
                        else
                        {
                            propertyName = one.ID.Split(ID_SEPARATOR)[2];
                        }
                    }
                    // The time fills placeholder {0} of the resource text and the literal string
                    // "{0}" fills its second placeholder, so the finished message still contains a
                    // {0} placeholder.
                    var message =  string.Format(ValidateMessage.ValidateMessage_InvalidTimeStep, one.Time, "{0}");
                    result.AddErrorMessage(propertyName, message, false);
                }
            }

            return result;
        }

        /// <summary>
        /// Stand-alone mode applies the same time rule.
        /// </summary>
        public ValidateResult ValidateValuesStandAlone(List<IPropertyValueInternal> targetCollection)
        {
            return ValidateValues(targetCollection);
        }

        public bool IsFlowDeviceValidator()
        {
            //Flow系のデバイスのみに実装するインタフェースであるため、ここには来ない。
            return false;
        }

        #endregion
    }
}
