/*
 * Holds the status of four detector slots and refreshes it from the device controller. The
 * constructor stores the detector and injector configs, and Initialize builds Det1Status through
 * Det4Status, pairing each detector with the injector config on its line. UpdateBy then fetches a
 * device object for each available detector by port number and hands it to that detector's status.
 * GetLineStatus filters the detectors by line.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

using Calvetix.GCInfrastructureServices;

using Calvetix.TalleDex.DALTENIX; // DALTENIX.dll
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;

using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.SupportedDevices;

namespace Calvetix.GCDriver.GC2030Status
{
    public class GCDetectorsStatus : StructDataBase<GCDetectorsStatus>
    {
        public static readonly string DATA_ID = "DetsStatus";

        public DetStatus Det1Status
        {
            get;
            private set;
        }
        public DetStatus Det2Status
        {
            get;
            private set;
        }
        public DetStatus Det3Status
        {
            get;
            private set;
        }
        public DetStatus Det4Status
        {
            get;
            private set;
        }

        /// <summary>
        /// Kept for Initialize and for CreateChanged, which passes both back in constructor order.
        /// </summary>
        private GCDetModules _detsConfig;
        private GCInjModules _injsConfig;

        public GCDetectorsStatus(GCDetModules detsConfig, GCInjModules injsConfig)
            : base(DATA_ID, StatusResource.DetsStatus, true, true) // 【HW情報対応】
        {
            this._detsConfig = detsConfig;
            this._injsConfig = injsConfig;

            Initialize();
        }

        public override IIDData CreateChanged(IValueAbstruct value) // 【HW情報対応】
        {
            return base.CreateChangedWithParams(value, new object[] { _detsConfig, _injsConfig });
        }

        public void Initialize()
        {
            // Each slot sits in its own block so the local name injConfig can be reused; Det1 to
            // Det4 get display names numbered 1 to 4.
            PropertyNameGetter nameGetter = new PropertyNameGetter();
            {
                // injConfig is null when the detector is on no line or when no injector shares its
                // line.
                InjModuleConfig injConfig = this.GetLineInjConfig(this._detsConfig.Det1.GetLineNo());

                this.Det1Status = new DetStatus(
                    nameGetter.GetName(() => Det1Status),
                    string.Format(StatusResource.DetStatusFormat, 1),
                    this._detsConfig.Det1,
                    injConfig
                    );
            }
            {
                InjModuleConfig injConfig = this.GetLineInjConfig(this._detsConfig.Det2.GetLineNo());

                this.Det2Status = new DetStatus(
                    nameGetter.GetName(() => Det2Status),
                    string.Format(StatusResource.DetStatusFormat, 2),
                    this._detsConfig.Det2,
                    injConfig
                    );
            }
            {
                InjModuleConfig injConfig = this.GetLineInjConfig(this._detsConfig.Det3.GetLineNo());

                this.Det3Status = new DetStatus(
                    nameGetter.GetName(() => Det3Status),
                    string.Format(StatusResource.DetStatusFormat, 3),
                    this._detsConfig.Det3,
                    injConfig
                    );
            }
            {
                InjModuleConfig injConfig = this.GetLineInjConfig(this._detsConfig.Det4.GetLineNo());

                this.Det4Status = new DetStatus(
                    nameGetter.GetName(() => Det4Status),
                    string.Format(StatusResource.DetStatusFormat, 4),
                    this._detsConfig.Det4,
                    injConfig
                    );
            }
        }
        /// <summary>
        /// 指定したLineNoの注入口情報を返す
        /// </summary>
        /// <param name="lineNo"></param>
        /// <returns></returns>
        private InjModuleConfig GetLineInjConfig(ELineNo lineNo)
        {
            // ELineNo.NotInLine never matches an injector, so null is returned before the search.
            if (lineNo == ELineNo.NotInLine)
            {
                return null;
            }
            // The first injector whose line matches is returned; if two injectors are on one line,
            // the later one is never returned.
            return this._injsConfig
                .OfType<InjModuleConfig>()
                .FirstOrDefault(one => one.LineNo.GetEnumValue() == lineNo);
        }

        /// <summary>
        /// 指定したLineNoの検出器の状態を取得する
        /// </summary>
        /// <param name="lineNo"></param>
        /// <returns></returns>
        public List<DetStatus> GetLineStatus(ELineNo lineNo)
        {
            // Unlike the AFT lookup, this returns every available detector on the line, and an
            // empty list rather than null when none match.
            return this.GetMembers<DetStatus>().FindAll(one => one.GetLineNo() == lineNo && one.IsAvailable());
        }

        /// <summary>
        /// CBMObjZで値を更新する
        /// </summary>
        /// <param name="gczCtrl"></param>
        internal void UpdateBy(CBMObjZ gczCtrl)
        {
            var portNos = this.OfType<DetStatus>(); // 取得対象は接続している検出器のみ
            foreach (var item in portNos)
            {
                if (item.IsAvailable())
                {
                    // Device objects are looked up by the detector's port number, not its slot
                    // index; a missing object skips that detector without stopping the loop.
                    var gczCtrlObj = gczCtrl.GetIGCDetector(item.GetPortNo());
                    if (gczCtrlObj != null)
                    {
                        item.UpdateBy(gczCtrlObj);
                    }
                }
            } // foreach
        }
    }
}
