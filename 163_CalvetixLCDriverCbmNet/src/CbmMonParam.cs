using System;
using System.Reflection;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// Parameter definition of LMON file.
    /// </summary>
    public class CbmMonParam : ICbmParameter
    {
        /// <summary>
        /// The command is stored but never read here; the type selects which monitor getter GetInt
        /// and GetDouble call.
        /// </summary>
        EnumCbmParamType _type;
        int _index;
        string _command;
        double _factor;

        /// <summary>
        /// Initialize the instance.
        /// </summary>
        /// <param name="type">Type of parameters</param>
        /// <param name="index">LMON index number</param>
        /// <param name="command">WFC command that communicate LMON</param>
        /// <param name="factor">Parameter conversion factor
        /// <para>Integer : dictionary(3 digits)</para>
        /// <para>Double  : Decimal  (Converted to 1 digit)</para>
        /// </param>
        public CbmMonParam(EnumCbmParamType type, int index, string command, double factor)
        {
            _type = type;
            _index = index;
            _command = command;
            _factor = factor;
        }

        #region ICbmParameter ÉÅÉìÉoÅ[

        /// <summary>
        /// Get index number.
        /// </summary>
        public int Code
        {
            get { return _index; }
        }

        /// <summary>
        /// Get parameter as LMON.
        /// </summary>
        /// <param name="dst">Data object</param>
        /// <param name="info">PropertyInfo</param>
        /// <param name="cbm">CBM connection interface</param>
        public void GetValue(object dst, System.Reflection.PropertyInfo info, ICbmConnection cbm)
        {
            if (info.PropertyType == typeof(Int32))
            {
                info.SetValue(dst, GetInt(cbm), null);
            }
            else if (info.PropertyType == typeof(double))
            {
                info.SetValue(dst, GetDouble(cbm), null);
            }
            else if (info.PropertyType == typeof(bool))
            {
                // int to bool
                if (GetInt(cbm) == 0)
                {
                    info.SetValue(dst, false, null);
                }
                else
                {
                    info.SetValue(dst, true, null);
                }
            }
        }

        /// <summary>
        /// It is not used in this class.[Only for the class that inherits it]
        /// </summary>
        /// <param name="src">Data object</param>
        /// <param name="info">PropertyInfo</param>
        /// <returns>LCPAR</returns>
        public LCPAR GetLCPar(object src, System.Reflection.PropertyInfo info)
        {
            // Monitor values are read only, so this returns null and CbmParamManager skips the
            // entry when building the LCPAR list.
            return null;
        }

        /// <summary>
        /// It is not used in this class.[Only for the class that inherits it]
        /// </summary>
        /// <param name="dst">Data object</param>
        /// <param name="info">PropertyInfo</param>
        /// <param name="par">LCPAR</param>
        public void SetLCPar(object dst, System.Reflection.PropertyInfo info, LCPAR par)
        {
        }
        #endregion

        #region ÉÅÉYÉ\ÉbÉhÅiåªèÛÇÕépÇ¢ÇƒÇ¢Ç»Ç¢ÅjÇPt¨Ç

        /// <summary>
        /// 1 byte signed integer(sbyte) to integer(int) that causes overflow.
        /// –¢Å@gŽg—p
        /// </summary>
        /// <param name="cbm">CBM connection interface</param>
        public sbyte GetI1(ICbmConnection cbm)
        {
            return cbm.Mon.GetI1(_index);
        }

        /// <summary>
        /// 1 byte unsigned integer(byte) to integer(int) that causes overflow.
        /// –¢@gŽg—p
        /// </summary>
        /// <param name="cbm">CBM connection interface</param>
        public byte GetUI1(ICbmConnection cbm)
        {
            return cbm.Mon.GetUI1(_index);
        }

        /// <summary>
        /// 2 byte signed integer(short) to integer(int) that causes overflow.
        /// –¢@gŽg—p
        /// </summary>
        /// <param name="cbm">CBM connection interface</param>
        public short GetI2(ICbmConnection cbm)
        {
            return cbm.Mon.GetI2(_index);
        }

        /// <summary>
        /// 2 byte unsigned integer(ushort) to integer(int) that causes overflow.
        /// –¢@gŽg—p
        /// </summary>
        /// <param name="cbm">CBM connection interface</param>
        public ushort GetUI2(ICbmConnection cbm)
        {
            return cbm.Mon.GetUI2(_index);
        }

        /// <summary>
        /// 4 byte signed integer(int) to integer(int) that causes overflow.
        /// –¢@gŽg—p
        /// </summary>
        /// <param name="cbm">CBM connection interface</param>
        public int GetI4(ICbmConnection cbm)
        {
            return cbm.Mon.GetI4(_index);
        }

        /// <summary>
        /// 4 byte unsigned integer(uint) to integer(int) that causes overflow.
        /// –¢@gŽg—p
        /// </summary>
        /// <param name="cbm">CBM connection interface</param>
        public uint GetUI4(ICbmConnection cbm)
        {
            return cbm.Mon.GetUI4(_index);
        }
        
        /// <summary>
        /// Float(float) to integer(int) that causes overflow.
        /// –¢@gŽg—p
        /// </summary>
        /// <param name="cbm">CBM connection interface</param>
        public float GetR4(ICbmConnection cbm)
        {
            return cbm.Mon.GetR4(_index);
        }
        #endregion

        /// <summary>
        /// Get parameter as integer.
        /// </summary>
        /// <param name="cbm">CBM connection interface</param>
        /// <returns>Parameter value</returns>
        public int GetInt(ICbmConnection cbm)
        {
            // Stays 0 when the type has no case below, so an unrecognized type reads as zero, then
            // false for a bool property.
            int ret = 0;

            switch (_type)
            {
                case EnumCbmParamType.I1:
                    ret = GetI1(cbm);
                    break;

                case EnumCbmParamType.UI1:
                    ret = GetUI1(cbm);
                    break;

                case EnumCbmParamType.I2:
                    ret = GetI2(cbm);
                    break;

                case EnumCbmParamType.UI2:
                    ret = GetUI2(cbm);
                    break;

                case EnumCbmParamType.I4:
                    ret = GetI4(cbm);
                    break;

                case EnumCbmParamType.UI4:
                    // Values above int.MaxValue wrap to negative numbers in this unchecked cast.
                    ret = (int)GetUI4(cbm);
                    break;

                case EnumCbmParamType.R4:
                    // The float is truncated toward zero, so 2.9 becomes 2 before the factor is
                    // applied.
                    ret = (int)GetR4(cbm);
                    break;
            }

            // Like CbmParParam, the factor is truncated to int here, so a factor of 0.1 leaves the
            // value unscaled while GetDouble divides by it.
            if ((int)_factor != 0)
            {
                ret /= (int)_factor;
            }

            return ret;
        }

        /// <summary>
        /// Get parameter as floating point number.
        /// </summary>
        /// <param name="cbm">CBM connection interface</param>
        /// <returns>Parameter value</returns>
        public double GetDouble(ICbmConnection cbm)
        {
            // Stays 0.0 for a type with no case below.
            double ret = 0.0;

            switch (_type)
            {
                case EnumCbmParamType.I1:
                    ret = GetI1(cbm);
                    break;

                case EnumCbmParamType.UI1:
                    ret = GetUI1(cbm);
                    break;

                case EnumCbmParamType.I2:
                    ret = GetI2(cbm);
                    break;

                case EnumCbmParamType.UI2:
                    ret = GetUI2(cbm);
                    break;

                case EnumCbmParamType.I4:
                    ret = GetI4(cbm);
                    break;

                case EnumCbmParamType.UI4:
                    ret = GetUI4(cbm);
                    break;

                case EnumCbmParamType.R4:
                    ret = GetR4(cbm);
                    break;
            }

            if (_factor != 0)
            {
                ret /= _factor;
            }

            return ret;
        }
    }
}
