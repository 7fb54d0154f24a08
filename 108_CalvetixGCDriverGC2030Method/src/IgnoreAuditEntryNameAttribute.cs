using System;

namespace Calvetix.GCDriver.GC2030Method
{
    /// <summary>
    /// Marks a class, field or property by name only. This type itself adds no behaviour beyond
    /// being an attribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
    public class IgnoreAuditEntryNameAttribute : Attribute
    {
        public IgnoreAuditEntryNameAttribute() : base() { }
    }
}
