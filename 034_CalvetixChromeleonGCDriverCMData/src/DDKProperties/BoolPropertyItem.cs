/*
 * Holds a bool property mapping: the DDK and CBM names handed to the base class, plus the texts
 * for the true and false states, all fixed at construction because only getters are exposed.
 */
namespace Calvetix.ChromeleonGCDriver.CMDataHelper.DDKProperties
{
    public class BoolPropertyItem : GeneralPropertyItem
    {
        private string _trueLabel = null;
        private string _falseLabel = null;

        public BoolPropertyItem(string ddk, string uc, string trueLabel, string falseLabel)
            : base(ddk, uc)
        {
            this._trueLabel = trueLabel;
            this._falseLabel = falseLabel;
        }

        public string TrueLabel
        {
            get
            {
                return this._trueLabel;
            }
        }

        public string FalseLabel
        {
            get
            {
                return this._falseLabel;
            }
        }
    }
}
