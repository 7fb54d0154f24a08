/*
 * Exposes the CBM20A driver to the Chromeleon DDK by forwarding each driver, send/receive and port
 * call to one CMDriver.DriverPlugIn built with CBM20A-specific factories. Construction order
 * matters: the assembly resolver hook runs in a field initializer before the inner plug-in is
 * created, and the static property-map table is ready before either.
 */
using System.Collections.Generic;
using Dionex.Chromeleon.DDK;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters;
using Calvetix.ChromeleonLCDriver.CBM20A.MethodOperator;
using Calvetix.ChromeleonLCDriver.CBM20A.Property;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;


namespace Calvetix.ChromeleonLCDriver.CBM20A.Driver
{
    /// <summary>
    /// The same ID string is passed as the inner plug-in's last constructor argument.
    /// </summary>
    [DriverID("Calvetix.CBM20A")]
    public class CBM20ADriverPlugIn : IDriver, IDriverSendReceive, IPortProvidingDriver
    {
        /// <summary>
        /// The assembly resolver is hooked by the _resolverHooked field initializer, which runs
        /// before the inner plug-in is built.
        /// </summary>
        public CBM20ADriverPlugIn()
        {
        }

        /// <summary>
        /// Declared before the inner plug-in so the resolver is hooked before it is built.
        /// </summary>
        private readonly bool _resolverHooked = HookAssemblyResolver();

        /// <summary>
        /// Each new instance adds another handler to the current AppDomain. The bool result exists
        /// only so the call can run from a field initializer.
        /// </summary>
        private static bool HookAssemblyResolver()
        {
            System.AppDomain.CurrentDomain.AssemblyResolve += new System.ResolveEventHandler(DefaultAssemblyResolver.ResolveEventHandler);
            return true;
        }

        /// <summary>
        /// All factories and services are created here, once per instance. The channel factory
        /// receives AuxChannelPropertyNameFactory, which sets limits on auxiliary signals, and
        /// PropertyFactory receives the static _propertyMap.
        /// </summary>
        private CMDriver.DriverPlugIn _driverPlugIn =
            new CMDriver.DriverPlugIn(
                new Config(),
                new DefaultCMDeviceFactory("CmDriver2", UnitID.SYSCON.ToString(), new ConverterValidatorFactory(), new PropertyFactory(Config.PACKAGE_KEY, new DefaultPropertyUpdator(), new DefaultEnumValueTableFactory(), _propertyMap),
                new DefaultChannelDeviceFactory( new CM68PDAChPropertyTypeFactoryCreator( new EnumValueTableFactory()), new AuxChannelPropertyNameFactory()),
                new DefaultDeviceControlFactory(@"\Calvetix\ChromeleonDriver_CBM20A", "KeyLock", new DemoResponseFactory()),
                new SampleEntiresFactory( new InjectHandlingInfoFactory()), 
                new InjectHandlingInfoFactory(),
                new TrayDescriptionFactory(),
                new ProcessDefaultValueCreator(),
                new SolventCalculator(),
                new DriverMethodPreValidator()),
                new DefaultCMControlSendService(Config.PACKAGE_KEY),
                "Calvetix.CBM20A"
            );

        /// <summary>
        /// The configuration text is held by the inner plug-in; this property neither stores nor
        /// checks it.
        /// </summary>
        public string Configuration
        {
            get
            {
                return this._driverPlugIn.Configuration;
            }
            set
            {
                this._driverPlugIn.Configuration = value;
            }
        }

        /// <summary>
        /// Static, so it is initialized before any instance field initializer reads it. It maps
        /// each property category to the XML file name handed to PropertyFactory.
        /// </summary>
        private static Dictionary<PropertyCategory, string> _propertyMap =
            new Dictionary<PropertyCategory, string>
        {
            {PropertyCategory.Config, @"CBM20A_ConfigPropertyMap.xml"},
            {PropertyCategory.Method, @"CBM20A_MethodPropertyMap.xml"},
            {PropertyCategory.Status, @"CBM20A_StatusPropertyMap.xml"},
        };

        public void Connect()
        {
            this._driverPlugIn.Connect();
        }

        public void Disconnect()
        {
            this._driverPlugIn.Disconnect();
        }

        public void Exit()
        {
            this._driverPlugIn.Exit();
        }

        public void Init( IDDK ddk )
        {
            this._driverPlugIn.Init(ddk);
        }

        public void OnSendReceive(IDDK cmDDK, string inputString, out string outputString)
        {
            _driverPlugIn.OnSendReceive(cmDDK, inputString, out outputString);
        }

        /// <summary>
        /// Passes this wrapper as the port-providing driver, together with a fixed name string. The
        /// inner plug-in decides which ports are set up.
        /// </summary>
        public void InitPorts( IDDK ddk )
        {
            var demo = @"CBM20ARemoteStart";
            _driverPlugIn.InitPorts( ddk, this, demo );
        }
    }
}
