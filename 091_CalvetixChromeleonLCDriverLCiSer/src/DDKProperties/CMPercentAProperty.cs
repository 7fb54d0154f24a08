/*
 * Derives the mobile-phase A percentage for a Chromeleon status property from the device's B, C
 * and D percentages instead of reading A directly. The constructor takes the number of decimal
 * places from the property's double type. Update reads each of B, C and D through GetPercentValue,
 * rounding each one to that precision. It then subtracts their sum from 100 and writes the rounded
 * remainder to the wrapped double property.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.KeyValueInterfaces;
using System;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Driver.DDKProperties
{
    public class CMPercentAProperty : CMProperty, ICMMonitoringPropery
    {
        #region 定数
        public const string PercentB = "PercentB";
        public const string PercentC = "PercentC";
        public const string PercentD = "PercentD";
        #endregion
        #region メンバ
        readonly IDeviceControl _control;
        DriverLogger _logger;
        /// <summary>
        /// Stays 0 when the property is null or its value type is not ITypeDouble, so all values
        /// then round to whole numbers.
        /// </summary>
        int _decimalPlace;
        #endregion

        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="control"></param>
        /// <param name="ddkKey"></param>
        /// <param name="property">存在しない場合nullが入る</param>
        public CMPercentAProperty(IDeviceControl control, string ddkKey, IProperty property, DriverLogger logger)
            : base(PropertyType.GeneralStatusType(), ddkKey, property, "")
        {
            _control = control;
            _logger = logger;
            var type = property != null ? property.ValueType as ITypeDouble : null;
            if (type != null)
            {
                _decimalPlace = type.Digits;
            }
        }

        public void Update()
        {
            var prop = _property as IDoubleProperty;
            if (_control  == null
                || prop == null)
            {
                _logger.LogMessage(EAuditLevel.Error, string.Format("{0} is not available now.", DDKKey)); return;
            }

            //各％は浮動小数点を丸め込んだ結果の合計が100とならずA値が小数で出力される可能性あり
            //合計が100になってから移動相Aを求めて値の整合性を取る

            //ステータスKeyValueをドライバーでアクセスしやすいようDecimalに型変換
            var varB = GetPercentValue(PercentB);
            var varC =GetPercentValue(PercentC);
            var varD =GetPercentValue(PercentD);
            
            //移動相Aを求める
            var ADouble =  100m - (varB + varC + varD);
            ADouble = Math.Round(ADouble, _decimalPlace);

            //丸め誤差の範囲なら０とする
            if (ADouble < 0.1m)
            {
                ADouble = 0.0m;
            }

            prop.Update(Convert.ToDouble(ADouble));
        }

        /// <summary>
        /// ステータスKeyValueをドライバーでアクセスしやすいよう、Decimalに型変換したもの返す
        /// </summary>
        /// <param name="keyValueID"></param>
        /// <returns></returns>
        private decimal GetPercentValue(string keyValueID)
        {
            var varRawObject = _control.GetStatusKeyValue(keyValueID);
            var varPercent  = varRawObject as IUCKeyValueDouble;
            if (varPercent == null)
            {
                // A missing key or a value that is not a double counts as 0 percent, so A then
                // absorbs that share.
                return decimal.Zero;
            }
           
            //シミュレータ上のkeyvaluebaseは短いため、精度不足を起こす。合計が１００にならず、機器起動不能となるので注意
            return Convert.ToDecimal(Math.Round(varPercent.Value, _decimalPlace));
        }
        #endregion
    }
}
