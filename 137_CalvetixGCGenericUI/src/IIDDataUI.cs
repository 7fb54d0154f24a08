namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// Control (or hidden view) of one data item, found by ID.
    /// </summary>
    public interface IIDDataUI
    {
        string ID { get; }
        string DisplayString { get; }
        bool ReadOnly { get; set; }
    }
}
