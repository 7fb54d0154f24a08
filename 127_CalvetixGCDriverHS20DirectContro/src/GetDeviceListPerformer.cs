/*
 * Reads the device list from the HS20 and returns it inside a DeviceListRequestResponse. When no
 * control was injected, it builds a temporary HS20Ctrl for the single call and disposes it
 * afterward.
 */
using Calvetix.GCDriver.HS20CtrlNET;
using Calvetix.GCUCDriverDomain;
using System;
using System.Collections.Generic;

namespace Calvetix.GCDriver.HS20DirectControl
{
    /// <summary>
    /// デバイスリスト要求コマンド実行クラス
    /// </summary>
    public class GetDeviceListPerformer : INoArgCommandPerformer
    {
        private IHS20Ctrl _hsControl;
        private string _id = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GetDeviceListPerformer(string id,IHS20Ctrl hsControl)
        {
            _id = id;
            _hsControl = hsControl;
        }

        /// <summary>
        /// コマンドを実行します
        /// </summary>
        /// <param name="commandInfo">管理情報</param>
        /// <returns>実行結果</returns>
        public ICommandResult Perform(CommandInfo commandInfo)
        {
            IHS20Ctrl hsCon;

            // An injected control belongs to the caller and is reused as is; only a control
            // created here is disposed below.
            if (_hsControl != null)
            {
                hsCon = _hsControl;
            }
            else
            {
                hsCon = new HS20Ctrl();
            }

            List<string> devVersion;
            // Exceptions from GetDeviceList are not caught in this method and pass to the caller,
            // unlike in the reset and valve performers.
            hsCon.GetDeviceList(out devVersion);

            if (_hsControl == null)
            {
                IDisposable disposable = hsCon as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
                hsCon = null;
            }
            return new DefaultCommandResult(_id, commandInfo, true, string.Empty, string.Empty, new DeviceListRequestResponse(devVersion));
        }
    }
}
