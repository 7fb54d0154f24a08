/*
 * Turns direct-control view models into UI commands, choosing the UI class from the view model's
 * interface. Create(IViewModel) is passed on unchanged to an inner DefaultIDDataUIFactory.
 */
using System.Collections.Generic;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCGenericUI;

namespace Calvetix.GCUCDriverUI
{
    public class DefaultIDDataCommandUIFactory : IIDDataCommandUIFactory
    {
        private IIDDataUIFactory _defaultFactory = new DefaultIDDataUIFactory();

        #region IIDDataCommandUIFactory Members

        public List<IUICommand> Create(List<IDirectControlViewModel> commandViewModel)
        {
            List<IUICommand> uiCollection = new List<IUICommand>();
            IUICommand commandUI;

            // Keeps the input order and skips any null CreateUI result, which only an override of
            // CreateUI could produce.
            foreach (IDirectControlViewModel viewModel in commandViewModel)
            {
                commandUI = CreateUI(viewModel);
                if (commandUI != null)
                {
                    uiCollection.Add(commandUI);
                }
            }
            return uiCollection;
        }

        #endregion

        /// <summary>
        /// The bool check runs first, so a view model implementing both interfaces gets
        /// DefaultDirectUIBool. Any other view model falls through to DefaultDirectUI.
        /// </summary>
        protected virtual IUICommand CreateUI(IDirectControlViewModel viewModel)
        {
            IDirectControlViewModelBool boolViewModel = viewModel as IDirectControlViewModelBool;
            if (boolViewModel != null)
            {
                return new DefaultDirectUIBool(boolViewModel);
            }

            IDirectControlViewModelDouble doubleViewModel = viewModel as IDirectControlViewModelDouble;
            if (doubleViewModel != null)
            {
                return new DefaultDirectUIDouble(doubleViewModel);
            }

            return new DefaultDirectUI(viewModel);
        }

        #region IIDDataUIFactory Members

        /// <summary>
        /// Satisfies IIDDataUIFactory by delegating to the inner default factory.
        /// </summary>
        public List<IIDDataUI> Create(IViewModel viewModel)
        {
            return _defaultFactory.Create(viewModel);
        }

        #endregion
    }
}
