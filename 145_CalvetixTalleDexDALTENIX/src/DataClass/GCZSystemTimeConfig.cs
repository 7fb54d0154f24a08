/*
 * Holds one set of time settings: four float times and three on/off flags. The flags are stored as
 * 16-bit integers and exposed as bool properties. A reserved 16-bit field sits after the flags.
 * Sequential layout with 4-byte packing fixes the field order and alignment when the object is
 * marshaled. A new instance starts with sleep time 0.1 and the start-time flag on.
 * ExpandableObjectConverter lets a property grid show the properties as expandable child rows.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Calvetix.TalleDex.DALTENIX.DataClass
{
    /// <summary>
    /// GCZSystemTimeConfig structure
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GCZSystemTimeConfig
    {
        /// <summary>
        /// StartTime
        /// </summary>
        private Single _startTime;

        /// <summary>
        /// StopTime
        /// </summary>
        private Single _stopTime;

        /// <summary>
        /// SleepTime
        /// </summary>
        private Single _sleepTime = 0.1f;
        
        /// <summary>
        /// FlowOffTime
        /// </summary>
        private Single _flowOffTime;

        /// <summary>
        /// SleepTimeOn
        /// </summary>
        private Int16 _sleepTimeOn;

        /// <summary>
        /// FlowOffTimeOn
        /// </summary>
        private Int16 _flowOffTimeOn;

        /// <summary>
        /// StartTimeOn
        /// </summary>
        private Int16 _startTimeOn = 1;

        /// <summary>
        /// Has no property and is never set here; it only fills the layout, so four floats (16
        /// bytes) plus four shorts (8 bytes) give 24 bytes, and the copy constructor carries it
        /// over.
        /// </summary>
        private Int16 _reserved;

        /// <summary>
        /// startTime
        /// </summary>
        public float StartTime
        {
            get
            {
                return _startTime;
            }
            set
            {
                _startTime = value;
            }
        }

        /// <summary>
        /// stopTime
        /// </summary>
        public float StopTime
        {
            get
            {
                return _stopTime;
            }
            set
            {
                _stopTime = value;
            }
        }

        /// <summary>
        /// sleepTime
        /// </summary>
        public float SleepTime
        {
            get
            {
                return _sleepTime;
            }
            set
            {
                _sleepTime = value;
            }
        }

        /// <summary>
        /// flowOffTime
        /// </summary>
        public float FlowOffTime
        {
            get
            {
                return _flowOffTime;
            }
            set
            {
                _flowOffTime = value;
            }
        }

        /// <summary>
        /// sleepTimeOn
        /// </summary>
        public bool SleepTimeOn
        {
            get
            {
                // Only a stored value of exactly 1 reads as true; any other value, such as 2 or -1
                // from copied or marshaled data, reads as false.
                if (_sleepTimeOn == 1)
                {
                    return true;
                }
                return false;
            }
            set
            {
                // Writes 1 or 0 rather than a bool so the field keeps its 2-byte width in the
                // layout.
                _sleepTimeOn = (value == true) ? (short)1 : (short)0;
            }
        }

        /// <summary>
        /// flowOffTimeOn
        /// </summary>
        public bool FlowOffTimeOn
        {
            get
            {
                // Same rule as SleepTimeOn: only 1 means on.
                if (_flowOffTimeOn == 1)
                {
                    return true;
                }
                return false;
            }
            set
            {
                _flowOffTimeOn = (value == true) ? (short)1 : (short)0;
            }
        }

        /// <summary>
        /// startTimeOn
        /// </summary>
        public bool StartTimeOn
        {
            get
            {
                // Because _startTimeOn starts at 1, a new instance reports true here until it is
                // set to false.
                if (_startTimeOn == 1)
                {
                    return true;
                }
                return false;
            }
            set
            {
                _startTimeOn = (value == true) ? (short)1 : (short)0;
            }
        }
 
        /// <summary>
        /// Constructor
        /// </summary>
        public GCZSystemTimeConfig()
        {
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="src">Source Data</param>
        public GCZSystemTimeConfig(GCZSystemTimeConfig src)
        {
            // src must not be null. Private fields are read directly, so flag values that are
            // neither 0 nor 1 are copied as they are, not normalized through the properties.
            this._startTime = src._startTime;
            this._stopTime = src._stopTime;
            this._sleepTime = src._sleepTime;
            this._flowOffTime = src._flowOffTime;
            this._sleepTimeOn = src._sleepTimeOn;
            this._flowOffTimeOn = src._flowOffTimeOn;
            this._startTimeOn = src._startTimeOn;
            this._reserved = src._reserved;
        }
    }
}
