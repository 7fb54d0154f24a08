/*
 * A plain mutable pair of a 16-bit error code and a float value, both zero after the parameterless
 * constructor, and settable either through the two-argument constructor or the properties.
 */
namespace Calvetix.TalleDex.DALTENIX.DataClass
{
    public class ErrorCodeVal
    {
        private ushort _errorCode;
        private float _errorVal;

        public ErrorCodeVal()
        {
            _errorCode = 0;
            _errorVal = 0.0f;
        }

        public ErrorCodeVal(ushort code, float val)
        {
            _errorCode = code;
            _errorVal = val;
        }

        public ushort ErrorCode
        {
            get { return _errorCode; }
            set { _errorCode = value; }
        }
        public float ErrorVal
        {
            get { return _errorVal; }
            set { _errorVal = value; }
        }// near value is stored if Error (NZ)
    }
}
