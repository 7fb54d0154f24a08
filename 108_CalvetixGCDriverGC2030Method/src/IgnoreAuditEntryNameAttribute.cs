using System;

namespace Calvetix.GCDriver.GC2030Method
{
    /// <summary>
    /// Marks a field or property by name only. This type itself adds no behaviour beyond being an
    /// attribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
    public class IgnoreAuditEntryNameAttribute : Attribute
    {
        public IgnoreAuditEntryNameAttribute() : base() { }
    }
}
