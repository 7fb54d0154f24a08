/*
 * Holds the state of a system check: its overall state, the current stage, the total and remaining
 * time in seconds, the percent progress and a finished flag. The data is filled either from XML or
 * from a device controller. It is also turned into a plug-in status object that carries a table
 * with one row per stage. Both constructors call Initialzie first, because the XML update and the
 * 30-second fallback read the entries it creates. UpdateBy takes a flag from the caller saying
 * whether a check is running, and that flag decides both the finished state and the reported
 * progress.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCKeyValue;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;

namespace Calvetix.GCDriver.GC2030Status
{
    public class GCZSystemCheckStatusData : StructDataBase<GCZSystemCheckStatusData>
    {
        public static readonly string DATA_ID = "GCZSystemCheckStatus";

        public EnumDataSimple<SystemCheckStatus> State { get; private set; }
        public EnumDataSimple<SystemCheckProcessing> ProcessingState { get; private set; }
        public IntData TotalTimeInSec { get; private set; }
        public IntData RemainTimeInSec { get; private set; }
        public IntData ProgressPercent { get; private set; }
        public BoolData Finished { get; private set; }

        public GCZSystemCheckStatusData()
            : base( DATA_ID, StatusResource.GCZSystemCheckStatus, true, true )
        {
            Initialzie();
        }

        /// <summary>
        /// The XML root may be this data's own element or a parent that contains it as a direct
        /// child.
        /// </summary>
        public GCZSystemCheckStatusData( string statusXML )
            : base( DATA_ID, StatusResource.GCZSystemCheckStatus, true, true )
        {
            Initialzie();
            // XElement.Parse throws on malformed XML, so a bad string fails construction.
            XElement element = XElement.Parse( statusXML );

            if( element.Name.LocalName == DATA_ID )
            {
                // Returning here skips the 30-second fallback below, so that fallback applies only
                // to the child-element and no-element paths.
                UpdataByXElement( element );
                return;
            }
            else
            {
                XElement innerElement = element.Element( DATA_ID );
                if( innerElement != null )
                {
                    UpdataByXElement( innerElement );
                }
            }

            // 생성시 초기화 기본값 (시스템 체크 시간 예외처리 기본값 30초)
            if( ( TotalTimeInSec.GetIntValue() <= 0 ) && ( RemainTimeInSec.GetIntValue() <= 0 ) )
            {
                // Both times are replaced only when both are zero or less; with total 0 and remain
                // 12, nothing changes.
                TotalTimeInSec.UpdateByIntValue( 30 );
                RemainTimeInSec.UpdateByIntValue( 30 );
            }
        }

        private void Initialzie()
        {
            var keyCreator = new EntryIDCreator( GetID() );
            IEnumResourceProvider provider = new GCZEnumResourceProvider();
            UnitStrings units = new UnitStrings();

            State = new EnumDataSimple<SystemCheckStatus>( keyCreator.Create( () => State ),
                StatusResource.Systemcheck_State,
                SystemCheckStatus.Idle,
                provider, true, true );

            ProcessingState = new EnumDataSimple<SystemCheckProcessing>( keyCreator.Create( () => ProcessingState ),
                StatusResource.Systemcheck_ProcessingState,
                SystemCheckProcessing.Idle,
                provider, true, true );

            TotalTimeInSec = new IntData( keyCreator.Create( () => TotalTimeInSec ),
                StatusResource.Systemcheck_Totaltime, 30, units.Get( UnitStrings.Eid.Unit_s ), 0, int.MaxValue, 1, true, true );

            RemainTimeInSec = new IntData( keyCreator.Create( () => RemainTimeInSec ),
                StatusResource.Systemcheck_RemainTimeInSec, 30, units.Get( UnitStrings.Eid.Unit_s ), 0, int.MaxValue, 1, true, true );

            // Progress is limited to the range 0 to 100 in steps of 1.
            ProgressPercent = new IntData( keyCreator.Create( () => ProgressPercent ),
                StatusResource.Systemcheck_ProgressPercent, 0, units.Get( UnitStrings.Eid.Unit_Percent ), 0, 100, 1, true, true );

            Finished = new BoolData( keyCreator.Create( () => Finished ),
                StatusResource.SystemCheck_Finished, false, true, true );
        }

        private void UpdataByXElement( XElement xelement )
        {
            // Guards against a wrongly named element, even though both callers pass a matching
            // one.
            if( xelement.Name.LocalName != DATA_ID )
            {
                return;
            }

            // Each entry of this struct is matched to a child element whose name equals the
            // entry's ID; entries without such a child keep their values.
            foreach( IIDData iData in this )
            {
                var element = xelement.Element( iData.GetID() );
                if( element != null )
                {
                    var creator = iData.GetValue() as IValueXelementCreator;
                    if( creator != null )
                    {
                        IValueAbstruct newValue;

                        // The bool result is ignored, and a null output is what skips the update.
                        creator.TryCreateChanged( element, out newValue );

                        if( newValue != null )
                        {
                            iData.Update( newValue );
                        }
                    }
                }
            }
        }

        #region OperationStatus 프로퍼티
        public ExtSysCheckStatus CreatePlugInStatus()
        {
            // Seconds become fractional minutes, so 90 s gives 1.5.
            double totalTime = Convert.ToDouble( TotalTimeInSec.GetIntValue() ) / 60;
            double remainTime = Convert.ToDouble( RemainTimeInSec.GetIntValue() ) / 60;

            var ivc = State.GetValue() as IValue;
            string currentState = ( ivc == null || State.GetEnumValue() == SystemCheckStatus.Idle ) ?
                string.Empty : State.GetDisplayValue( ivc );

            var progressTable = GetProgresstable();

            int progress = ProgressPercent.GetIntValue();
            // An executing check never reports 0; for example, 0 becomes 1.
            if( progress <= 0 && State.GetEnumValue() == SystemCheckStatus.Executing )
            {
                progress = 1;
            }

            // Skip is offered only while stopping or executing, and cancel only after a user stop.
            bool canSkip = ( State.GetEnumValue() == SystemCheckStatus.Stopping || State.GetEnumValue() == SystemCheckStatus.Executing );
            bool canCancel = ( State.GetEnumValue() == SystemCheckStatus.Stopped );
            // The finished flag goes to the plug-in status as its last argument.
            bool defaultFinished = Finished.GetBoolValue();

            return new ExtSysCheckStatus( totalTime,
                                                remainTime,
                                                progress,
                                                progressTable,
                                                canSkip,
                                                canCancel,
                                                defaultFinished );
        }

        /// <summary>
        /// Zero progress in the executing state counts as running; otherwise progress must be strictly
        /// between 0 and 100 in the executing or stopping state.
        /// </summary>
        public bool IsInRun()
        {
            SystemCheckStatus status = State.GetEnumValue();
            int progress = ProgressPercent.GetIntValue();
            if( ( progress <= 0 ) && status == SystemCheckStatus.Executing )
            {
                return true;
            }

            // Progress 100 while executing gives false; progress 50 while stopping gives true.
            return ( 0 < progress && progress < 100 ) && ( status == SystemCheckStatus.Executing || status == SystemCheckStatus.Stopping );
        }

        #endregion

        /// <summary>
        /// Builds one row per stage, skipping Idle and NowGCSystemOff. Stages below the current one by enum
        /// number are finished, higher ones are waiting, and this relies on the enum order
        /// following the stage order.
        /// </summary>
        private List<KeyValuePair<string, string>> GetProgresstable()
        {
            GCZEnumResourceProvider provider = new GCZEnumResourceProvider();
            List<KeyValuePair<string, string>> progressList = new List<KeyValuePair<string, string>>();

            SystemCheckProcessing ncbmProgress = ProcessingState.GetEnumValue();
            // Enum.GetValues returns the values sorted by numeric value, so the rows follow the
            // enum's numeric order.
            SystemCheckProcessing[] list = (SystemCheckProcessing[])Enum.GetValues( typeof( SystemCheckProcessing ) );

            foreach( SystemCheckProcessing processingName in list )
            {
                if( ( processingName == SystemCheckProcessing.Idle ) ||
                    ( processingName == SystemCheckProcessing.NowGCSystemOff ) )
                {
                    continue;
                }

                var key = provider.Get( processingName );
                if( ncbmProgress == processingName )
                {
                    // The current stage shows as executing only while the check is executing or
                    // has aborted; otherwise it shows as checking.
                    var progress = ( State.GetEnumValue() == SystemCheckStatus.Executing || State.GetEnumValue() == SystemCheckStatus.Abort ) ?
                        ESystemCheckItemProgress.Executing : ESystemCheckItemProgress.Checking;

                    var value = provider.Get( progress );

                    progressList.Add( new KeyValuePair<string, string>( key, value ) );
                }
                else if( Convert.ToInt32( ncbmProgress ) < Convert.ToInt32( processingName ) )
                {
                    var value = provider.Get( ESystemCheckItemProgress.Ready );
                    progressList.Add( new KeyValuePair<string, string>( key, value ) );
                }
                else
                {
                    var value = provider.Get( ESystemCheckItemProgress.Done );
                    progressList.Add( new KeyValuePair<string, string>( key, value ) );
                }
            }

            return progressList;
        }

        internal void UpdateBy( CBMObjZ gczCtrl, bool currentSystemCheckRunning )
        {
            SystemCheckStatus state;
            SystemCheckProcessing procState;
            int percentage = 0;

            int totalCheckTime = 0;
            int elapsedTime = 0;
            // One call returns the state, the stage, the percent, the total time and the elapsed
            // time together.
            gczCtrl.GetSystemCheckStatusWithEstimatedTime( out state, out procState, out percentage, out totalCheckTime, out elapsedTime );

            int progress = GetSystemCheckProgress( state, percentage, currentSystemCheckRunning );

            // A terminal state (Stopped, Finished or Abort) counts as finished only while the
            // caller reports a check in progress.
            bool isFinished = currentSystemCheckRunning && ( state == SystemCheckStatus.Stopped ||
                                                             state == SystemCheckStatus.Finished || state == SystemCheckStatus.Abort );

            Finished.UpdateByBoolValue( isFinished );
            State.UpdateByEnum( state );
            ProcessingState.UpdateByEnum( procState );
            ProgressPercent.UpdateByIntValue( progress );
            TotalTimeInSec.UpdateByIntValue( totalCheckTime );
            // RemainTimeInSec receives the controller's elapsed-time output unchanged.
            RemainTimeInSec.UpdateByIntValue( elapsedTime );
        }

        private int GetSystemCheckProgress( SystemCheckStatus status, int ncbmProgress, bool currentSystemCheckRunning )
        {
            // When no check is running, progress is 0 whatever the controller reports.
            if( !currentSystemCheckRunning )
            {
                return 0;
            }

            // For example, a controller reporting 50 with state Finished yields 100.
            if( ( status == SystemCheckStatus.Stopped ||
                  status == SystemCheckStatus.Finished || status == SystemCheckStatus.Abort ) )
            {
                // 결과가 나왔음에도 불구하고 progress가 50에 머물러 있는 현상 방지
                return 100;
            }

            // Any other state passes the controller's percent through unclamped; only the entry's
            // own 0 to 100 range applies after this.
            return ncbmProgress;
        }
    }
}
