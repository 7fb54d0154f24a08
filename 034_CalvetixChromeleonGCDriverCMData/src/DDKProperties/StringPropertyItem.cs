/*
 * Extends the DDK and CBM name pair with an integer Length, read from a String entry's Length
 * element and fixed at construction.
 */
namespace Calvetix.ChromeleonGCDriver.CMDataHelper.DDKProperties
{
    public class StringPropertyItem : GeneralPropertyItem
    {
        private int _length;

        public StringPropertyItem(string ddk, string uc, int length)
            : base(ddk, uc)
        {
            this._length = length;
        }

        public int Length
        {
            get
            {
                return this._length;
            }
        }
    }
}
