/*
 * Builds value tables that map enum strings or ints to integer codes for use in conversions.
 * Generic table requests go to a default factory. The specific methods build fixed tables, such as
 * the solvent valve table chosen by valve type, which both the pump solvent converter and the
 * Subcon valve converter use.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters
{
    public class EnumValueTableFactory : IEnumValueTableFactory
    {
        DefaultEnumValueTableFactory _defaultFactory = new DefaultEnumValueTableFactory();

        public IEnumValueTable Create(ModuleUniqueID deviceUID, string tableID, IUCKeyIdentification identification)
        {
            // Passes the request through unchanged to the default factory.
            return _defaultFactory.Create(deviceUID, tableID, identification);
        }

        public EnumValueTableStringInt CreatePumpCompress()
        {
            // Each solvent name maps to a negative code, from -1 to -4.
            Dictionary<string, int> zz = new Dictionary<string, int>();
            zz.Add("Water", -1);
            zz.Add("Acetonitrile", -2);
            zz.Add("Methanol", -3);
            zz.Add("Hexane", -4);

            return new EnumValueTableStringInt("Compress", zz);
        }

        public EnumValueTableStringInt CreatePumpSolventValveTable(string valveType)
        {
            Dictionary<string, int> ret = new Dictionary<string, int>();

            // Valve types that share a case get identical tables. A valve type that matches no
            // case leaves the dictionary empty, and a table is still returned.
            switch(valveType)
            {
                case "LPGE Unit":
                case "FCV-10ALvp":
                case "FCV-10AL":
                    ret.Add("A", 0);
                    ret.Add("B", 1);
                    ret.Add("C", 2);
                    ret.Add("D", 3);
                    break;
                case "FCV-11AL":
                    // Three-letter positions are numbered as binary digits with A as 0 and B as 1:
                    // A-B-A is 2 and B-B-B is 7.
                    ret.Add("A-A-A", 0);
                    ret.Add("A-A-B", 1);
                    ret.Add("A-B-A", 2);
                    ret.Add("A-B-B", 3);
                    ret.Add("B-A-A", 4);
                    ret.Add("B-A-B", 5);
                    ret.Add("B-B-A", 6);
                    ret.Add("B-B-B", 7);
                    break;
                case "FCV-11ALS":
                case "Switching Valve":
                case "Reservoir Switching Valve 30A":
                    ret.Add("A", 0);
                    ret.Add("B", 1);
                    break;
                case "FCV-15AL":
                    ret.Add("A", 0);
                    ret.Add("B", 1);
                    ret.Add("A(On)", 2);
                    ret.Add("B(On)", 3);
                    break; 
            }

            return new EnumValueTableStringInt("SolenoidValve", ret);
        }

        public EnumValueTableStringInt CreateRinseSequence()
        {
            Dictionary<string, int> ret = new Dictionary<string, int>();
            // None is -1, the same number the rinse sequence converter treats as an unused step
            // and writes as a space.
            ret.Add("None", -1);
            ret.Add("R0", 0);
            ret.Add("R1", 1);
            ret.Add("R2", 2);

            return new EnumValueTableStringInt("RinseSequence", ret);
        }

        public EnumValueTableIntInt CreateDetPolarityTime()
        {
            Dictionary<int, int> ret = new Dictionary<int, int>();
            // Int to int mapping: -1 becomes 1 and 1 becomes 0; no other keys exist.
            ret.Add(-1, 1);
            ret.Add(1, 0);

            return new EnumValueTableIntInt("TimeProgram_Polarity", ret);
        }
    }
}
