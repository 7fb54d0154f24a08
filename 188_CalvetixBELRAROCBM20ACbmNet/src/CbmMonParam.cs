/*
 * Reads one monitored value from the connection's Mon source at a fixed index, turns it into an
 * int or a double, divides it by a scale factor and writes it into a property of a target object
 * through reflection. GetValue picks int, double or bool by the property's type and calls GetInt
 * or GetDouble. Those two then choose one of the typed getters by the parameter type given at
 * construction. GetLCPar returns null, which CbmParamManager.GetSimpleParams skips, so values of
 * this kind only move from the device into objects.
 */
using System.Reflection;

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    public class CbmMonParam : ICbmParameter
    {
        private EnumCbmParamType _type;
        private int _index;
        private string _command;
        /// <summary>
        /// Divisor applied to every value read; 0 means the value is returned unscaled.
        /// </summary>
        private double _factor;

        public CbmMonParam(EnumCbmParamType type, int index, string command, double factor)
        {
            _type = type;
            _index = index;
            _command = command;
            _factor = factor;
        }

        /// <summary>
        /// The monitor index doubles as the code under which CbmParamManager files this parameter
        /// in its sorted list.
        /// </summary>
        public int Code
        {
            get { return _index; }
        }

        /// <summary>
        /// Properties of any type other than int, double or bool are left unchanged.
        /// </summary>
        public void GetValue(object dst, PropertyInfo info, ICbmConnection cbm)
        {
            if (info.PropertyType == typeof(int))
            {
                info.SetValue(dst, GetInt(cbm), null);
                return;
            }

            if (info.PropertyType == typeof(double))
            {
                info.SetValue(dst, GetDouble(cbm), null);
                return;
            }

            if (info.PropertyType == typeof(bool))
            {
                // The bool is taken from the scaled integer, so a raw value smaller than the
                // factor reads as false: raw 5 with factor 10 gives 5 / 10 = 0, hence false.
                info.SetValue(dst, (GetInt(cbm) != 0) ? true : false, null);
                return;
            }
        }

        public LCPAR GetLCPar(object src, PropertyInfo info)
        {
            return null;
        }

        public void SetLCPar(object dst, PropertyInfo info, LCPAR par)
        {
        }

        #region //for CbmMonParam

        public sbyte GetI1(ICbmConnection cbm)
        {
            return cbm.Mon.GetI1(_index);
        }

        public byte GetUI1(ICbmConnection cbm)
        {
            return cbm.Mon.GetUI1(_index);
        }

        public short GetI2(ICbmConnection cbm)
        {
            return cbm.Mon.GetI2(_index);
        }

        public ushort GetUI2(ICbmConnection cbm)
        {
            return cbm.Mon.GetUI2(_index);
        }

        public int GetI4(ICbmConnection cbm)
        {
            return cbm.Mon.GetI4(_index);
        }

        public uint GetUI4(ICbmConnection cbm)
        {
            return cbm.Mon.GetUI4(_index);
        }

        public float GetR4(ICbmConnection cbm)
        {
            return cbm.Mon.GetR4(_index);
        }

        public int GetInt(ICbmConnection cbm)
        {
            int value = 0;
            // A parameter type not listed here leaves value at 0.
            switch (_type)
            {
                case EnumCbmParamType.I1:
                    value = GetI1(cbm);
                    break;
                case EnumCbmParamType.UI1:
                    value = GetUI1(cbm);
                    break;
                case EnumCbmParamType.I2:
                    value = GetI2(cbm);
                    break;
                case EnumCbmParamType.UI2:
                    value = GetUI2(cbm);
                    break;
                case EnumCbmParamType.I4:
                    value = GetI4(cbm);
                    break;
                case EnumCbmParamType.UI4:
                    // In the default unchecked context a UI4 value above int.MaxValue wraps to a
                    // negative number, for example 4294967295 becomes -1.
                    value = (int)GetUI4(cbm);
                    break;
                case EnumCbmParamType.R4:
                    // The float is truncated toward zero, so 2.9 becomes 2 and -2.9 becomes -2
                    // before any scaling.
                    value = (int)GetR4(cbm);
                    break;
            }

            // The factor is truncated to an int before both the test and the division, so a factor
            // of 0.5 becomes 0 and leaves the value unscaled. A factor of 2.5 divides by 2, and
            // the division itself truncates: raw 7 with factor 2 gives 3.
            if ((int)_factor != 0)
            {
                value = value / (int)_factor;
            }

            return value;
        }

        public double GetDouble(ICbmConnection cbm)
        {
            double value = 0;
            switch (_type)
            {
                case EnumCbmParamType.I1:
                    value = GetI1(cbm);
                    break;
                case EnumCbmParamType.UI1:
                    value = GetUI1(cbm);
                    break;
                case EnumCbmParamType.I2:
                    value = GetI2(cbm);
                    break;
                case EnumCbmParamType.UI2:
                    value = GetUI2(cbm);
                    break;
                case EnumCbmParamType.I4:
                    value = GetI4(cbm);
                    break;
                case EnumCbmParamType.UI4:
                    value = GetUI4(cbm);
                    break;
                case EnumCbmParamType.R4:
                    value = GetR4(cbm);
                    break;
            }

            // Unlike GetInt, the full double factor is used: raw 7 with factor 2 gives 3.5, and
            // factor 0.5 gives 14.
            if (_factor != 0)
            {
                value = value / _factor;
            }

            return value;
        }

        #endregion //for CbmMonParam
    }
}
