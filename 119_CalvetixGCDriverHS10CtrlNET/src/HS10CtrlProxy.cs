/*
 * Routes every call made on the IHS10CtrlWrap interface to one HS10CtrlObj instance. The
 * constructor creates that object and registers it for remoting, and Invoke dispatches each
 * intercepted message to it by its URI.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting;
using System.Threading;
using System.Runtime.Remoting.Channels;
using System.Security.Permissions;

namespace Calvetix.GCDriver.HS10CtrlNET
{
	internal class HS10CtrlProxy : RealProxy
	{
		private IHS10CtrlWrap _interface = null;
		private string _uri = string.Empty;

		[PermissionSet(SecurityAction.LinkDemand)]
		public HS10CtrlProxy() : base(typeof(IHS10CtrlWrap))
		{
			// Creation runs on a thread-pool thread through the delegate's BeginInvoke, and
			// EndInvoke blocks until it finishes, so _interface and _uri are set before the
			// constructor returns.
			Action task = CreateObject;
			var asyncRes = task.BeginInvoke(null, null);
			task.EndInvoke(asyncRes);
		}

		private void CreateObject()
		{
			// C++/CLI assemblyタイプ生成
			this._interface = Activator.CreateInstance(typeof(HS10CtrlObj)) as IHS10CtrlWrap;
			// リモート参照URI生成（Ole32.CoMarshalInterThreadInterfaceInStreamに対応）
			ObjRef objRef = RemotingServices.Marshal(_interface as MarshalByRefObject);
			_uri = objRef.URI;
		}

		[SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.Infrastructure)]
		public override IMessage Invoke(IMessage msg)
		{
			// Each intercepted call likewise runs on a pool thread while the caller blocks in
			// EndInvoke, and it gets back the message returned by the dispatch.
			Func<IMessage, IMessage> task = InvokeAsync;
			var asyncRes = task.BeginInvoke(msg, null, null);
			return task.EndInvoke(asyncRes);
		}

		private IMessage InvokeAsync(IMessage msg)
		{
			var ci = Thread.CurrentThread.CurrentUICulture;

			IMessage ret = null;
			// Setting __Uri to the registered object's URI and dispatching both happen under one
			// lock, so calls through this proxy reach the object one at a time.
			lock (this)
			{
				IDictionary inDic = msg.Properties;
				inDic["__Uri"] = this._uri;

				ret = ChannelServices.SyncDispatchMessage(msg);
			}
			return ret;
		}
	}
}
