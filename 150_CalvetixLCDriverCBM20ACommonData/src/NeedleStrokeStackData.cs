/*
 * Holds needle stroke settings for each plate type as a serializable list. It follows the same
 * layout as the rack version but is keyed by EnumPlateType. Each entry stores its plate type
 * internally and exposes it as an int code that accepts only defined enum values. ValidateData
 * checks a stroke against that type's inclusive range, and GetMaxVialNumber gives the well or vial
 * count. Clone makes a deep copy entry by entry and keeps null entries in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LCDriver.CBM20A.CommonData
{
    /// <summary>
    /// Needle Stroke (mm) settings for each plate type.
    /// </summary>
    public class NeedleStrokeStackData :ICloneable
    {
        #region Members
        /// <summary>
        /// MAX_96_VIAL and MAX_384_VIAL each serve both the MTP and the DWP plate of that size in
        /// GetMaxVialNumber.
        /// </summary>
        private static readonly int MAX_96_VIAL = 96;   //predefined data(MTP96, DWP96 Cooled)
        private static readonly int MAX_384_VIAL = 384; //predefined data(MTP384, DWP384 Cooled)
        private static readonly int MAX_VIAL_1P5_ML = 54; //predefined data(Button 7)
        /// <summary>
        /// Returned by GetMaxVialNumber_ControlVialRack, because EnumPlateType has no control vial
        /// rack value.
        /// </summary>
        private static readonly int MAX_VIAL_CONTROL_VIAL_RACK = 10;  //predefined data(Control Vial Rack)
        #endregion

        // ---------------------------------------------------------------------------
        // Public properties for serialize
        // ------------------------------
        public List<StackNeedleStroke> NeedleStrokeData { get; set; }
        // ------------------------------

        // ---------------------------------------------------------------------------
        // Public method
        // ------------------------------
        public object Clone()
        {
            // Uses the copy constructor, so the entries are cloned rather than shared with the
            // source.
            return new NeedleStrokeStackData(this);
        }
        // ------------------------------

        
        // ---------------------------------------------------------------------------
        // Contractor for serialize
        // ------------------------------
        public NeedleStrokeStackData()
        {
            this.NeedleStrokeData = new List<StackNeedleStroke>();
        }
        // ------------------------------


        protected NeedleStrokeStackData( NeedleStrokeStackData obj )
        {
            // A null source list leaves the copy's list null too, because this constructor does
            // not chain to the public one.
            if ( obj.NeedleStrokeData != null )
            {
                this.NeedleStrokeData = new List<StackNeedleStroke>();
                foreach ( var item in obj.NeedleStrokeData ) {
                    if ( item != null ) {
                        // Null entries are carried over as null, which keeps the count and order
                        // of the source.
                        this.NeedleStrokeData.Add( item.Clone() as StackNeedleStroke );
                    }
                    else {
                        this.NeedleStrokeData.Add( null );
                    }
                }
            }
            
        }


        // -----------------------------------------------------
        // Define processing to be excuted
        // for validate and Get data from NeedleStrokeStackData
        // -----------------------------------------------------
        public class StackNeedleStroke : ICloneable
        {
            // enumRackType is not serializable. then add proxy property.
            internal EnumPlateType RackType { get; set; } 

            
            // greated auto property can not convert from int T RackType. Then aded by hand.
            public int RackCode
            {
                // A new entry reports 0, which is EnumPlateType.None, until a defined code is set.
                get { return (int)RackType; }
                set
                {
                    try
                    {
                        // Undefined codes, such as 5 or 6, are ignored and the previous type is
                        // kept.
                        if ( System.Enum.IsDefined( typeof( EnumPlateType ), value ) ) {
                            this.RackType = (EnumPlateType)value;
                        }
                    }catch(Exception){}
                }
            }

            public int NeedleStroke { get; set; }

            public object Clone()
            {
                return new StackNeedleStroke( this );
            }

            public StackNeedleStroke()
            {

            }
            
            protected StackNeedleStroke( StackNeedleStroke obj )  
            {
                // Copies the enum directly, so the copy skips the RackCode check.
                this.RackType = obj.RackType;
                this.NeedleStroke = obj.NeedleStroke;
            }

            //Needle stroke ranges (mm) for each plate type
            private static readonly int RACK_MTP_96_MIN = 10;
            private static readonly int RACK_MTP_96_MAX = 52;
            private static readonly int RACK_DWP_96_MIN = 10;
            private static readonly int RACK_DWP_96_MAX = 52;
            private static readonly int RACK_1P5ML_MIN = 10;
            /// <summary>
            /// Rack_1p5mL is the only plate type with a lower maximum: 46 instead of 52.
            /// </summary>
            private static readonly int RACK_1P5ML_MAX = 46;
            private static readonly int RACK_MTP_384_MIN = 10;
            private static readonly int RACK_MTP_384_MAX = 52;
            private static readonly int RACK_DWP_384_MIN = 10;
            private static readonly int RACK_DWP_384_MAX = 52;
            /// <summary>
            /// Get the range of NeedleStroke of rack parameter using RackCode.
            /// </summary>
            /// <param name="needleStroke">NeedleStroke value</param>
            /// <param name="errorMessage">validation error message</param>
            /// <returns>Error if the needleStroke not right.</returns>
            public bool ValidateData(int needleStroke, out string errorMessage)
            {
                bool retVal = false;
                int minValue = 0;
                // None has no case below, so its range stays 0 to 0 and any non-zero stroke fails.
                int maxValue = 0;
                int stepSize = 1;//default value
                errorMessage = String.Empty;

                switch ( this.RackType )
                {
                    case EnumPlateType.Rack_MTP_96:
                        minValue = RACK_MTP_96_MIN;
                        maxValue = RACK_MTP_96_MAX;
                        break;

                    case EnumPlateType.Rack_DWP_96:
                        minValue = RACK_DWP_96_MIN;
                        maxValue = RACK_DWP_96_MAX;
                        break;                        
                        
                    case EnumPlateType.Rack_1p5mL:
                        minValue = RACK_1P5ML_MIN;
                        maxValue = RACK_1P5ML_MAX;
                        break;
                        
                    case EnumPlateType.Rack_MTP_384:
                        minValue = RACK_MTP_384_MIN;
                        maxValue = RACK_MTP_384_MAX;
                        break;
                        
                    case EnumPlateType.Rack_DWP_384:
                        minValue = RACK_DWP_384_MIN;
                        maxValue = RACK_DWP_384_MAX;
                        break;
                        
                }

                // Both bounds are inclusive. For Rack_1p5mL a stroke of 46 passes, while 47 fails
                // with a message formatted with 10, 46 and 1.
                if( needleStroke < minValue || maxValue < needleStroke )
                {
                    retVal = false;
                    errorMessage = string.Format( Properties.Resources.InvalidRange_WithStep, minValue, maxValue, stepSize );
                }
                else
                {
                    retVal = true;
                }

                return retVal;
            }
                        
            // ---------------------------------------------------------------------------
            // Public method
            // ------------------------------
            public EnumPlateType GetRackType()
            {
                return this.RackType;
            }
            // ------------------------------


        }      // ---------------------------------


        /// <summary>
        /// None returns 0 explicitly. Any value outside the enum, for example a cast 5, falls to
        /// the default and returns 384.
        /// </summary>
        public static int GetMaxVialNumber( EnumPlateType rackType )
        {
            int maxVialNumber = 0;
            switch ( rackType )
            {
                case EnumPlateType.Rack_MTP_96:
                case EnumPlateType.Rack_DWP_96:
                    maxVialNumber = MAX_96_VIAL;
                    break;
                case EnumPlateType.Rack_1p5mL:
                    maxVialNumber = MAX_VIAL_1P5_ML;
                    break;
                case EnumPlateType.Rack_MTP_384:
                case EnumPlateType.Rack_DWP_384:
                    maxVialNumber = MAX_384_VIAL;
                    break;
                case EnumPlateType.None:
                    break;
                default:
                    maxVialNumber = MAX_384_VIAL;
                    break;
            }
            return maxVialNumber;
        }

        /// <summary>
        /// Always returns 10, whatever the plate type.
        /// </summary>
        public static int GetMaxVialNumber_ControlVialRack()
        {
            return MAX_VIAL_CONTROL_VIAL_RACK;
        }
        // ---------------------------------------------------------------------------
        // Enum declaraton
        // ------------------------------
        public enum EnumPlateType : int
        {
            /// <summary>
            /// The numeric codes are not in declaration order. RackCode reads and writes these
            /// numbers, and 5 and 6 are not defined.
            /// </summary>
            None        = 0,
            Rack_MTP_96 = 1,
            Rack_DWP_96 = 4,
            Rack_1p5mL = 7,
            Rack_MTP_384 = 2,
            Rack_DWP_384 = 3,
        }
        // ------------------------------
        // ---------------------------------------------------------------------------
    }          // --------------------------------------------------------------------
}
