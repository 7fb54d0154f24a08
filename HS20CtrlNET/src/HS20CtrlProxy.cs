/*
 * Routes calls to the controller wrapper through remoting. The constructor creates the controller
 * object and registers it to get a URI. Each intercepted call carries that URI and is dispatched
 * to that one object.
 */
using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Security.Permissions;

namespace Calvetix.GCDriver.HS20CtrlNET
{
	/// <summary>
	/// Runs every call on the controller object on a thread pool thread, one call at a time across
	/// all threads, while the caller waits.
	/// </summary>
	internal class HS20CtrlProxy : RealProxy
	{
		private IHS20CtrlWrap _interface = null;
		private string _uri = string.Empty;

		[PermissionSet(SecurityAction.LinkDemand)]
		public HS20CtrlProxy() : base(typeof(IHS20CtrlWrap))
		{
			Action task = CreateObject;
			// EndInvoke blocks until CreateObject has finished, so _uri is set before the
			// constructor returns and before any call can arrive.
			var asyncRes = task.BeginInvoke(null, null);
			task.EndInvoke(asyncRes);
		}

		private void CreateObject()
		{
			this._interface = Activator.CreateInstance(typeof(HS20CtrlObj)) as IHS20CtrlWrap;
			// リモート参照URI生成
			ObjRef objRef = RemotingServices.Marshal(_interface as MarshalByRefObject);
			_uri = objRef.URI;
		}

		[SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.Infrastructure)]
		public override IMessage Invoke(IMessage msg)
		{
			Func<IMessage, IMessage> task = InvokeAsync;
			var asyncRes = task.BeginInvoke(msg, null, null);
			return task.EndInvoke(asyncRes);
		}

		private IMessage InvokeAsync(IMessage msg)
		{
			lock (this)
			{
				IDictionary inDic = msg.Properties;
				// The dispatcher uses this URI to route the message to the object marshaled in
				// CreateObject.
				inDic["__Uri"] = this._uri;
				return ChannelServices.SyncDispatchMessage(msg);
			}
		}
	}
}
