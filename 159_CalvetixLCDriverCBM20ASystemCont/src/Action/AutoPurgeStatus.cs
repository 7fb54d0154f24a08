/*
 * Reads the auto-purge parts out of a system controller status XML. AutoPurgeStatus keeps the
 * state data and run state, and AutoPurgeMethod keeps the method data; both parse the whole
 * document on every call. The interface is what the auto-purge window calls to start a purge,
 * cancel one or ask whether it is ready, with events for the two responses.
 */
using System.IO;
using System.Xml;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.SystemController.Action
{
    /// <summary>
    /// オートパージの状態の情報 (システムコントローラの状態 XML から取り出す)
    /// </summary>
    public class AutoPurgeStatus
    {
        private AutoPurgeStatusData _statusData = null;
        /// <summary>
        /// Stays Stop until a status XML has been read, so callers see a stopped run part before
        /// the first update.
        /// </summary>
        private EnumAutoPurgeRunState _runState = EnumAutoPurgeRunState.Stop;

        /// <summary>オートパージの状態 (SetStatusSettings が成功するまで null)</summary>
        public AutoPurgeStatusData StatusData
        {
            get { return _statusData; }
        }

        /// <summary>オートパージのラン部の状態 (最初は Stop)</summary>
        public EnumAutoPurgeRunState RunState
        {
            get { return _runState; }
        }

        /// <summary>
        /// 状態 XML から設定する。ルート要素が違えば例外で、状態は変えない。
        /// </summary>
        public void SetStatusSettings(string statusXml)
        {
            XmlReader reader = XmlReader.Create(new StringReader(statusXml));
            // CanDeserialize only checks the root element, and the same reader then goes to
            // Deserialize, so a wrong root throws before any field is touched.
            if (!SystemController.StatusData.Serializer.CanDeserialize(reader))
            {
                throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml, true);
            }
            SystemController.StatusData status = SystemController.StatusData.Serializer.Deserialize(reader) as SystemController.StatusData;
            // Both fields are set together from one document, so the state and the run state
            // always come from the same status.
            _statusData = status.AutoPurgeStatus;
            _runState = status.AutoPurgeRunState;
        }
    }

    /// <summary>
    /// オートパージの方法の設定 (システムコントローラの状態 XML から取り出す)
    /// </summary>
    public class AutoPurgeMethod
    {
        private AutoPurgeMethodData _methodData = null;

        /// <summary>オートパージの方法 (SetStatusSettings が成功するまで null)</summary>
        public AutoPurgeMethodData MethodData
        {
            get { return _methodData; }
        }

        /// <summary>
        /// 状態 XML から設定する。ルート要素が違えば例外で、方法は変えない。
        /// </summary>
        public void SetStatusSettings(string statusXml)
        {
            XmlReader reader = XmlReader.Create(new StringReader(statusXml));
            if (!SystemController.StatusData.Serializer.CanDeserialize(reader))
            {
                throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml, true);
            }
            SystemController.StatusData status = SystemController.StatusData.Serializer.Deserialize(reader) as SystemController.StatusData;
            // Each call replaces the method with the one in the newest status; nothing from
            // earlier calls is merged.
            _methodData = status.AutoPurgeMethod;
        }
    }

    /// <summary>
    /// 自動パージの実行・中止を画面から依頼するためのインターフェースです。
    /// </summary>
    public interface IAutoPurgeServiceProvider
    {
        /// <summary>自動パージを実行します。</summary>
        void DoAutoPurge();

        /// <summary>自動パージを中止します。</summary>
        /// <param name="cancelLine">中止するライン (-2: all, -3: skip, 0-8: one line)</param>
        void CancelAutoPurge(int cancelLine);

        /// <summary>自動パージが実行可能かどうか</summary>
        bool IsReadyForAutoPurge();

        event ReturnedRequestResponseEventHandler DoAutoPurgeResponse;

        event ReturnedRequestResponseEventHandler CancelAutoPurgResponse;
    }
}
