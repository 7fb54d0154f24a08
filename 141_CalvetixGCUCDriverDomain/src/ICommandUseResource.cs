/*
 * Defines commands tied to resources through an identifier, with variants that either produce a
 * command changed by resources or write resources back from a device response.
 */
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.GCUCDriverDomain
{
    /// <summary>リソース情報を持つCommandを表します。</summary>
    public interface ICommandUseResource : ICommand
    {
        /// <summary>
        /// Returns the identifier of the resources this command uses.
        /// </summary>
        string GetResourceIdentifer();
    }

    /// <summary>リソース登録のための変更Resourceが欲しい場合に使用します。</summary>
    public interface ICommandUseResourceArg : ICommandUseResource, ICommandWithArg, ICommand
    {
        /// <summary>
        /// Returns a command changed to reflect the given resources.
        /// </summary>
        ICommandUseResourceArg CreateChangedByResources(IUCResources resources);
    }

    /// <summary>取得したレスポンスからリソースを登録する場合に使用します。。</summary>
    public interface ICommandUseResourceResponse : ICommandUseResource, ICommand
    {
        /// <summary>
        /// Records into the given resources what the given response carries.
        /// </summary>
        void UpdateResources(IUCResources resources, ICommandResponse response);
    }
}
