/*
 * Gathers the acquisition end time of each of the four detector methods into one structured data
 * item with ID "method_compatible". Each end time is paired with a "Dets:N.AcquireTime" key, with
 * N from 0 to 3. CreateChanged passes the stored detector method set on to
 * CreateChangedWithParams. ContaintsID tests whether any child item of this data has a given ID.
 */
using System.Linq;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030Method {
    public class GCXCompatibleData : StructDataBase<GCXCompatibleData> {
        public static readonly string DATA_ID = "method_compatible";
        private GCDetectorsMethod _detsmethod;

        public ResourceCompatibleDetEnd Det1EndTime { get; private set; }
        public ResourceCompatibleDetEnd Det2EndTime { get; private set; }
        public ResourceCompatibleDetEnd Det3EndTime { get; private set; }
        public ResourceCompatibleDetEnd Det4EndTime { get; private set; }

        public GCXCompatibleData(GCDetectorsMethod detsmethod) :
            base(DATA_ID, DATA_ID, true, false) {

            this._detsmethod = detsmethod;
            //Dets:0.AcquireTime
            var endtimeObj1 = this._detsmethod.Det1Method.AcqInfo.EndTime;
            // Keys count from zero, so Det1 maps to Dets:0 and Det4 maps to Dets:3.
            Det1EndTime = new ResourceCompatibleDetEnd(@"Dets:0.AcquireTime", endtimeObj1);

            var endtimeObj2 = this._detsmethod.Det2Method.AcqInfo.EndTime;
            Det2EndTime = new ResourceCompatibleDetEnd(@"Dets:1.AcquireTime", endtimeObj2);

            var endtimeObj3 = this._detsmethod.Det3Method.AcqInfo.EndTime;
            Det3EndTime = new ResourceCompatibleDetEnd(@"Dets:2.AcquireTime", endtimeObj3);

            var endtimeObj4 = this._detsmethod.Det4Method.AcqInfo.EndTime;
            Det4EndTime = new ResourceCompatibleDetEnd(@"Dets:3.AcquireTime", endtimeObj4);
        }
        public override IIDData CreateChanged(IValueAbstruct value) {
            return this.CreateChangedWithParams(value, _detsmethod);
        }

        public bool ContaintsID(string id) {
            // Enumerates this object as its own IIDData items; with no items the result is false.
            return ((System.Collections.Generic.IEnumerable<Calvetix.GCKeyValueMetaData.IIDData>)this).ToList<Calvetix.GCKeyValueMetaData.IIDData>().Exists(one => one.GetID() == id);
        }
    }
}
