/*
 * Exposes the driver exchange's send/receive call as a remotable object so the configuration UI in
 * another domain can send input text and get the reply.
 */
using System;
using Dionex.Chromeleon.DDK;
using Calvetix.ChromeleonGCDriver.Configuration;

namespace Calvetix.ChromeleonGCDriver.GC2030.ConfigPlugIn
{
	public class GC2030DDKSendReceiveService : MarshalByRefObject, ISendReceiveService
	{
		private IConfigSendReceive _sendReceive;
		
		public GC2030DDKSendReceiveService(IConfigDriverExchange driverExchange)
		{
			_sendReceive = driverExchange as IConfigSendReceive;
		}
	
		// Handle lifetime services manually to never "expire"
		public override Object InitializeLifetimeService()
		{
			System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)base.InitializeLifetimeService();
			if (lease.CurrentState == System.Runtime.Remoting.Lifetime.LeaseState.Initial)
			{
				// A zero initial lease time gives an infinite lease, so the remote proxy is not
				// disconnected while idle.
				lease.InitialLeaseTime = TimeSpan.Zero;
			}
			return lease;
		}
				
		#region ISendReceiveService members
		public string SendReceive(string input) 
		{
			// If the exchange does not implement IConfigSendReceive, the field is null and every
			// call returns an empty string.
			if (_sendReceive == null)
				return string.Empty;
				
			string output = string.Empty;
			_sendReceive.SendReceiveEx(input, out output);
			return output;
		}
		#endregion	
	}
}
