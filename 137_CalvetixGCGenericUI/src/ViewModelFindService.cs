/*
 * Searches a tree of view models by type or by ID. Both searches check the root first, then walk
 * its children depth-first in enumeration order. They descend into any child that is itself an
 * enumerable of view models.
 */
using System.Collections.Generic;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericData;

namespace Calvetix.GCGenericUI
{
    public class ViewModelFindService
    {
        /// <summary>
        /// Collects every view model of type T, the root included, in pre-order, so a node always
        /// appears before its descendants; an empty list means none matched.
        /// </summary>
        public List<T> FindAll<T>(IViewModelStruct target) where T : class, IViewModel
        {
            List<T> totalList = new List<T>();

            T oneItem = target as T;
            if (oneItem != null)
            {
                totalList.Add(oneItem);
            }

            totalList.AddRange(GetViewModelInEnumrable<T>(target));

            return totalList;
        }

        private List<T> GetViewModelInEnumrable<T>(IEnumerable<IViewModel> target) where T : class, IViewModel
        {
            List<T> result = new List<T>();

            foreach (IViewModel item in target)
            {
                T oneItem = item as T;
                if (oneItem != null)
                {
                    result.Add(oneItem);
                }

                // Any node that enumerates view models is searched recursively after the node
                // itself has been tested.
                IEnumerable<IViewModel> enume = item as IEnumerable<IViewModel>;
                if (enume != null)
                {
                    var children = GetViewModelInEnumrable<T>(enume);

                    result.AddRange(children);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the first view model whose ID equals id by ordinal string comparison, checking
        /// the root first, or null when none matches.
        /// </summary>
        public IViewModel Find(string id, IViewModelStruct target)
        {
            if (id == target.ID)
            {
                return target;
            }

            return GetViewModelInEnumrable(id,target);
        }

        private IViewModel GetViewModelInEnumrable(string id,IEnumerable<IViewModel> target)
        {
            foreach (IViewModel item in target)
            {
                if (item.ID == id)
                {
                    return item;
                }

                IEnumerable<IViewModel> enume = item as IEnumerable<IViewModel>;
                if (enume != null)
                {
                    // A null result from a subtree means no match there, so the search goes on
                    // with the next sibling instead of stopping.
                    IViewModel result = GetViewModelInEnumrable(id, enume);
                    if (result != null)
                    {
                        return result;
                    }
                }
            }
            return null;
        }
    }
}
