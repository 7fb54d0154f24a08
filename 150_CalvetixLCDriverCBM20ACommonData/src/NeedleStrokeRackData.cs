/*
 * Holds needle stroke settings in millimetres for each rack type as a serializable list, checks a
 * stroke against the fixed range for its rack type, and reports how many trays and vials each rack
 * type holds. Each list entry stores its rack type internally and exposes it as an int code.
 * Setting a code that is not a defined EnumRackType value leaves the previous type in place. Clone
 * builds a deep copy entry by entry. The range, tray and vial lookups are plain switches on
 * EnumRackType, and a type with no case in a switch gets zero from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LCDriver.CBM20A.CommonData
{
    /// <summary>
    /// Needle Stroke (mm) settings for each rack type.
    /// </summary>
    public class NeedleStrokeRackData :ICloneable
    {
        #region Members
        /// <summary>
        /// Tray counts read only by GetMaxTrayNumber: the control vial rack and the vial racks get
        /// 1, and the four plate racks get 2.
        /// </summary>
        private static readonly int MAX_TRAY_NUMBER = 1;
        private static readonly int MAX_TRAY_NUMBER_DWP = 2;    //Rack DWP384(continuous 2pcs)
        /// <summary>
        /// Vial counts read only by GetMaxVialNumber; MAX_96_VIAL and MAX_384_VIAL each serve both
        /// the MTP and the deep-well rack of that size.
        /// </summary>
        private static readonly int MAX_105_VIAL = 105; //predefined data(1.5mL Vial105(Inner 70+Outer35), Screw)
        private static readonly int MAX_70_VIAL = 70;   //predefined data(1.5mL Vial70, Crimp)
        private static readonly int MAX_96_VIAL = 96;   //predefined data(MTP96, DWP96 Cooled)
        private static readonly int MAX_384_VIAL = 384; //predefined data(MTP384, DWP384 Cooled)
        private static readonly int MAX_VIAL_1ML_COOL = 175; //predefined data(1mL Cooled(Outer vial 5x35))
        private static readonly int MAX_VIAL_4ML_COOL = 50;  //predefined data(4mL Cooled(4mL/8mL/10mL))
        private static readonly int MAX_VIAL_CONTROL_VIAL_RACK = 10;  //predefined data(Control Vial Rack)
        #endregion

        // ---------------------------------------------------------------------------
        // Public properties for serialize
        // ------------------------------
        public List<RackNeedleStroke> NeedleStrokeData { get; set; }
        // ------------------------------

        // ---------------------------------------------------------------------------
        // Public method
        // ------------------------------
        public object Clone()
        {
            // Goes through the protected copy constructor, so each entry is cloned rather than
            // shared with the source.
            return new NeedleStrokeRackData(this);
        }
        // ------------------------------

        
        // ---------------------------------------------------------------------------
        // Contractor for serialize
        // ------------------------------
        public NeedleStrokeRackData()
        {
            // Starts with an empty list, so entries can be added straight away without a null
            // check.
            this.NeedleStrokeData = new List<RackNeedleStroke>();
        }
        // ------------------------------


        protected NeedleStrokeRackData( NeedleStrokeRackData obj )
        {
            // When the source list is null, the copy's list stays null too, because this
            // constructor does not chain to the public one that creates an empty list.
            if ( obj.NeedleStrokeData != null )
            {
                this.NeedleStrokeData = new List<RackNeedleStroke>();
                foreach ( var item in obj.NeedleStrokeData ) {
                    if ( item != null ) {
                        // Each entry is cloned on its own, and null entries are kept as null, so
                        // the copy has the same count and order as the source.
                        this.NeedleStrokeData.Add( item.Clone() as RackNeedleStroke );
                    }
                    else {
                        this.NeedleStrokeData.Add( null );
                    }
                }
            }
            
        }


        // -----------------------------------------------------
        // Define processing to be excuted
        // for validate and Get data from NeedleStrokeRackData
        // -----------------------------------------------------
        public class RackNeedleStroke : ICloneable
        {
            // enumRackType is not serializable. then add proxy property.
            internal EnumRackType RackType { get; set; } 

            
            // greated auto property can not convert from int T RackType. Then aded by hand.
            public int RackCode
            {
                // Returns the enum's underlying int. A new entry reports 0, which is
                // ControlVialRack, because RackType starts at the zero enum value.
                get { return (int)RackType; }
                set
                {
                    try
                    {
                        // Only codes defined in EnumRackType are accepted. Any other value, for
                        // example 50, is ignored and RackType keeps its previous value.
                        if ( System.Enum.IsDefined( typeof( EnumRackType ), value ) ) {
                            this.RackType = (EnumRackType)value;
                        }
                    }catch(Exception){}
                }
            }

            /// <summary>
            /// Stroke in millimetres. ValidateData checks the value passed to it and does not read
            /// this property.
            /// </summary>
            public int NeedleStroke { get; set; }

            public object Clone()
            {
                return new RackNeedleStroke( this );
            }

            public RackNeedleStroke()
            {

            }
            
            protected RackNeedleStroke( RackNeedleStroke obj )  
            {
                // Copies the enum directly instead of going through RackCode, so the copy skips
                // the defined-value check.
                this.RackType = obj.RackType;
                this.NeedleStroke = obj.NeedleStroke;
            }

            //Needle stroke ranges (mm) for each rack type
            private static readonly int RACK_1P5ML_VIAL105_MIN = 17;
            /// <summary>
            /// The vial racks and the control vial rack share the range 17 to 54, and the four
            /// plate racks share 10 to 52.
            /// </summary>
            private static readonly int RACK_1P5ML_VIAL105_MAX = 54;
            private static readonly int RACK_1P5ML_VIAL70_MIN = 17;
            private static readonly int RACK_1P5ML_VIAL70_MAX = 54;
            private static readonly int RACK_1ML_COOL_MIN = 17;
            private static readonly int RACK_1ML_COOL_MAX = 54;
            private static readonly int RACK_4ML_COOL_MIN = 17;
            private static readonly int RACK_4ML_COOL_MAX = 54;
            private static readonly int RACK_MTP96_COOL_MIN = 10;
            private static readonly int RACK_MTP96_COOL_MAX = 52;
            private static readonly int RACK_MTP384_COOL_MIN = 10;
            private static readonly int RACK_MTP384_COOL_MAX = 52;
            private static readonly int RACK_DEEP_WELL_96_COOL_MIN = 10;
            private static readonly int RACK_DEEP_WELL_96_COOL_MAX = 52;
            private static readonly int RACK_DEEP_WELL_384_COOL_MIN = 10;
            private static readonly int RACK_DEEP_WELL_384_COOL_MAX = 52;
            private static readonly int CONTROL_VIAL_RACK_MIN = 17;
            private static readonly int CONTROL_VIAL_RACK_MAX = 54;

            /// <summary>
            /// Get the range of NeedleStroke of rack parameter using RackCode.
            /// </summary>
            /// <param name="needleStroke">NeedleStroke value</param>
            /// <param name="errorMessage">validation error message</param>
            /// <returns>Error if the needleStroke not right.</returns>
            public bool ValidateData(int needleStroke, out string errorMessage)
            {
                bool retVal = false;
                // min and max stay 0 when RackType has no case below, as with ChangerRack, so only
                // a stroke of exactly 0 passes.
                int minValue = 0;
                int maxValue = 0;
                // The step is fixed at 1 and only fills the step placeholder of the error message;
                // the stroke is not checked against it.
                int stepSize = 1;//default value
                errorMessage = String.Empty;

                // Picks the inclusive range for this entry's own rack type; the stroke argument is
                // checked against that range.
                switch ( this.RackType )
                {
                    case EnumRackType.Rack1p5mL_Vial105:
                        minValue = RACK_1P5ML_VIAL105_MIN;
                        maxValue = RACK_1P5ML_VIAL105_MAX;
                        break;

                    case EnumRackType.Rack1p5mL_Vial70:
                        minValue = RACK_1P5ML_VIAL70_MIN;
                        maxValue = RACK_1P5ML_VIAL70_MAX;
                        break;                        
                        
                    case EnumRackType.Rack1mL_Cool:
                        minValue = RACK_1ML_COOL_MIN;
                        maxValue = RACK_1ML_COOL_MAX;
                        break;
                        
                    case EnumRackType.Rack4mL_Cool:
                        minValue = RACK_4ML_COOL_MIN;
                        maxValue = RACK_4ML_COOL_MAX;
                        break;
                        
                    case EnumRackType.RackMTP96_Cool:
                        minValue = RACK_MTP96_COOL_MIN;
                        maxValue = RACK_MTP96_COOL_MAX;
                        break;
                        
                    case EnumRackType.RackMTP384_Cool:
                        minValue = RACK_MTP384_COOL_MIN;
                        maxValue = RACK_MTP384_COOL_MAX;
                        break;

                    case EnumRackType.RackDeepWell_96_Cool:
                        minValue = RACK_DEEP_WELL_96_COOL_MIN;
                        maxValue = RACK_DEEP_WELL_96_COOL_MAX;
                        break;

                    case EnumRackType.RackDeepWell_384_Cool:
                        minValue = RACK_DEEP_WELL_384_COOL_MIN;
                        maxValue = RACK_DEEP_WELL_384_COOL_MAX;
                        break;
                        
                    case EnumRackType.ControlVialRack:
                        minValue = CONTROL_VIAL_RACK_MIN;
                        maxValue = CONTROL_VIAL_RACK_MAX;
                        break;
                        
                }

                // Both bounds are inclusive. For RackMTP96_Cool a stroke of 52 passes, while 53
                // fails and produces a message formatted with 10, 52 and 1.
                if( needleStroke < minValue || maxValue < needleStroke )
                {
                    retVal = false;
                    errorMessage = string.Format( Properties.Resources.InvalidRange_WithStep, minValue, maxValue, stepSize );
                }
                else
                {
                    // errorMessage stays empty on success.
                    retVal = true;
                }

                return retVal;
            }
                        
            // ---------------------------------------------------------------------------
            // Public method
            // ------------------------------
            public EnumRackType GetRackType()
            {
                return this.RackType;
            }
            // ------------------------------


        }      // ---------------------------------


        /// <summary>
        /// The plate racks return 2 and the vial racks and control vial rack return 1. ChangerRack
        /// and any undefined value fall through to 0.
        /// </summary>
        public static int GetMaxTrayNumber( EnumRackType rackType )
        {
            int maxTrayNumber = 0;
            switch ( rackType )
            {
                case EnumRackType.ControlVialRack:
                case EnumRackType.Rack1p5mL_Vial105:
                case EnumRackType.Rack1p5mL_Vial70:
                case EnumRackType.Rack1mL_Cool:
                case EnumRackType.Rack4mL_Cool:
                    maxTrayNumber = MAX_TRAY_NUMBER;
                    break;
                case EnumRackType.RackMTP96_Cool:
                case EnumRackType.RackMTP384_Cool:
                case EnumRackType.RackDeepWell_96_Cool:
                case EnumRackType.RackDeepWell_384_Cool:
                    maxTrayNumber = MAX_TRAY_NUMBER_DWP;
                    break;
            }
            return maxTrayNumber;
        }

        /// <summary>
        /// Returns the vial or well count for the rack type. ChangerRack and any undefined value
        /// get 0, meaning no count is defined.
        /// </summary>
        public static int GetMaxVialNumber( EnumRackType rackType )
        {
            int maxVialNumber = 0;
            switch ( rackType )
            {
                case EnumRackType.Rack1p5mL_Vial105:
                    maxVialNumber = MAX_105_VIAL;
                    break;
                case EnumRackType.Rack1p5mL_Vial70:
                    maxVialNumber = MAX_70_VIAL;
                    break;
                case EnumRackType.Rack1mL_Cool:
                    maxVialNumber = MAX_VIAL_1ML_COOL;
                    break;
                case EnumRackType.Rack4mL_Cool:
                    maxVialNumber = MAX_VIAL_4ML_COOL;
                    break;
                case EnumRackType.RackDeepWell_96_Cool:
                    maxVialNumber = MAX_96_VIAL;
                    break;
                case EnumRackType.RackDeepWell_384_Cool:
                    maxVialNumber = MAX_384_VIAL;
                    break;
                case EnumRackType.ControlVialRack:
                    maxVialNumber = MAX_VIAL_CONTROL_VIAL_RACK;
                    break;
                case EnumRackType.RackMTP96_Cool:
                    maxVialNumber = MAX_96_VIAL;
                    break;
                case EnumRackType.RackMTP384_Cool:
                    maxVialNumber = MAX_384_VIAL;
                    break;
            }
            return maxVialNumber;
        }
        // ---------------------------------------------------------------------------
        // Enum declaraton
        // ------------------------------
        public enum EnumRackType : int
        {
            /// <summary>
            /// These numbers are what RackCode reads and writes, and only these values pass its
            /// defined-value check.
            /// </summary>
            Rack1p5mL_Vial105 = 49,
            Rack1p5mL_Vial70 = 65,
            Rack1mL_Cool = 66,
            Rack4mL_Cool = 67,
            RackMTP96_Cool = 68,
            RackMTP384_Cool = 69,
            RackDeepWell_96_Cool = 70,
            RackDeepWell_384_Cool = 71,
            

            //---------------------
            ControlVialRack = 0,
            /// <summary>
            /// RackCode accepts ChangerRack, but it has no range, tray or vial case, so each of
            /// those lookups gives 0 for it.
            /// </summary>
            ChangerRack = 72,
        }
        // ------------------------------
        // ---------------------------------------------------------------------------
    }          // --------------------------------------------------------------------
}
