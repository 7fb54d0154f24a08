/*
 * Holds a split-ratio program as a collection of time and rate elements plus a total-time entry
 * built over that collection. The program's ID comes from the injector ID through DATA_ID_FORMAT,
 * e.g. "INJ1" gives "INJ1_SplProgram". Initialize makes one template element, uses it for the
 * collection and passes its Time ID to the total-time entry. UpdateByOtherID rebuilds the element
 * list from another program's times and rates.
 */
using System.Linq;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;

namespace Calvetix.GCDriver.GC2030Method
{
    public class SplitRatioProgram : StructDataBase<SplitRatioProgram>, IGCZProgramTotalTime
    {
        private string _injID;

        public static readonly string DATA_ID_FORMAT = "{0}_SplProgram";

        public Calvetix.GCGenericData.CollectionData<SplitRatioProgramElement> Elements { get; private set; }

        public TotalSPLProgramTime TotalTime { get; private set; }

        public IIDDataCollection GetPGMElements()
        {
            return this.Elements;
        }

        public IIDData GetTotalTime()
        {
            return this.TotalTime;
        }

        internal void UpdateByOtherID(SplitRatioProgram splitRatioProgram)
        {
            // Cleared first so the result holds only the source's elements; an empty source leaves
            // this program empty.
            Elements.Clear();

            SplitRatioProgramElement element;
            // OfType skips any entry that is not a SplitRatioProgramElement.
            foreach (var elem in splitRatioProgram.Elements.OfType<SplitRatioProgramElement>())
            {
                element = Elements.EntryMetaData.CreateValueChanged(elem.Time.GetDoubleValue(), elem.Rate.GetDoubleValue());
                Elements.Add(element);
            }
        }

        public SplitRatioProgram(string injID, bool available)
            : base(string.Format(DATA_ID_FORMAT, injID), MethodResource.SplitRatioProgram, available, false)
        {
            this._injID = injID;
            this.Initialize();
        }

        private void Initialize()
        {
            var getter = new PropertyNameGetter();
            // Template element with this program's availability; its Time ID tells TotalTime which
            // field of each element to read.
            var splProgEle = new SplitRatioProgramElement(_injID, IsAvailable());
            this.Elements = new CollectionData<SplitRatioProgramElement>(GetID() + getter.GetName<CollectionData<SplitRatioProgramElement>>(() => this.Elements), MethodResource.SPLProgramElement, splProgEle, true, false);
            this.TotalTime = new TotalSPLProgramTime(GetID() + getter.GetName<TotalSPLProgramTime>(() => this.TotalTime), MethodResource.ProgramTotalTime, true, this.Elements, splProgEle.Time.GetID());
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // Passes the raw injector ID, not GetID, because the constructor applies
            // DATA_ID_FORMAT itself.
            return CreateChangedWithParams(value, this._injID, this.IsAvailable());
        }
    }
}
