/*
 * Builds a tree of view models from a data struct and then links the view models that depend on
 * one another. Create binds a value provider to the given data and builds two default creators
 * from it. It also rebinds any custom creators that take a provider. CreateStructWithoutDependency
 * then walks the data recursively, trying custom creators first, then child structs, then the
 * defaults. Only after the whole tree exists does SetUpDependency search it to inject dependent
 * view models into the view models they relate to.
 */
using Calvetix.GCKeyValueMetaData;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.GCGenericUI
{
    public class DefaultViewModelFactory<T> : IViewModelFactory<T> where T : class, IIDDataStruct
    {
        IValueProvider _defaultValueProvider;
        /// <summary>
        /// Custom creators in the order they were passed in; because the first matching creator
        /// wins, this order sets their priority.
        /// </summary>
        List<IViewModelCreator> _viewModelCreatorCollection = new List<IViewModelCreator>();

        public DefaultViewModelFactory(IValueProvider defaultValueProvider, params IViewModelCreator[] customViewModelCreators)
        {
            _defaultValueProvider = defaultValueProvider;
            foreach (var oneCreator in customViewModelCreators)
            {
                this._viewModelCreatorCollection.Add(oneCreator);
            }
        }

        public DefaultViewModelFactory(params IViewModelCreator[] customViewModelCreators) : this(null, customViewModelCreators)
        {
        }

        public IViewModelStruct Create(T data)
        {
            // Unavailable data yields an empty struct with no provider and no dependency wiring.
            if (!data.IsAvailable()) return new ViewModelStruct(data, new List<IViewModel>());

            // With no default provider this is null, so the root becomes a plain ViewModelStruct
            // instead of a ViewModelStructValueProvider.
            var valueProvider = _defaultValueProvider?.CreateChanged(data);
            var defaultViewModelCreators = new List<IViewModelCreator>() { new ViewModelCreatorValue(valueProvider), new ViewModelCreatorCollection(valueProvider) };

            var viewModelCreators = new List<IViewModelCreator>();
            foreach (var oneViewModelCreator in _viewModelCreatorCollection)
            {
                var valueProviderViewModelCreator = oneViewModelCreator as IViewModelCreatorValueProvider;
                // Creators that accept a provider are swapped, in this per-call list only, for
                // what CreateChanged returns for this data's provider. All other creators are used
                // as they are, and the stored list is left unmodified.
                var newViewModelCreator = valueProviderViewModelCreator != null ? valueProviderViewModelCreator.CreateChanged(valueProvider) : oneViewModelCreator;

                viewModelCreators.Add(newViewModelCreator);
            }

            // The data is passed twice: once as the struct being built and once as the root that
            // related-ID searches run against.
            var structViewModel = CreateStructWithoutDependency(data, data, valueProvider, defaultViewModelCreators, viewModelCreators);
            // Wiring must follow construction because Find searches the finished tree.
            SetUpDependency(data, structViewModel);
            return structViewModel;
        }

        private void SetUpDependency(IIDDataStruct srcData, IViewModelStruct targetViewModel)
        {
            var findService = new ViewModelFindService();
            // Nested structs are only recursed into; they are never checked as dependents
            // themselves. Every search still runs against the full root view model.
            foreach (var oneData in srcData)
            {
                var oneDataStruct = oneData as IIDDataStruct;
                if (oneDataStruct != null)
                {
                    SetUpDependency(oneDataStruct, targetViewModel);
                    continue;
                }
                // Members whose view model was dropped or never created are skipped.
                var dependentViewModel = findService.Find(oneData.GetID(), targetViewModel);
                if (dependentViewModel == null) continue;

                var metaDataDependent = oneData as IMetaDataDependent;
                if (metaDataDependent == null) continue;

                var relatedIDs = metaDataDependent.GetRelatedIDs();

                // Example: if member B lists A as a related ID and A's view model is an
                // IViewModelDependent, then B's view model is injected into A's.
                foreach (var oneRelatedID in relatedIDs)
                {
                    var parentViewModel = findService.Find(oneRelatedID, targetViewModel) as IViewModelDependent;
                    if (parentViewModel != null)
                    {
                        parentViewModel.InjectDependency(dependentViewModel);
                    }
                }
            }
        }

        /// <summary>
        /// ViewModelStructを作る
        /// </summary>
        private IViewModelStruct CreateStructWithoutDependency(IIDDataStruct data, IIDDataStruct rootData, IValueProvider valueProvider, List<IViewModelCreator> defaultViewModelCreateors, List<IViewModelCreator> viewModelCreators)
        {
            // Each member is tried against the custom creators first, then treated as a child
            // struct, and finally tried against the default creators. Members that none of these
            // handle are silently omitted.
            var memberViewModels = new List<IViewModel>();
            foreach (var oneData in data)
            {
                if (!oneData.IsAvailable()) continue;
                IViewModel memberViewModel;
                if (CheckAndCreateValueViewModel(oneData, rootData, viewModelCreators, out memberViewModel))
                {
                    // A matching creator that returns null drops the member, yet still prevents
                    // the struct and default handling below.
                    if (memberViewModel != null)
                    {
                        memberViewModels.Add(memberViewModel);
                    }
                    continue;
                }
                //子構造体の場合。
                var structData = oneData as IIDDataStruct;
                if (structData != null)
                {
                    // Child structs get a null provider, so only the root can be a provider
                    // struct; rootData is passed on so related IDs resolve across the whole tree.
                    var childStructViewModel = CreateStructWithoutDependency(structData, rootData, null, defaultViewModelCreateors, viewModelCreators);
                    if (childStructViewModel != null)
                    {
                        memberViewModels.Add(childStructViewModel);
                    }
                    continue;
                }

                if (CheckAndCreateValueViewModel(oneData, rootData, defaultViewModelCreateors, out memberViewModel))
                {
                    if (memberViewModel != null)
                    {
                        memberViewModels.Add(memberViewModel);
                    }
                }
            }

            if (valueProvider == null)
            {
                return new ViewModelStruct(data, memberViewModels);
            }
            else
            {
                return new ViewModelStructValueProvider(data, memberViewModels, valueProvider);
            }
        }

        /// <summary>
        /// ValueがあるならViewModelを作る
        /// </summary>
        private bool CheckAndCreateValueViewModel(IIDData oneData, IIDDataStruct rootData, List<IViewModelCreator> viewModelCreators, out IViewModel viewModel)
        {
            // Only the first creator whose IsCorresponding accepts the data is used.
            var matchedViewModelCreator = viewModelCreators.FirstOrDefault(one => one.IsCorresponding(oneData));
            if (matchedViewModelCreator == null)
            {
                viewModel = null;
                return false;
            }
            var relatedIDs = matchedViewModelCreator.GetRelatedIDs();
            var searchService = new Calvetix.GCKeyValueMetaData.DataSearchService();
            var relatedDataList = new List<IIDData>();
            foreach (var oneRelatedID in relatedIDs)
            {
                // Related IDs not found under the root are skipped, so the array passed to Create
                // can hold fewer items than there are IDs.
                var searchedData = searchService.Find(rootData, oneRelatedID);
                if (searchedData != null)
                {
                    relatedDataList.Add(searchedData);
                }
            }
            viewModel = matchedViewModelCreator.Create(oneData, relatedDataList.ToArray());
            return true;
        }
    }
}
