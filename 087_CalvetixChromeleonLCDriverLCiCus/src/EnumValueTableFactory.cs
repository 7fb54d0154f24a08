/*
 * Supplies enum lookup tables for the LC converters. A generic table requested by ID is handed
 * straight to the default factory. Dedicated methods build fixed tables for solenoid valve
 * positions, detector polarity, UV lamp time programs and solvent compressibility. Each call
 * builds a new dictionary and a new table, so callers never share a table instance.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{    
    public class EnumValueTableFactory : IEnumValueTableFactory
    {

        /// <summary>
        /// Create forwards its three arguments unchanged to this default factory.
        /// </summary>
        private DefaultEnumValueTableFactory _defaultFactory = new DefaultEnumValueTableFactory();
        public IEnumValueTable Create( ModuleUniqueID deviceUID, string tableID, IUCKeyIdentification identification )
        {
            return _defaultFactory.Create( deviceUID , tableID, identification );
        }

        /// <summary>
        /// ポンプのテーブルだけど、Pumpと名付けると一般的なPumpのPumpsのEnumValueTableFactoryに干渉するので
        /// LC独自の名前空間にしとく
        /// </summary>
        /// <param name="valveType"></param>
        /// <returns></returns>
        public EnumValueTableStringInt CreatePumpSolenoidValveTable(string valveType)
        {
            var dic = new Dictionary<string, int>();
            // Any valve type other than the two named here leaves the dictionary empty. The table
            // is still named SolenoidValve and no error is raised.
            if (valveType == "FCV11AL")
            {
                // Reading A as 0 and B as 1, the three positions form a binary number, which is
                // the stored code: B-A-B is 101, or 5.
                dic.Add("A-A-A", 0);
                dic.Add("A-A-B", 1);
                dic.Add("A-B-A", 2);
                dic.Add("A-B-B", 3);
                dic.Add("B-A-A", 4);
                dic.Add("B-A-B", 5);
                dic.Add("B-B-A", 6);
                dic.Add("B-B-B", 7);
            }
            else if (valveType == "FCV11ALS")
            {
                dic.Add("A", 0);
                dic.Add("B", 1);
            }
            return new EnumValueTableStringInt( "SolenoidValve", dic);
        }

        /// <summary>
        /// ディテクタの極性のテーブル
        /// </summary>
        /// <returns></returns>
        public EnumValueTableIntInt CreateDetPolarityTime()
        {
            var dic = new Dictionary<int, int>();
            // Only -1 and 1 are mapped, and they swap to 1 and 0; a polarity of 0 has no entry.
            dic.Add(-1, 1);
            dic.Add( 1, 0);
            return new EnumValueTableIntInt("TimeProgram_Polarity", dic);
        }
        /// <summary>
        /// UVDのランププログラムの値用テーブル
        /// </summary>
        public EnumValueTableIntInt CreateUVDLampTime()
        {
            var dic = new Dictionary<int, int>();
            dic.Add(0, 0);
            dic.Add(1, 1);
            return new EnumValueTableIntInt("TimeProgram_Lamp", dic);
        }

        /// <summary>
        /// 加圧部用の圧縮率のテーブル
        /// </summary>
        /// <returns></returns>
        public EnumValueTableStringInt CreatePumpCompress()
        {
            var dic = new Dictionary<string, int>();
            // Solvent codes are consecutive negatives from -1 to -11, in the order listed.
            dic.Add("Water", -1);
            dic.Add("Acetonitrile", -2);
            dic.Add("Methanol", -3);
            dic.Add("Ethanol", -4);
            dic.Add("Propan_2_ol", -5);
            dic.Add("Hexane", -6);
            dic.Add("Heptane", -7);
            dic.Add("Cyclohexane", -8);
            dic.Add("EthylAcetate", -9);
            dic.Add("Chloroform", -10);
            dic.Add("Benzene", -11);
            return new EnumValueTableStringInt("Compress", dic);
        }
    }
}
