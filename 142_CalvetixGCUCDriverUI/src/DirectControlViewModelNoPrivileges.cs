using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;

namespace Calvetix.GCUCDriverUI
{
    /// <summary>
    /// <para lang="en">DirectControlViewModel.</para>
    /// <para lang="ja">即時制御ViewModel.</para>
    /// </summary>
    public class DirectControlViewModelNoPrivileges : DirectControlViewModel, IDirectControlViewModelNoPrivileges
    {
        /// <summary>
        /// <para lang="en">Constructor.</para>
        /// <para lang="ja">コンストラクター</para>
        /// </summary>
        /// <param name="command"><para lang="en">Command.</para><para lang="ja">コマンド</para></param>
        /// <param name="sender"><para lang="en">XML sender.</para><para lang="ja">XML送信機</para></param>
        public DirectControlViewModelNoPrivileges(ICommandNoPrivileges command, IDirectControlXMLSender sender)
            : base(command, sender) { }
    }
}
