/*
 * Holds a Syscon-kind entry of a virtual configuration whose environment data are built from
 * constants alone. UpdateEnvPar returns a fixed environment buffer, and UpdateAuxEnv returns the
 * same three auxiliary parameters on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LCDriver.VirtualMode;
using Calvetix.LCDriver.CompactVirtualMode;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CbmNet;

using _Properties = Calvetix.LCDriver.CBM20A.AutoConfiguration.Properties;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration.Data
{
    public class IntegratedLCData : VirtualAutoConfigDataBase
    {
        public IntegratedLCData(byte deviceID, int typeID, string name, string shortName) : base(deviceID, EnumVirtualComponent.Syscon, typeID, name, _Properties.Resources.VirtualConfigShortName_Exion100)
        { }
        public IntegratedLCData(byte deviceID, int typeID, string name) : base(deviceID, EnumVirtualComponent.Syscon, typeID, name, string.Empty)
        { }

        public override byte[] UpdateEnvPar(byte[] buffer)
        {
            // The LENV_LC2030 view is read from a zero-filled array sized like a new LENV buffer,
            // so every field other than the two set below stays zero.
            var config = LENV_LC2030.FromByteArray(new byte[new LENV().Buffer.Length]);
            config.DelayVol = 385;
            config.SVialNdstk = 22;

            return config.ToByteArray();
        }


        public override CbmParamData[] UpdateAuxEnv(CbmParamData[] cbmParamData)
        {
            // Each parameter is a new object because the list keeps references; reusing one
            // instance would make all three entries the same object.
            List<CbmParamData> cbmParamList = new List<CbmParamData>();

            CbmParamData cbmParam = new CbmParamData();
            cbmParam.Command = "SLOOP.V";
            cbmParam.Value = "042C80000L";
            cbmParamList.Add(cbmParam);

            cbmParam = new CbmParamData();
            cbmParam.Command = "CLINF";
            cbmParam.Value = "000000000L";
            cbmParamList.Add(cbmParam);

            cbmParam = new CbmParamData();
            cbmParam.Command = "SVUNIT";
            cbmParam.Value = "000000000L";
            cbmParamList.Add(cbmParam);

            return cbmParamList.ToArray();
        }
    }
}
