using System;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.CommonData.Serializers.SystemCheckProgress;

namespace Calvetix.BELRARO.CBM20A.CommonData
{
    /// <summary>
    /// System-check progress.
    /// </summary>
    [Serializable]
    [XmlRoot("Progress")]
    public class SystemCheckProgress : ICloneable
    {
        private static XmlSerializer _xmlSerializer;

        /// <summary>
        /// XMLシリアライザ.
        /// </summary>
        public static XmlSerializer Serializer
        {
            // Shared serializer instance, created once by the static constructor.
            get { return _xmlSerializer; }
        }

        /// <summary>
        /// 静的初期化。
        /// </summary>
        static SystemCheckProgress()
        {
            _xmlSerializer = new SystemCheckProgressSerializer();
        }

        /// <summary>
        /// Step of target components.
        /// </summary>
        public int CurrentStep
        {
            get
            {
                return _currentStep;
            }
            set
            {
                // Any int is accepted; nothing here checks it against the length of the time
                // table.
                _currentStep = value;
            }
        }

        /// <summary>
        /// Elapsed time of target components.
        /// </summary>
        public int CurrentElapsed
        {
            get
            {
                return _currentElapsed;
            }
            set
            {
                // Not bounded by the component's EstimatedTime.
                _currentElapsed = value;
            }
        }

        public SystemCheckProgress()
        {
        }

        /// <summary>
        /// Copy-Constructor
        /// </summary>
        protected SystemCheckProgress(SystemCheckProgress obj)
        {
            // Both fields are value types, so this copy is complete and independent of the source.
            _currentStep = obj._currentStep;
            _currentElapsed = obj._currentElapsed;
        }

        /// <summary>
        /// The instance is cloned.
        /// </summary>
        public object Clone()
        {
            // The instance is cloned.
            return new SystemCheckProgress(this);
        }

        private int _currentStep;
        private int _currentElapsed;
    }
}
