/*
 * Applies one new integer value to two properties at once: the data collection rate and the
 * sampling time both receive the value from the set request.
 */
using Dionex.Chromeleon.Symbols;

using Calvetix.ChromeleonDriver.CMDriver;

namespace Calvetix.ChromeleonDriver.PDA.Driver.DDKProperties
{
    internal class SetDataCollectionRatePropertyAction : ISetPropertyAction
    {
        public SetDataCollectionRatePropertyAction(IIntProperty dataCollectionRateProperty, IIntProperty samplingTimeProperty)
        {
            _dataCollectionRateProperty = dataCollectionRateProperty;
            _samplingTimeProperty = samplingTimeProperty;
        }

        public void Execute(SetPropertyEventArgs args)
        {
            // The cast assumes an integer set request; any other event argument type throws
            // InvalidCastException.
            SetIntPropertyEventArgs intArgs = (SetIntPropertyEventArgs)args;

            _dataCollectionRateProperty.Update(intArgs.NewValue);

            _samplingTimeProperty.Update(intArgs.NewValue);
        }

        #region Fields

        private readonly IIntProperty _dataCollectionRateProperty;
        private readonly IIntProperty _samplingTimeProperty;

        #endregion Fields
    }
}
