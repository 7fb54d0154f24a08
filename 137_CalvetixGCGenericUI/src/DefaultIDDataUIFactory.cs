/*
 * Turns a view model tree into a list of UI objects by testing each node's interface type. A root
 * struct is flattened into its members' UIs. A nested struct becomes one struct UI that wraps its
 * members' UIs, and a collection becomes a single collection UI whose items are not descended
 * into. Leaf values map to one of six value UI kinds, and leaves of an unrecognised kind add
 * nothing.
 */
namespace Calvetix.GCGenericUI
{
    using System.Collections.Generic;

    /// <summary>
    /// ViewModelに対応するIIDDataUIの作成を行うFactoryクラス。
    /// </summary>
    /// <remarks>
    /// オーサリング向けの機能であるため、アプリケーション開発者には非推奨。
    /// </remarks>
    /// <example>
    /// DefaultIDDataUIFactoryクラスの使用例:
    /// <code>
    ///     using Calvetix.GCGenericUI;
    ///     
    ///     // ...
    ///     public List&lt;IIDDataUI&gt; CreateUIList(IViewModel viewModel)
    ///     {
    ///         DefaultIDDataUIFactory factory = new DefaultIDDataUIFactory();
    ///         return factory.Create(viewModel);
    ///     }
    /// </code>
    /// </example>
    public class DefaultIDDataUIFactory : IIDDataUIFactory
    {
        /// <summary>
        /// Viewmodelを元にIIDDataUIのリストを作る。
        /// </summary>
        public List<IIDDataUI> Create(IViewModel viewModel)
        {
            // Only the root struct is unwrapped, so no DefaultIDStructUI is made for it. For
            // example, a root with members a (int) and b (struct holding c, bool) yields [IntUI
            // for a, StructUI for b wrapping BoolUI for c].
            IViewModelStruct structVM = viewModel as IViewModelStruct;
            if (structVM != null)
            {
                List<IIDDataUI> iddataUIs = new List<IIDDataUI>();
                foreach(IViewModel memberVM in structVM)
                {
                    List<IIDDataUI> oneUIList = this.CreateMemberUIs(memberVM);
                    oneUIList.ForEach(one =>
                        {
                            iddataUIs.Add(one);
                        });
                }
                return iddataUIs;
            }
            else
            {
                // A non-struct root gives a one-element list for a collection or a supported
                // value, and an empty list for anything else.
                return this.CreateMemberUIs(viewModel);
            }
        }

        private List<IIDDataUI> CreateMemberUIs(IViewModel viewModel)
        {
            List<IIDDataUI> iddataUIs = new List<IIDDataUI>();

            // Collection is tested before struct, so a view model implementing both becomes a
            // collection UI.
            IViewModelCollection collectionVM = viewModel as IViewModelCollection;
            if (collectionVM != null)
            {
                DefaultIDCollectionUI idCollectionUI = new DefaultIDCollectionUI(collectionVM);
                iddataUIs.Add(idCollectionUI);
                return iddataUIs;
            }

            IViewModelStruct structVM = viewModel as IViewModelStruct;
            if (structVM != null)
            {
                List<IIDDataUI> memberUIs = new List<IIDDataUI>();
                // Recursion builds one struct UI per nesting level, and flattens each member's
                // list into this level.
                foreach (IViewModel memberVM in structVM)
                {
                    List<IIDDataUI> oneUIList = this.CreateMemberUIs(memberVM);
                    oneUIList.ForEach(one =>
                        {
                            memberUIs.Add(one);
                        });
                }
                DefaultIDStructUI idStructUI = new DefaultIDStructUI(structVM, memberUIs);
                iddataUIs.Add(idStructUI);
                return iddataUIs;
            }

            // A null from CreateValueUI is dropped, so the returned lists never contain nulls.
            IIDDataUI dataValueUI = this.CreateValueUI(viewModel);
            if (dataValueUI != null)
            {
                iddataUIs.Add(dataValueUI);    
            }
            return iddataUIs;
        }

        /// <summary>
        /// 値のViewModelに対応するIIDDataUIを作る。対応するものがなければnullを返す。
        /// </summary>
        public IIDDataUI CreateValueUI(IViewModel viewModel)
        {
            // The first matching interface wins, so test order decides the UI for a view model
            // that implements several.
            IViewModelBool ibVM = viewModel as IViewModelBool;
            if (ibVM != null)
            {
                return new DefaultIDBoolUI(ibVM);
            }

            IViewModelDouble idVM = viewModel as IViewModelDouble;
            if (idVM != null)
            {
                return new DefaultIDDoubleUI(idVM);
            }

            // The possible-value int is tested before plain int, so a view model implementing both
            // gets DefaultIDPossibleIntUI.
            IViewModelPossibleInt iniVM = viewModel as IViewModelPossibleInt;
            if (iniVM != null)
            {
                return new DefaultIDPossibleIntUI(iniVM);
            }

            IViewModelInt inVM = viewModel as IViewModelInt;
            if (inVM != null)
            {
                return new DefaultIDIntUI(inVM);
            }

            // A possible-value string becomes an enum UI, and it takes precedence over the plain
            // string check below.
            IViewModelPossibleString isPossibleVM = viewModel as IViewModelPossibleString;
            if (isPossibleVM != null)
            {
                return new DefaultIDEnumUI(isPossibleVM);
            }

            IViewModelString isVM = viewModel as IViewModelString;
            if (isVM != null)
            {
                return new DefaultIDStringUI(isVM);
            }

            return null;
        }
    }
}
