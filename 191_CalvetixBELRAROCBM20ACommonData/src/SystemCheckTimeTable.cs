using System;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CommonData.Serializers.SystemCheckTimeTable;

namespace Calvetix.BELRARO.CBM20A.CommonData
{
    /// <summary>
    /// System-check measurement-time-table.
    /// </summary>
    [Serializable]
    [XmlRoot("TimeTable")]
    public class SystemCheckTimeTable : ICloneable
    {
        /// <summary>
        /// Xml-Serializer of this instance.
        /// </summary>
        private static XmlSerializer _xmlSerializer;
        /// <summary>
        /// Xml-Serializer of this instance.
        /// </summary>
        public static XmlSerializer Serializer
        {
            // Shared serializer instance, created once by the static constructor.
            get { return _xmlSerializer; }
        }

        /// <summary>
        /// Static initialization.
        /// </summary>
        static SystemCheckTimeTable()
        {
            _xmlSerializer = new SystemCheckTimeTableSerializer();
        }

        /// <summary>
        /// Constituent element of system-check.
        /// </summary>
        [XmlArrayItem("Component")]
        public SystemCheckComponent[] Components
        {
            // Exposes the stored array reference itself, not a copy, so changes made through it
            // affect this instance.
            get
            {
                return _components;
            }
            set
            {
                _components = value;
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public SystemCheckTimeTable()
        {
        }

        /// <summary>
        /// Copy-Constructor
        /// </summary>
        protected SystemCheckTimeTable(SystemCheckTimeTable obj)
        {
            // Clone Components.
            if (null != obj._components)
            {
                // Each component is cloned, so the copy does not share components with the source.
                // A null source array leaves this one null. A null entry inside the array throws
                // NullReferenceException.
                int len = obj._components.Length;
                _components = new SystemCheckComponent[len];
                for (int ix = 0; ix < len; ++ix)
                {
                    _components[ix] = (SystemCheckComponent)obj._components[ix].Clone();
                }
            }
        }

        /// <summary>
        /// The instance is cloned.
        /// </summary>
        public object Clone()
        {
            // The instance is cloned.
            return new SystemCheckTimeTable(this);
        }

        /// <summary>
        /// Null on a new instance; only a setter, deserialization or a copy fills it.
        /// </summary>
        private SystemCheckComponent[] _components;
    }

    /// <summary>
    /// Constituent element of system-check.
    /// </summary>
    public class SystemCheckComponent : ICloneable
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SystemCheckComponent()
        {
        }

        /// <summary>
        /// Copy-Constructor.
        /// </summary>
        protected SystemCheckComponent(SystemCheckComponent obj)
        {
            // Both fields are a string and an int, so a copy done field by field is already
            // independent of the source.
            _name = obj._name;
            _estimatedTime = obj._estimatedTime;
        }

        /// <summary>
        /// Name of step.
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// Estimated time.
        /// </summary>
        public int EstimatedTime
        {
            get
            {
                return _estimatedTime;
            }
            set
            {
                // No range is enforced, so zero or negative values are accepted as they are.
                _estimatedTime = value;
            }
        }

        /// <summary>
        /// The instance is cloned.
        /// </summary>
        public object Clone()
        {
            // The instance is cloned.
            return new SystemCheckComponent(this);
        }

        private string _name;
        private int _estimatedTime;
    }
}
