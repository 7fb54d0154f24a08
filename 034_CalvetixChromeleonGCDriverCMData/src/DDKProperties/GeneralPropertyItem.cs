namespace Calvetix.ChromeleonGCDriver.CMDataHelper.DDKProperties
{
    /// <summary>
    /// Ddkプロパティ名、CBMプロパティ名を扱うアイテム基本Class
    /// </summary>
    public class GeneralPropertyItem
    {
        /// <summary> Ddkプロパティ名. </summary>
        private string _ddkame;
        /// <summary> Cbmプロパティ名 </summary>
        private string _ucName;

        /// <summary>
        /// Constructor
        /// </summary>
        private GeneralPropertyItem() { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ddk">Ddkプロパティ名</param>
        /// <param name="uc">Ucプロパティ名</param>
        public GeneralPropertyItem(string ddk, string uc)
        {
            // The DDK name is fixed at construction, but CBMName can be reassigned afterwards.
            _ddkame = ddk;
            _ucName = uc;
        }

        /// <summary>
        /// Ddkの名前
        /// </summary>
        public string DDKName
        {
            get { return _ddkame; }
        }        

        /// <summary>
        /// Ucの名前
        /// </summary>
        public string CBMName
        {
            get { return _ucName; }
            set { _ucName = value; }
        }
    }
}
