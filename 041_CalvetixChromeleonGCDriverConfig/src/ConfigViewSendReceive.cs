/*
 * Keeps a config-view factory together with the value map and send/receive service that each
 * dialog needs, so several models on one page can share them. UpdateMap and UpdateSendReceive
 * store whatever is current, and Launch hands those stored references to the factory and shows the
 * resulting form modally over a native parent window.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Calvetix.ChromeleonGCDriver.Configuration;

namespace Calvetix.ChromeleonGCDriver.ConfigUI
{
    /// <summary>
    /// ConfigViewFactoryにDictionaryとSendReceiveServiceを渡す処理を
    /// 1ページ中の複数Modelから利用するメソッド
    /// </summary>
    public class ConfigViewSendReceive<T> where T : Calvetix.ChromeleonGCDriver.AbstructConfig.IConfiguration
    {
        private readonly IConfigViewFactory<T> _factory;
        private Dictionary<int, string> _map;
        private ISendReceiveService _sendReceiveService;


        public ConfigViewSendReceive(IConfigViewFactory<T> factory)
        {
            _factory = factory;
        }

        public void UpdateMap(Dictionary<int, string> map)
        {
            _map = map;
        }

        public void UpdateSendReceive(ISendReceiveService sendReceiveService)
        {
            _sendReceiveService = sendReceiveService;
        }

        public bool Launch(T configToBeUpdated, int parentWindowHandle)
        {
            var form = _factory.Create(configToBeUpdated, _sendReceiveService, _map);

            var win32Window = new Wind32WindowImpl(parentWindowHandle);
            // True only when the dialog closes with OK.
            return (DialogResult.OK == form.ShowDialog(win32Window));
        }

        public string SendReceive(string input)
        {
            // Without a service no exchange is attempted, and an empty reply is returned.
            if (null == _sendReceiveService)
            {
                return string.Empty;
            }
            return _sendReceiveService.SendReceive(input);
        }
    }
}
