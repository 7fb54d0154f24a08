/*
 * Pairs an internal property value with its DDK name and a flag marking it as a command, and
 * exposes the value's ID and time to code that works with DDK names.
 */
namespace Calvetix.ChromeleonGCDriver.DataConverter
{
    public class DDKPropertyValueInternal
    {
        private IPropertyValueInternal _propertyValueInternal;
        private string _ddkName;
        private bool _isCommand;

        public DDKPropertyValueInternal(IPropertyValueInternal propertyValueInternal,string ddkName,bool isCommand)
        {
            _propertyValueInternal = propertyValueInternal;
            _ddkName = ddkName;
            _isCommand = isCommand;
        }

        public IPropertyValueInternal GetProeprtyValueInternal()
        {
            return _propertyValueInternal;
        }


        public string GetID()
        {
            return _propertyValueInternal.ID;
        }

        /// <summary>
        /// A value is a time step exactly when TryGetTime succeeds on it; the time itself is
        /// discarded here.
        /// </summary>
        public bool IsTimeStep()
        {
            double time;
            return _propertyValueInternal.TryGetTime(out time);
        }

        /// <summary>
        /// Reads Time without the TryGetTime check, so the result for a value that is not a time
        /// step depends on the property value's implementation.
        /// </summary>
        public double GetTimeInMin()
        {
            return _propertyValueInternal.Time;
        }

        public bool IsCommand()
        {
            return _isCommand;
        }

        public string GetDDKName()
        {
            return _ddkName;
        }
    }
}
