/*
 * Represents the connect command of the HS10 direct-control driver and maps it to the
 * InitializeDevice control function. A no-argument format built for the Connection category writes
 * its XML and checks incoming XML against it. XML that passes the check yields a fresh instance.
 * Executing the command reports success, and it supplies no messages.
 */
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCKeyValue;


namespace Calvetix.GCDriver.HS10DirectControl
{
	/// <summary>
	/// Connect Command
	/// </summary>
	public class ConnectCommand : ICommandCallControlIF
	{
		public static readonly string COMMAND_ID = "Connect";
		public static readonly string CATEGORY = "Connection";

		#region fields

		/// <summary>
		/// Shared by CreateXML and TryCreateChanged, so the XML this command writes is checked
		/// against the same category it was built with.
		/// </summary>
		readonly ICommandXMLFormatNoArg _format = new HS10CommandXMLFormat(CATEGORY);
		#endregion

		#region Methods

		/// <summary>
		/// constructor
		/// </summary>
		public ConnectCommand()
		{
		}

		/// <summary>
		/// GetFunctionName
		/// </summary>
		/// <returns>function name</returns>
		public EControlIFFunction GetFunctionName()
		{
			return EControlIFFunction.InitializeDevice;
		}

		#endregion

		public ICommandResult CreateResult(bool result, string errorMessage, string errorMessageInEN)
		{
			return new DefaultCommandResult(COMMAND_ID, null, result, errorMessage, errorMessageInEN);
		}

		public string GetID()
		{
			return COMMAND_ID;
		}

		public string GetDeviceID()
		{
			return HS10CommandProvider.DEVICE_ID;
		}

		public string GetDisplayName()
		{
			return DirectControlResource.Connect;
		}

		public string CreateXML()
		{
			return _format.CreateXML(COMMAND_ID);
		}

		public bool TryCreateChanged(string commandXML, out ICommand createdCommand)
		{
			bool result = _format.Validate(COMMAND_ID, commandXML);
			// If the check fails, the out value is null, so callers must test the returned flag
			// before using it.
			createdCommand = result ? new ConnectCommand() : null;
			return result;
		}

		public ICommandResult Execute()
		{
			return new DefaultCommandResult(this.GetID(), null, true);
		}

		public void GetMessage(out string message, out string messageInvariant)
		{
			// No message
			message = string.Empty;
			messageInvariant = string.Empty;
		}

		public void GetRejectMessage(string reason, string reasonInvariant, out string message, out string messageInvariant)
		{
			// No message
			message = string.Empty;
			messageInvariant = string.Empty;
		}
	}
}
