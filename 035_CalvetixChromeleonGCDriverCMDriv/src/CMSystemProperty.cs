/*
 * Builds method-type properties for system settings, each named by the text of its enum member.
 * These properties have no Universal Control key and no set action, only the preflight check used
 * for method properties. Create returns null when no symbol is given.
 */
using System;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;


namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    /// <summary>
    /// システム設定のためのプロパティクラス.
    /// </summary>
    public class CMSystemProperty : CMProperty
    {
        /// <summary>
        /// The constructor is private so instances come only through Create, which rejects a null
        /// symbol before the base constructor reads Writeable on it.
        /// </summary>
        private CMSystemProperty(string ddkKey, IProperty property, DriverLogger logger)
            : base(PropertyType.GeneralMethodType(), ddkKey, property, "", null, new PreflightSetMethodPropertyAction(logger))
        {
        }


        /// <summary>
        /// 変数を作成する.
        /// </summary>
        /// <param name="propertyType">システムプロパティの種類</param>
        /// <param name="property">対応するプロパティ制御オブジェクト</param>
        /// <param name="logger">Driverのログ取得用のオブジェクト.</param>
        /// <returns>変数オブジェクト</returns>
        public static ICMProperty Create(EnumCMSystemProperty propertyType, IProperty property, DriverLogger logger)
        {
            if (property == null)
            {
                return null;
            }
            
            // DDKキー名の作成.
            String ddkKey = GetSystemPropertyName(propertyType);

            // 変数クラスのインスタンス化
            var methodProperty = new CMSystemProperty(ddkKey, property, logger);
            return methodProperty;
        }
  
        /// <summary>
        /// The DDK key is simply the enum member's name as a string, so renaming a member changes
        /// the key the property is known by.
        /// </summary>
        public static String GetSystemPropertyName(EnumCMSystemProperty systemProperty)
        {
            return systemProperty.ToString();
        }
    }
}
