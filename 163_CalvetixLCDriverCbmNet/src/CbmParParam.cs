using System;
using System.Reflection;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// Parameter definition of LPAR file.
    /// </summary>
    public class CbmParParam : ICbmParameter
    {
        /// <summary>
        /// The type and command are stored but never read in this class; only the index and factor
        /// affect conversion.
        /// </summary>
        EnumCbmParamType _type;
        int _index;
        string _command;
        double _factor;
        
        /// <summary>
        /// Initialize the instance.
        /// </summary>
        /// <param name="type">Type of parameters</param>
        /// <param name="index">LPAR index number</param>
        /// <param name="command">WFC command that communicate LPAR</param>
        /// <param name="factor">Parameter conversion factor
        /// <para>Integer : dictionary(3 digits)</para>
        /// <para>Double  : Decimal  (Converted to 1 digit)</para>
        /// </param>
        public CbmParParam( EnumCbmParamType type, int index, string command, double factor )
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
        /// Get parameter from CBM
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
        /// Convert to LCPAR type.
        /// </summary>
        /// <param name="src">Data object</param>
        /// <param name="info">PropertyInfo</param>
        /// <returns>LCPAR</returns>
        public LCPAR GetLCPar(object src, System.Reflection.PropertyInfo info)
        {
            LCPAR lcpar = new LCPAR();
            // The index is narrowed to Int16, so indexes above 32767 would wrap.
            lcpar.Code = (Int16)_index;
            
            if (info.PropertyType == typeof(Int32))
            {
                int nValue = (int)info.GetValue(src, null);
                // The factor is truncated to an integer for Int32 properties, so a factor below 1
                // such as 0.1 counts as zero and the value is passed through unscaled.
                if ((int)_factor != 0)
                {
                    // Example: a factor of 1000 turns a property value of 5 into a parameter value
                    // of 5000, which SetLCPar and GetInt divide back to 5.
                    nValue *= (int)_factor;
                }
                lcpar.Value = nValue;
            }
            else if (info.PropertyType == typeof(double))
            {
                double dValue = (double)info.GetValue(src, null);
                if (_factor != 0)
                {
                    dValue *= _factor;
                }
                // Narrowing to float can lose precision for values with more than about seven
                // significant digits.
                lcpar.Value = (float)dValue;
            }
            else if (info.PropertyType == typeof(bool))
            {
                if ((bool)info.GetValue(src, null))
                {
                    // Booleans are sent as 1 or 0 and are not scaled by the factor.
                    lcpar.Value = (float)1;
                }
                else
                {
                    lcpar.Value = (float)0;
                }
            }

            return lcpar;
        }

        /// <summary>
        /// Set the value of LCPAR to the data object.
        /// </summary>
        /// <param name="dst">Data object</param>
        /// <param name="info">PropertyInfo</param>
        /// <param name="par">LCPAR</param>
        public void SetLCPar(object dst, System.Reflection.PropertyInfo info, LCPAR par)
        {
            if (info.PropertyType == typeof(Int32))
            {
                // The float value is truncated toward zero before the integer division, so 1999.9
                // with factor 1000 gives 1.
                int nValue = (int)par.Value;
                if ((int)_factor != 0)
                {
                    nValue /= (int)_factor;
                }
                info.SetValue(dst, nValue, null);
            }
            else if (info.PropertyType == typeof(double))
            {
                double dValue = (double)par.Value;
                if (_factor != 0)
                {
                    dValue /= _factor;
                }
                info.SetValue(dst, dValue, null);
            }
            else if (info.PropertyType == typeof(bool))
            {
                // Any nonzero value, including a fraction or a negative number, reads as true.
                if (par.Value == 0.0)
                {
                    info.SetValue(dst, false, null);
                }
                else
                {
                    info.SetValue(dst, true, null);
                }
            }
        }
        
        #endregion

        /// <summary>
        /// Get parameter as integer
        /// </summary>
        /// <param name="cbm">CBM connection interface</param>
        /// <returns>Parameter value</returns>
        public int GetInt(ICbmConnection cbm)
        {
            // The stored value is truncated to int before dividing, matching the integer path of
            // SetLCPar.
            int ret = (int)(cbm.Par.GetValue(_index));
            if ((int)_factor != 0)
            {
                // Integer division drops the remainder, so 2500 with factor 1000 reads back as 2.
                ret /= (int)_factor;
            }
            return ret;
        }

        /// <summary>
        /// Get parameter as floating point number
        /// </summary>
        /// <param name="cbm">CBM connection interface</param>
        /// <returns>Parameter value</returns>
        public double GetDouble(ICbmConnection cbm)
        {
            // A zero factor means no scaling; any other factor divides, including factors below 1,
            // which scale up.
            double ret = cbm.Par.GetValue(_index);
            if (_factor != 0)
            {
                ret /= _factor;
            }
            return ret;
        }
    }
}
