/*
 * Marks a view model that supplies values, refreshed by passing an IValueAbstruct in.
 */
using System.Windows.Forms;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// 利便性の提供を想定して組み合わせるViewModel
    /// ILabelValueとJiggleEditクラスとのソースとしての利用を想定して定義したインターフェースです。
    /// また、このインターフェースで特化処理を不要にする予定です。
    /// </summary>
    public interface IViewModelValueProvider : IViewModel
    {
        /// <summary>
        /// Receivers link to a provider like this one through SetProviderViewModel.
        /// </summary>
        void UpdateProvider(IValueAbstruct value);
    }
}
