/*
 * Forwards a terminal input string to the Chromeleon DDK driver exchange and returns the text it
 * answers with.
 */
using Dionex.Chromeleon.DDK;

namespace Calvetix.ChromeleonDriver.CMConfigurationUI
{
	public class DDKSendReceiveService : ISendReceiveService
	{
		private IConfigDriverExchange _driverExchange;

		/// <summary>
		/// Hidden so that every instance is built with a driver exchange.
		/// </summary>
		private DDKSendReceiveService() { }

		public DDKSendReceiveService(IConfigDriverExchange driverExchange)
		{
			_driverExchange = driverExchange;
		}
		
		public string SendReceive(string input)
		{
			string output = "";			//ターミナルへの応答

			IConfigSendReceive p_ConfigurationInfo = _driverExchange as IConfigSendReceive;
			// SendReceiveEx fills output through its out parameter, and that value is returned
			// unchanged.
			p_ConfigurationInfo.SendReceiveEx(input, out output);

			return output;
		}
	}
}
