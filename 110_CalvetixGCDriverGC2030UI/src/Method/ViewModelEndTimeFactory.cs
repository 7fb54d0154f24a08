/*
 * Builds a ViewModelEndTime from a method's view-model tree by finding the view models for items
 * in the method data given to the constructor: the link-to-acquisition flag, every total program
 * time and total SPL program time, and each available detector's acquisition end time. Create can
 * run any number of times against different view-model structures. A data item whose view model is
 * missing or is not a double view model is skipped, so either list may be shorter than the data,
 * or empty.
 */
using System.Collections.Generic;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCGenericUI;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030UI.Method
{
    public class ViewModelEndTimeFactory
    {
        /// <summary>
        /// Method data whose item IDs are used to look up matching view models; it is set once in
        /// the constructor.
        /// </summary>
        private GCZMethodData _idRefMethodData;

        public ViewModelEndTimeFactory(GCZMethodData idRefMethodData)
        {
            this._idRefMethodData = idRefMethodData;
        }

        public ViewModelEndTime Create(IViewModelStruct methodViewModel)
        {
            var dataSearcher = new DataSearchService();
            var viewModelFinder = new ViewModelFindService();

            // get link to acq
            var isLinkViewModel = viewModelFinder
                .Find(this._idRefMethodData.OvenMethod.TempProgram.LinkToAcq.GetID(), methodViewModel) as IViewModelBool;

            // get temp program time
            var totalTimeList = dataSearcher
                .FindByType<TotalProgramTime>(this._idRefMethodData);
            // Total program times and then total SPL program times go into this one list, in the
            // order the searcher returns them.
            var timeViewModels = new List<IViewModelDouble>();
            foreach(var totalTime in totalTimeList)
            {
                var viewModel = viewModelFinder.Find(totalTime.GetID(), methodViewModel) as IViewModelDouble;
                if(viewModel == null)
                {
                    continue;
                }
                timeViewModels.Add(viewModel);
            }
            
            // get spl prog time
            var totalSplTimeList = dataSearcher
                .FindByType<TotalSPLProgramTime>(this._idRefMethodData);
            foreach(var totalTime in totalSplTimeList)
            {
                var viewModel = viewModelFinder.Find(totalTime.GetID(), methodViewModel) as IViewModelDouble;
                if(viewModel == null)
                {
                    continue;
                }
                timeViewModels.Add(viewModel);
            }

            // get endTime
            var endTimeViewModels = new List<IViewModelDouble>();
            // Each available detector method adds at most one end-time view model, so two usable
            // detectors give a list of two.
            var detMethodList = this._idRefMethodData.DetsMethod.GetAvailableMethods();
            foreach(var detMethod in detMethodList)
            {
                var endTimeVM = viewModelFinder.Find(detMethod.AcqInfo.EndTime.GetID(), methodViewModel) as IViewModelDouble;
                if(endTimeVM == null)
                {
                    continue;
                }
                endTimeViewModels.Add(endTimeVM);
            }

            return new ViewModelEndTime(timeViewModels, isLinkViewModel, endTimeViewModels);
        }

    }
}
