namespace Calvetix.GCGenericUI
{
    public interface IViewModelDouble : IViewModelWritable, IViewModelUnit
    {
        /// <summary>
        /// Value in display units.
        /// </summary>
        double Value { get; set; }
        int DecimalPlaces { get; }

        /// <summary>
        /// Value in stored (internal) units, as written to the method XML.
        /// </summary>
        double InternalXMLValue { get; }
    }
}
