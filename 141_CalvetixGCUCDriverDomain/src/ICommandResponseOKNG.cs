namespace Calvetix.GCUCDriverDomain
{
    /// <summary>コマンドに対してOKNGの結果情報を持つResponseを表します。</summary>
    public interface ICommandResponseOKNG : ICommandResponse
    {
        /// <summary>デバイスが成功した結果を受信したかを返します。</summary>
        bool IsSuccess();
    }
}
