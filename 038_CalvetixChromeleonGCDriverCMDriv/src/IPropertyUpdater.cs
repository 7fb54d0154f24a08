using Dionex.Chromeleon.Symbols;

using ControlIFCollection = Calvetix.ChromeleonGCDriver.DriverEngine.ControlIFCollection;
using UnifiedControlState = Calvetix.ChromeleonGCDriver.DriverEngine.UnifiedControlState;


namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
    /// <summary>プロパティ更新インタフェース
    /// </summary>
    /// <typeparam name="T">DDKプロパティ型</typeparam>
    public interface IPropertyUpdater<T> where T : IProperty
    {
        /// <summary>初期化
        /// </summary>
        /// <param name="targetDDKproperty">更新対象DDKプロパティ</param>
        /// <param name="controlIFList">デバイス通信制御アクセス情報</param>
        /// <param name="controlState">制御情報</param>
        void Initialize( T targetDDKproperty,
                         ControlIFCollection controlIFList,
                         UnifiedControlState controlState );

        /// <summary>プロパティの更新
        /// </summary>
        /// <returns>更新に成功した場合true</returns>
        bool Update();
    }
}
