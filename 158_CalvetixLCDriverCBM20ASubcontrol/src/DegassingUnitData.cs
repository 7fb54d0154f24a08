/*
 * Holds a degassing unit's model, serial number and unit ID; the model defaults to None, and Clone
 * returns a shallow memberwise copy.
 */
using System;

namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
    public class DegassingUnitData : ICloneable
    {
        public enum EnumDegassingUnitType
        {
            None = 0,
            DGU10A = 1
        }

        public DegassingUnitData.EnumDegassingUnitType Model 
        { 
            get; 
            set; 
        }
        public string SerialNumber
        {
            get;
            set;
        }
        public string UnitID
        {
            get; 
            set;
        }

        public object Clone()
        {
            return base.MemberwiseClone();
        }
        public DegassingUnitData()
        {
            Model = DegassingUnitData.EnumDegassingUnitType.None;
        }
    }
}
