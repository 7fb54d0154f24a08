namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    using System.Collections.Generic;
    
    /// <summary>
    /// DeviceMethodInfo
    /// </summary>
    public class DeviceMethodInfo
    {
        /// <summary>
        /// method xml 
        /// </summary>
        private string _methodXml;

        /// <summary>
        /// acquisitioninfos
        /// </summary>
        private Dictionary<string, AcquisitionInfo> _acquisitionInfos;

        /// <summary>
        /// overlapmode
        /// </summary>
        private MethodOverlapModes _overlapMode;

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceMethodInfo"/> class.
        /// </summary>
        /// <param name="methodXml">method xml</param>
        /// <param name="acquisitionInfos">acquisitioninfos</param>
        /// <param name="overlapMode">overlapmode</param>
        public DeviceMethodInfo(
            string methodXml,
            Dictionary<string, AcquisitionInfo> acquisitionInfos,
            MethodOverlapModes overlapMode)
        {
            this._methodXml = methodXml;
            this._acquisitionInfos = acquisitionInfos;
            this._overlapMode = overlapMode;
        }

        /// <summary>
        /// Gets method xml
        /// </summary>
        public string MethodXml
        {
            get
            {
                return this._methodXml;
            }
        }

        /// <summary>
        /// Gets method acquisitioninfos.
        /// </summary>
        public Dictionary<string, AcquisitionInfo> AcquisitionInfos
        {
            get
            {
                return this._acquisitionInfos;
            }
        }

        /// <summary>
        /// Gets method overlapmode.
        /// </summary>
        public MethodOverlapModes OverlapMode
        {
            get
            {
                return this._overlapMode;
            }
        }

        /// <summary>
        /// Judge two method file data are same.
        /// </summary>
        /// <param name="other">DeviceMethodInfo</param>
        /// <returns>Judge result.</returns>
        public bool IsSame(DeviceMethodInfo other)
        {
            // A null argument always compares as different.
            if (other == null)
            {
                return false;
            }

            if (this._methodXml != other.MethodXml)
            {
                return false;
            }

            if (this._overlapMode != other.OverlapMode)
            {
                return false;
            }

            // The comparison runs only over this instance's keys and only compares
            // AcquisitionFlag. Keys that exist only in other are ignored, so A.IsSame(B) can be
            // true while B.IsSame(A) is false.
            foreach (var item in this._acquisitionInfos)
            {
                if (!other.AcquisitionInfos.ContainsKey(item.Key))
                {
                    return false;
                }

                if (item.Value.AcquisitionFlag != other.AcquisitionInfos[item.Key].AcquisitionFlag)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Clone this object and return it.
        /// </summary>
        /// <returns>cloned object.</returns>
        public DeviceMethodInfo Clone()
        {
            // Each AcquisitionInfo is cloned into a new dictionary, so later changes to the
            // entries of the copy do not reach this instance. The XML string and the overlap mode
            // are shared, which is harmless because strings and enums cannot be changed.
            Dictionary<string, AcquisitionInfo> acqInfos = new Dictionary<string, AcquisitionInfo>();
            foreach (var item in this._acquisitionInfos)
            {
                acqInfos[item.Key] = item.Value.Clone();
            }

            return new DeviceMethodInfo(this._methodXml, acqInfos, this._overlapMode);
        }
    }
}
