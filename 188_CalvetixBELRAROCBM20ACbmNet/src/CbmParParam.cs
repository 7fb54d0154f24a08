/*
 * Binds one numeric parameter, identified by _index, to a property reached through reflection,
 * scaling by _factor on the way. Reads from the connection's Par store and from an LCPAR divide by
 * the factor, while building an LCPAR multiplies by it. A factor of 10 therefore stores 3 as 30
 * and reads 30 back as 3. Only int, double and bool properties are handled: other property types
 * are left untouched, and GetLCPar then returns an LCPAR with only Code set.
 */
using System;
using System.Reflection;

namespace Calvetix.BELRARO.CBM20A.CbmNet {
    public class CbmParParam : ICbmParameter {
        private EnumCbmParamType _type;
        private int _index;
        private string _command;
        /// <summary>
        /// A factor of 0 means no scaling. The int paths use the factor truncated to int, so a
        /// factor of 0.5 leaves int values unscaled while double values are still scaled.
        /// </summary>
        private double _factor;

        /// <summary>
        /// コンストラクタ.<br/>
        /// </summary>
        /// <param name="type">
        ///     単位パラメータの型.<br/>
        /// </param>
        /// <param name="index">
        ///     単位パラメータ.<br/>
        /// </param>
        /// <param name="command">
        ///     単位パラメータに対するメッセージ.<br/>
        /// </param>
        /// <param name="factor">
        ///     単位パラメータに対する係数.<br/>
        /// </param>
        public CbmParParam(EnumCbmParamType type, int index, string command, double factor) {
            _type = type;                       // 単位パラメータの型
            _index = index;                     // 単位パラメータ
            _command = command;                 // 単位パラメータに対するメッセージ
            _factor = factor;                   // 単位パラメータに対する係数
        }

        public int Code {
            get { return _index; }
        }

        public void GetValue(object dst, PropertyInfo info, ICbmConnection cbm) {
            if (info.PropertyType == typeof(int)) {
                info.SetValue(dst, GetInt(cbm), null);
            }
            else if (info.PropertyType == typeof(double)) {
                info.SetValue(dst, GetDouble(cbm), null);
            }
            else if (info.PropertyType == typeof(bool)) {
                // bool uses the scaled int value, so any nonzero result reads as true.
                int value = GetInt(cbm);
                if (value == 0) {
                    info.SetValue(dst, false, null);
                }
                else {
                    info.SetValue(dst, true, null);
                }
            }
        }

        public LCPAR GetLCPar(object src, PropertyInfo info) {
            LCPAR par = new LCPAR();
            par.Code = (short)_index;

            if (info.PropertyType == typeof(int)) {
                int value = (int)info.GetValue(src, null);
                if ((int)_factor != 0) {
                    value = value * (int)_factor;
                }
                par.Value = value;
            }
            else if (info.PropertyType == typeof(double)) {
                double value = (double)info.GetValue(src, null);
                if (_factor != 0) {
                    value = (value * _factor);
                }
                // The scaled double is narrowed to Single before it is stored in Value.
                par.Value = (Single)value;
            }
            else if (info.PropertyType == typeof(bool)) {
                bool value = (bool)info.GetValue(src, null);
                if (value == true) {
                    par.Value = 1;
                }
                else {
                    par.Value = 0;
                }
            }
            return par;
        }

        public void SetLCPar(object dst, PropertyInfo info, LCPAR par) {
            if (info.PropertyType == typeof(int)) {
                int value = (int)par.Value;
                if ((int)_factor != 0) {
                    // Integer division truncates: 37 with factor 10 gives 3, so an int round trip
                    // loses any remainder.
                    value = value / (int)_factor;
                }
                info.SetValue(dst, value, null);
            }
            else if (info.PropertyType == typeof(double)) {
                double value = par.Value;
                if (_factor != 0) {
                    value = (value / _factor);
                }
                info.SetValue(dst, value, null);
            }
            else if (info.PropertyType == typeof(bool)) {
                if (par.Value == 0) {
                    info.SetValue(dst, false, null);
                }
                else {
                    info.SetValue(dst, true, null);
                }
            }
        }

        public int GetInt(ICbmConnection cbm) {
            int value = (int)cbm.Par.GetValue(_index);
            if ((int)_factor != 0) {
                // Same truncating division as SetLCPar; a stored 45 with factor 10 reads back as
                // 4.
                value = value / (int)_factor;
            }
            return value;
        }

        public double GetDouble(ICbmConnection cbm) {
            double value = (double)cbm.Par.GetValue(_index);
            if (_factor != 0) {
                value = (value / _factor);
            }
            return value;
        }
    }
}
