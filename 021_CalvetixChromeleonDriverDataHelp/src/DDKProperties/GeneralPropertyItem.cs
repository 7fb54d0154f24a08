/*
 * Pairs a DDK name with a second name, exposed as CBMName. The DDK name is fixed at construction,
 * while CBMName can be reassigned later.
 */
namespace Calvetix.ChromeleonDriver.DataHelper.DDKProperties
{
    public class GeneralPropertyItem
    {
        private string _ddkame;
        private string _rcName;


        /// <summary>
        /// Being private, this constructor makes callers and subclasses such as BoolPropertyItem
        /// supply both names.
        /// </summary>
        private GeneralPropertyItem()
        {
        }

        public GeneralPropertyItem(string ddk, string rc)
        {
            _ddkame = ddk;
            _rcName = rc;
        }

        public string DDKName
        {
            get { return _ddkame; }
        }

        public string CBMName
        {
            get { return _rcName; }
            set
            {
                _rcName = value;
            }
        }
    }
}
