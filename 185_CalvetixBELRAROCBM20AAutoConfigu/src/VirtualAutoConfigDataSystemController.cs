using System;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.BELRARO.CBM20A.CbmNet;

namespace Calvetix.BELRARO.CBM20A.AutoConfiguration
{
    /// <summary>
    /// Class defining behaviour for the VirtualAutoConfigDataSystemController 
    /// </summary>
    public class VirtualAutoConfigDataSystemController : VirtualAutoConfigDataBase
    {
        #region public structors
        /// <summary>
        /// Overloaded constructor
        /// </summary>
        /// <param name="deviceID">Unique device Id identifying the type of module</param>
        /// <param name="romVersion">string denoting  ROM version</param>
        public VirtualAutoConfigDataSystemController(byte deviceID, string romVersion)
            : base(deviceID, romVersion)
        {
            // Only device IDs 112 and 113 set Name; any other ID leaves whatever Name the base
            // constructor assigned.
            switch (deviceID)
            {
                case 112: Name = ComponentName.Module_CBM20A;
                    break;
                case 113: Name = ComponentName.Module_CBM20Alite;
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region public methods
        /// <summary>
        ///Update data to moduleData, the common module data
        /// </summary>
        /// <param name="moduleData">CbmConfigData of module</param>
        public override void UpdateCbmConfigData(ref CbmConfigData moduleData)
        {
            // Nothing is added beyond the base update, so the system controller's common module
            // data is exactly what the base class writes.
            base.UpdateCbmConfigData(ref moduleData);
        }
        /// <summary>
        /// Update Env settings
        /// </summary>
        /// <param name="buffer">Byte stream buffer</param>
        /// <returns>Updated byte stream buffer</returns>
        public override byte[] UpdateEnvPar(byte[] buffer)
        {
            buffer = base.UpdateEnvPar(buffer);

            // The base result is parsed, so base-class changes to the environment block are kept
            // and only SpMxfl is overridden; the fixed value is 2.
            LENV env = LENV.FromByteArray(buffer);
            env.SpMxfl = 2;

            // A new array is returned rather than the one passed in, so callers must use the
            // return value.
            return env.ToByteArray();
        }
        #endregion
    }
}
