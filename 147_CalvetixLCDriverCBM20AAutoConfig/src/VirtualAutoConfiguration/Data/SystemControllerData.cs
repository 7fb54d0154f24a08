/*
 * Provides the virtual system controller's auto-configuration data, always typed as Syscon, and
 * rewrites its environment parameter block. UpdateEnvPar lets the base class transform the buffer
 * first, decodes the result as an LENV record, overwrites three fields and re-encodes it. Two of
 * those fields take their value from GetDefaultSystemPmax, which subclasses may override.
 */
using System;
using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration.Data
{
    /// <summary>
    /// SystemController AutoConfigurationデータ情報
    /// </summary>
    public class SystemControllerData : VirtualAutoConfigDataBase
    {
        /// <summary>
        /// Default returned by GetDefaultSystemPmax; a subclass override replaces it in both SpMxsl
        /// and SpMxml.
        /// </summary>
        readonly Single _defaultSystemPmaxValue = 1326f;

        /// <summary>
        /// コンストラクタ 
        /// </summary>
        /// <param name="deviceID"></param>
        /// <param name="typeID"></param>
        /// <param name="name"></param>
        /// <param name="shortName"></param>
        public SystemControllerData(Byte deviceID, Int32 typeID, String name, String shortName)
            : base(deviceID, EnumVirtualComponent.Syscon, typeID, name, shortName)
        {
        }

        /// <summary>
        /// コンストラクタ 
        /// </summary>
        /// <param name="deviceID"></param>
        /// <param name="typeID"></param>
        /// <param name="name"></param>
        public SystemControllerData(Byte deviceID, Int32 typeID, String name)
            : base(deviceID, EnumVirtualComponent.Syscon, typeID, name, "")
        {
        }

        public override byte[] UpdateEnvPar(byte[] buffer)
        {
            // The base call runs before decoding so that changes from the base implementation are
            // included in what gets decoded; the base class returns the buffer as given.
            buffer = base.UpdateEnvPar(buffer);
            // 圧力単位を変更
            var env = LENV.FromByteArray(buffer);
            env.SpMxfl = (byte)2;
            env.SpMxsl = GetDefaultSystemPmax();
            env.SpMxml = GetDefaultSystemPmax();            
            
            return env.ToByteArray();
        }

        /// <summary>
        /// SystemControllerのSystemPmaxを読み出し
        /// </summary>
        /// <returns>SystemControllerのSystemPmax</returns>
        protected virtual Single GetDefaultSystemPmax()
        {
            return _defaultSystemPmaxValue;
        }
    }
}
