/*
 * Pairs an EResourceResult code with a readable text and offers one shared, prebuilt instance for
 * each of seven codes. The static constructor builds those seven before the class is first used,
 * and the static properties hand back the same objects on every call. Callers can also build their
 * own instance, either with custom text or letting the one-argument constructor pick the standard
 * text from the code. Code and text are read-only once built.
 */
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    internal class ResourceResultHelper : IUCResourceResult
    {
        /// <summary>
        /// One cached result per handled code; readonly, so each static property below always
        /// returns the same reference.
        /// </summary>
        private static readonly ResourceResultHelper _ok;
        private static readonly ResourceResultHelper _unavailable;
        private static readonly ResourceResultHelper _invalidType;
        private static readonly ResourceResultHelper _invalidValue;
        private static readonly ResourceResultHelper _unknownID;
        private static readonly ResourceResultHelper _accessDenied;
        private static readonly ResourceResultHelper _invalidArgument;

        /// <summary>
        /// Assigned only in the constructors and exposed without setters, so an instance never
        /// changes after construction.
        /// </summary>
        private EResourceResult _resourceResult;
        private string _resultString;

        /// <summary>
        /// Runs once before the first use of the class, so the static properties never return null.
        /// </summary>
        static ResourceResultHelper()
        {
            _ok = new ResourceResultHelper(EResourceResult.OK, "OK");
            _unavailable = new ResourceResultHelper(EResourceResult.Unavailable, "Unavailable");
            _invalidType = new ResourceResultHelper(EResourceResult.InvalidType, "Invalid type");
            _invalidValue = new ResourceResultHelper(EResourceResult.InvalidValue, "Invalid value");
            _unknownID = new ResourceResultHelper(EResourceResult.UnknownID, "Unknown ID");
            _accessDenied = new ResourceResultHelper(EResourceResult.AccessDenied, "Access denied");
            _invalidArgument = new ResourceResultHelper(EResourceResult.InvalidArgument, "Invalid argument");
        }

        /// <summary>
        /// Takes any text, so a result can carry a caller-specific message instead of the standard
        /// one for its code.
        /// </summary>
        public ResourceResultHelper(EResourceResult resourceResult, string resultString)
        {
            _resourceResult = resourceResult;
            _resultString = resultString;
        }

        public ResourceResultHelper(EResourceResult resourceResult)
        {
            _resourceResult = resourceResult;
            // Gives each of the seven codes the same text the cached instances use; any other enum
            // value falls through and leaves _resultString null.
            switch (_resourceResult)
            {
                case EResourceResult.OK:
                    _resultString = "OK";
                    break;
                case EResourceResult.Unavailable:
                    _resultString = "Unavailable";
                    break;
                case EResourceResult.InvalidType:
                    _resultString = "Invalid type";
                    break;
                case EResourceResult.InvalidValue:
                    _resultString = "Invalid value";
                    break;
                case EResourceResult.UnknownID:
                    _resultString = "Unknown ID";
                    break;
                case EResourceResult.AccessDenied:
                    _resultString = "Access denied";
                    break;
                case EResourceResult.InvalidArgument:
                    _resultString = "Invalid argument";
                    break;
            }
        }

        /// <summary>
        /// The class does not override equality, so a reference comparison with this instance only
        /// matches results taken from this property, not new
        /// ResourceResultHelper(EResourceResult.OK).
        /// </summary>
        public static ResourceResultHelper OK
        {
            get { return _ok; }
        }

        public static ResourceResultHelper Unavailable
        {
            get { return _unavailable; }
        }

        public static ResourceResultHelper InvalidType
        {
            get { return _invalidType; }
        }

        public static ResourceResultHelper InvalidValue
        {
            get { return _invalidValue; }
        }

        public static ResourceResultHelper UnknownID
        {
            get { return _unknownID; }
        }

        public static ResourceResultHelper AccessDenied
        {
            get { return _accessDenied; }
        }

        public static ResourceResultHelper InvalidArgument
        {
            get { return _invalidArgument; }
        }

        public EResourceResult ResourceResult
        {
            get { return _resourceResult; }
        }

        /// <summary>
        /// Null when the one-argument constructor got a code outside its switch, or when null text
        /// was passed to the two-argument constructor.
        /// </summary>
        public string ResultString
        {
            get { return _resultString; }
        }
    }
}
