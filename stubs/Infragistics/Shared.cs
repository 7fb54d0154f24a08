// Stand-in for the Infragistics control library (Infragistics.Shared, Infragistics.Win.Layout): base classes of keyed sub-objects and row layout settings.
namespace Infragistics.Shared
{
    /// <summary>An object owned by a control, carrying the caller's Tag.</summary>
    public abstract class SubObjectBase
    {
        public object Tag { get; set; }
    }

    /// <summary>A sub-object found in its collection by Key.</summary>
    public abstract class KeyedSubObjectBase : SubObjectBase
    {
        public string Key { get; set; }
    }
}

namespace Infragistics.Win.Layout
{
    public enum GridBagLayoutAllowSpanSizing { None, GroupLevel }
    public enum GridBagLayoutAllowMoving { None, GroupLevel }
}
