/*
 * Implements the Connect command for one device. An instance built by the public constructor has
 * no handler and only serves as a template: CreateChanged returns a copy bound to a given handler,
 * and TryCreateChanged, once the XML validates, returns a copy that carries this instance's
 * current handler. Execute asks the handler to initialize the device, logs a localized and an
 * invariant-culture connect message on success, and wraps the outcome in a DefaultCommandResult.
 * The command XML holds only the command ID and is written and checked through a format object
 * scoped to CATEGORY.
 */
using System.Globalization;

using Calvetix.GCUCDriverDomain;
using Calvetix.GCInfrastructureServices;
using Calvetix.UniversalControl.Types;

namespace Calvetix.GCDriver.GC2030DirectControl
{
    public class ConnectCommand : ICommandCallControlIF
    {
        #region === Constructor ===

        /// <summary>
        /// Constructor
        /// </summary>
        public ConnectCommand( string deviceID, string deviceName )
        {
            _deviceID = deviceID;
            
            _deviceName = deviceName;

            // With no handler, Execute on this instance returns the not-configured result until
            // CreateChanged supplies a handler.
            _handler = null;
        }

        private ConnectCommand( string deviceID,
                                 string deviceName,
                                 IGCZCallIFCommandHandler handler
                               )
        {
            _deviceID = deviceID;
            
            _deviceName = deviceName;
            
            _handler = handler;
        }
        #endregion

        #region === ICommandIF Meembers ===

        /// <summary>
        /// Builds a new instance instead of setting the handler here, so the template keeps its
        /// null handler and can be reused.
        /// </summary>
        public ICommandCallControlIF CreateChanged( IGCZCallIFCommandHandler handler )
        {
            ICommandCallControlIF changedCall = new ConnectCommand( _deviceID,
                                                                    _deviceName,
                                                                    handler 
                                                                    );

            return changedCall;
        }

        public string GetID()
        {
            return COMMAND_ID;
        }

        public string GetDeviceID()
        {
            return _deviceID;
        }

        public string GetDisplayName()
        {
            return DirectControlResource.System_Connect;
        }

        public string CreateXML()
        {
            return _format.CreateXML( COMMAND_ID );
        }

        public bool TryCreateChanged( string commandXML, 
                                      out ICommand createdCommand )
        {
            // Only the command ID is checked against the XML; there are no arguments to parse, so
            // a valid XML just yields a copy of this instance's fields.
            bool recovered = _format.Validate( COMMAND_ID, commandXML ); 

            // The out value must be set on every path, so it starts as null and stays null when
            // validation fails.
            createdCommand = null;

            if( recovered == false )
                return false;

            createdCommand = new ConnectCommand( _deviceID, 
                                                 _deviceName,
                                                 _handler 
                                                 );            
            return true;
        }

        public ICommandResult Execute()
        {
            var errFactory = new GCZErrorResultFactory();

            if ( _handler == null )
            {
                return errFactory.CreateNotConfiguredResult( GetID(), null );
            }

            // IsOK decides both whether the connect message is logged and the success flag of the
            // result; the error texts are passed through unchanged.
            InitializationResult initResult = _handler.PerformInitialization();

            if ( initResult.IsOK )
            {
                string message = DirectControlMessageResource.Information_Connect;

                string formatMessage = string.Format( message, _deviceName );

                // A second lookup with the invariant culture gives a log text that does not depend
                // on the user's language; both texts are formatted with the device name.
                string invariantMessage = DirectControlMessageResource.ResourceManager.GetString
                    ( "Information_Connect",
                      CultureInfo.InvariantCulture );

                string formatInvariantMessage = string.Format(invariantMessage, _deviceName);
            
                // unchecked lets the hexadecimal constant convert to the enum even if it overflows
                // the enum's underlying type.
                _handler.LogMessage(unchecked((ELogErrorCodes)0x8A001005), formatMessage, formatInvariantMessage);
            }

            // The result is built on success and on failure alike; on failure it carries the
            // handler's error messages.
            var result = new DefaultCommandResult( COMMAND_ID,
                                                   null,
                                                   initResult.IsOK,
                                                   initResult.ErrorMsg,
                                                   initResult.ErrorMsgInvariant              
                                                   );

            return result;
        }

        public void GetMessage( out string message, out string messageInvariant )
        {
            message          = string.Empty;

            messageInvariant = string.Empty;
        }

        public void GetRejectMessage( string reason, string reasonInvariant,
                                      out string message, out string messageInvariant)
        {
            message          = string.Empty;
            
            messageInvariant = string.Empty;
        }
        #endregion

        #region === Constants ===
        
        public static readonly string COMMAND_ID = "Connect";

        public static readonly string CATEGORY   = "Connection";
        #endregion

        #region === Private Members ===

        private IGCZCallIFCommandHandler _handler;

        /// <summary>
        /// Shared by CreateXML and TryCreateChanged, so both use the same category and XML layout.
        /// </summary>
        private ICommandXMLFormatNoArg _format = new GCZCommandXMLFormat( CATEGORY );

        private string _deviceID   =string.Empty;

        private string _deviceName = string.Empty;

        #endregion
    }
}
