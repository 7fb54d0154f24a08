using System;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.Infrastructure;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    /// <summary>
    /// 変数のクラス.
    /// </summary>
    public class CMMethodProperty : CMProperty
    {
        /// <param name="DDKKey">キーの名前.</param>
        /// <param name="property">プロパティ.</param>
        /// <param name="ucKey">Universal Controlのキーとなる文字</param>
        /// <param name="logger">Driverのログ取得用のオブジェクト.</param>
        public CMMethodProperty(String DDKKey, IProperty property, string ucKey, DriverLogger logger)
            : base(PropertyType.GeneralMethodType(), DDKKey, property, ucKey, new SetMethodPropertyAction(), new PreflightSetMethodPropertyAction(logger))
        {
        }
    }
}
