/*
 * Extends the name-pair property mapping with display labels for the true and false states. Both
 * labels are set once in the constructor and are read-only afterwards.
 */
namespace Calvetix.ChromeleonDriver.DataHelper.DDKProperties
{
    public class BoolPropertyItem : GeneralPropertyItem
    {
        private string _trueLabel;
        private string _falseLabel;

        public BoolPropertyItem(string ddk, string rc, string trueLabel, string falseLabel)
            : base(ddk, rc)
        {
            _trueLabel = trueLabel;
            _falseLabel = falseLabel;
        }

        public string TrueLabel
        {
            get { return _trueLabel; }
        }

        public string FalseLabel
        {
            get { return _falseLabel; }
        }
    }
}
