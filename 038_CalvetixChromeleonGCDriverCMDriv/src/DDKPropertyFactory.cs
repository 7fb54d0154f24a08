/*
 * Builds DDK integer and double properties from a CMPropertyId and wraps them in CMProperty
 * objects for the driver. Each type has one overload for a device-level property and one for a
 * property inside a struct. The keys from the ID decide which placement is allowed, and whether a
 * standard property or a custom property named by the key is created. After creation the initial
 * value, writeability and ramp syntax are set. The wrapper then gets DDKValueUpdateAction as its
 * run-time write action and no preflight action. A placement that does not fit is logged as an
 * error and yields null.
 */
using Calvetix.ChromeleonGCDriver.DriverEngine;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
    /// <summary>
    /// Holds the DDK integer type, the read-only flag and the initial value shared by every
    /// property this instance creates.
    /// </summary>
    public class DDKPropertyTypeInt : IDDKPropertyType
    {

        private ITypeInt _proeprtyType;
        private bool _isReadonly;
        private int _initValue;

        public DDKPropertyTypeInt(ITypeInt propertyType,   bool isReeadonly , int initValue )
        {
            _proeprtyType = propertyType;
            _isReadonly = isReeadonly;
            _initValue = initValue;
        }
        public ICMSymbol CreateCMProeprty(IDevice targetDDKDevice, CMPropertyId id , string helpText )
        {
            //プロパティの作成
            string key, parentKey, logicalDeviceID;
            id.GetDDKKey(out key, out parentKey, out logicalDeviceID);

            //structンいあるプロパティに直接作成しようとしている場合
            if ( string.IsNullOrEmpty (parentKey)  == false )
            {
                DriverLogger Logger = DriverLogger.CreateErrorLogger();
                Logger.LogMessage(EAuditLevel.Error, string.Format("This is a element of a struct property. {0}.{1}.{2}", logicalDeviceID, parentKey, key));
                return null;
            }

            IIntProperty intProperty = CreateIntProperty(targetDDKDevice, id, key, helpText);
            intProperty.Update(_initValue);
            // Must be set before the CMProperty is constructed below, because the wrapper
            // subscribes to set events only when the property is already writeable.
            intProperty.Writeable = !_isReadonly;  //クライアントへの入力を可能に

            //rampが使えるかどうか
            intProperty.RampSyntax = id.IsDDKRampStep(); 

            CMProperty <Dionex.Chromeleon.Symbols.IIntProperty> ddkIntProp = new CMProperty<Dionex.Chromeleon.Symbols.IIntProperty>(id, intProperty);
            // Writes during a run go to DDKValueUpdateAction; preflight has no action.
            ddkIntProp.SetOnSetAction(new DDKValueUpdateAction(), null);
            return  ddkIntProp;
                
        }
        private IIntProperty CreateIntProperty(IDevice targetDDKDevice, CMPropertyId id, string ddkKey, string helpText)
        {

            StandardPropertyID spID;
            // A key equal to a StandardPropertyID name creates the standard DDK property, and its
            // help text is assigned afterwards. Any other key creates a custom property under that
            // key, with the help text passed at creation.
            if (id.IsSystemReserved(out spID) == true)
            {
                IIntProperty intProperty = targetDDKDevice.CreateStandardProperty(spID, _proeprtyType);
                intProperty.HelpText = helpText;
                return intProperty;
            }
            else
            {
                return targetDDKDevice.CreateProperty(ddkKey, helpText, _proeprtyType);
            }
        }

        public ICMSymbol CreateCMProeprty(IStruct targetStruct, CMPropertyId id, string helpText)
        {
            //プロパティの作成
            string key, parentKey, logicalDeviceID;
            id.GetDDKKey(out key, out parentKey, out logicalDeviceID);

            //structンいあるプロパティに直接作成しようとしている場合
            if (parentKey != targetStruct.Name)
            {
                DriverLogger Logger = DriverLogger.CreateErrorLogger();
                Logger.LogMessage(EAuditLevel.Error, string.Format("This is a element of a struct [{0}] property. {1}.{2}.{3}", targetStruct.Name, logicalDeviceID, parentKey, key));
                return null;
            }

            IIntProperty intProperty = CreateIntProperty(targetStruct, id, key, helpText);
            intProperty.Update(_initValue);
            // Same ordering rule as the device overload: writeability is fixed before the wrapper
            // is built so that its set handlers get attached.
            intProperty.Writeable = !_isReadonly;  //クライアントへの入力を可能に

            //rampが使えるかどうか
            intProperty.RampSyntax = id.IsDDKRampStep();

            CMProperty<Dionex.Chromeleon.Symbols.IIntProperty> ddkIntProp = new CMProperty<Dionex.Chromeleon.Symbols.IIntProperty>(id, intProperty);
            ddkIntProp.SetOnSetAction(new DDKValueUpdateAction(), null);
            return ddkIntProp;

        }

        private IIntProperty CreateIntProperty(IStruct targetStruct, CMPropertyId id, string ddkKey, string helpText)
        {

            StandardPropertyID spID;
            // Same choice between standard and custom property as the device overload, but the
            // property is created on the struct.
            if (id.IsSystemReserved(out spID) == true)
            {
                IIntProperty intProperty = targetStruct.CreateStandardProperty(spID, _proeprtyType);
                intProperty.HelpText = helpText;
                return intProperty;
            }
            else
            {
                return targetStruct.CreateProperty(ddkKey, helpText, _proeprtyType);
            }
        }
    
    }
    
    /// <summary>
    /// Follows the same steps and placement rules as the integer type, using a double DDK type and
    /// a double initial value.
    /// </summary>
    public class DDKPropertyTypeDouble : IDDKPropertyType
    {

        private ITypeDouble _proeprtyType;
        private bool _isReadonly;
        private double _initValue;

        public DDKPropertyTypeDouble(ITypeDouble propertyType, bool isReadonly, double initValue)
        {
            _proeprtyType = propertyType;
            _isReadonly = isReadonly;
            _initValue = initValue;
        }

        public ICMSymbol CreateCMProeprty(IDevice targetDDKDevice, CMPropertyId id, string helpText)
        {
            //プロパティの作成
            string key, parentKey, logicalDeviceID;
            id.GetDDKKey(out key, out parentKey, out logicalDeviceID);

            //structンいあるプロパティに直接作成しようとしている場合
            if (string.IsNullOrEmpty(parentKey) == false)
            {
                DriverLogger Logger = DriverLogger.CreateErrorLogger();
                Logger.LogMessage(EAuditLevel.Error, string.Format("This is a element of a struct property. {0}.{1}.{2}", logicalDeviceID, parentKey, key));
                return null;
            }

            IDoubleProperty doubleProperty = CreateDoubleProperty(targetDDKDevice, id, key, helpText);
            doubleProperty.Update(_initValue);
            // Set before wrapping so the CMProperty constructor sees a writeable property and
            // hooks its set handlers.
            doubleProperty.Writeable = !_isReadonly;  //クライアントへの入力を可能に


            doubleProperty.RampSyntax = id.IsDDKRampStep(); 

            CMProperty<Dionex.Chromeleon.Symbols.IDoubleProperty> ddkProp = new CMProperty<Dionex.Chromeleon.Symbols.IDoubleProperty>(id, doubleProperty);
            ddkProp.SetOnSetAction(new DDKValueUpdateAction(), null);
            return ddkProp;
        }
        private IDoubleProperty CreateDoubleProperty(IDevice targetDDKDevice, CMPropertyId id, string ddkKey, string helpText)
        {
            StandardPropertyID spID;
            // A reserved key gives the standard double property with its help text set afterwards;
            // any other key gives a custom property.
            if (id.IsSystemReserved(out spID) == true)
            {
                IDoubleProperty dblProperty = targetDDKDevice.CreateStandardProperty ( spID, _proeprtyType);
                dblProperty.HelpText = helpText;
                return dblProperty;
            }
            else
            {
                return targetDDKDevice.CreateProperty(ddkKey, helpText, _proeprtyType);
            }
        }

        public ICMSymbol CreateCMProeprty(IStruct targetStruct, CMPropertyId id, string helpText)
        {
            //プロパティの作成
            string key, parentKey, logicalDeviceID;
            id.GetDDKKey(out key, out parentKey, out logicalDeviceID);

            //structンいあるプロパティに直接作成しようとしている場合
            if (parentKey != targetStruct.Name)
            {
                DriverLogger Logger = DriverLogger.CreateErrorLogger();
                Logger.LogMessage(EAuditLevel.Error, string.Format("This is a element of a struct [{0}] property. {1}.{2}.{3}", targetStruct.Name, logicalDeviceID, parentKey, key));
                return null;
            }

            IDoubleProperty doubleProperty = CreateDoubleProperty(targetStruct, id, key, helpText);
            doubleProperty.Update(_initValue);
            doubleProperty.Writeable = !_isReadonly;  //クライアントへの入力を可能に


            doubleProperty.RampSyntax = id.IsDDKRampStep();

            CMProperty<Dionex.Chromeleon.Symbols.IDoubleProperty> ddkProp = new CMProperty<Dionex.Chromeleon.Symbols.IDoubleProperty>(id, doubleProperty);
            ddkProp.SetOnSetAction(new DDKValueUpdateAction(), null);
            return ddkProp;
        }
        private IDoubleProperty CreateDoubleProperty(IStruct targetStruct, CMPropertyId id, string ddkKey, string helpText)
        {
            StandardPropertyID spID;
            if (id.IsSystemReserved(out spID) == true)
            {
                IDoubleProperty dblProperty = targetStruct.CreateStandardProperty(spID, _proeprtyType);
                dblProperty.HelpText = helpText;
                return dblProperty;
            }
            else
            {
                return targetStruct.CreateProperty(ddkKey, helpText, _proeprtyType);
            }
        }
    }

}
