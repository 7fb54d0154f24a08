/*
 * Pairs a resource result code with its display text and exposes both read-only through
 * IUCResourceResult. A static constructor builds one shared instance per listed code, and static
 * properties return those instances. The public constructors build new ones, either with given
 * text or with text chosen from the code. No member assigns the fields after construction, so a
 * result never changes once created.
 */
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.BELRARO.DataHelper
{
    internal class ResourceResultHelper : IUCResourceResult
    {
        /// <summary>
        /// These seven instances are created once by the static constructor, and every caller of
        /// the matching property shares them.
        /// </summary>
        private static readonly ResourceResultHelper _ok;
        private static readonly ResourceResultHelper _unavailable;
        private static readonly ResourceResultHelper _invalidType;
        private static readonly ResourceResultHelper _invalidValue;
        private static readonly ResourceResultHelper _unknownID;
        private static readonly ResourceResultHelper _accessDenied;
        private static readonly ResourceResultHelper _invalidArgument;

        /// <summary>
        /// Set only in the constructors, which keeps each instance's code fixed.
        /// </summary>
        private EResourceResult _resourceResult;

        private string _resultString;

        /// <summary>
        /// Runs before the first static member is accessed. It passes explicit text to the
        /// two-argument constructor, which matches what the one-argument constructor would choose.
        /// </summary>
        static ResourceResultHelper()
        {
            _ok = new ResourceResultHelper(EResourceResult.ResourceResult_OK, "OK");
            _unavailable = new ResourceResultHelper(EResourceResult.ResourceResult_Unavailable, "Unavailable");
            _invalidType = new ResourceResultHelper(EResourceResult.ResourceResult_InvalidType, "Invalid type");
            _invalidValue = new ResourceResultHelper(EResourceResult.ResourceResult_InvalidValue, "Invalid value");
            _unknownID = new ResourceResultHelper(EResourceResult.ResourceResult_UnknownID, "Unknown ID");
            _accessDenied = new ResourceResultHelper(EResourceResult.ResourceResult_AccessDenied, "Access denied");
            _invalidArgument = new ResourceResultHelper(EResourceResult.ResourceResult_InvalidArgument, "Invalid argument");
        }

        /// <summary>
        /// Stores the text exactly as given, including null or text that differs from the code's
        /// usual wording.
        /// </summary>
        public ResourceResultHelper(EResourceResult resourceResult, string resultString)
        {
            _resourceResult = resourceResult;
            _resultString = resultString;
        }

        /// <summary>
        /// Chooses the text from the code. For example, ResourceResult_UnknownID gives "Unknown
        /// ID". Any value not listed leaves _resultString null.
        /// </summary>
        public ResourceResultHelper(EResourceResult resourceResult)
        {
            _resourceResult = resourceResult;
            switch (_resourceResult)
            {
                case EResourceResult.ResourceResult_OK:
                    {
                        _resultString = "OK";
                        break;
                    }
                case EResourceResult.ResourceResult_Unavailable:
                    {
                        _resultString = "Unavailable";
                        break;
                    }
                case EResourceResult.ResourceResult_InvalidType:
                    {
                        _resultString = "Invalid type";
                        break;
                    }
                case EResourceResult.ResourceResult_InvalidValue:
                    {
                        _resultString = "Invalid value";
                        break;
                    }
                case EResourceResult.ResourceResult_UnknownID:
                    {
                        _resultString = "Unknown ID";
                        break;
                    }
                case EResourceResult.ResourceResult_AccessDenied:
                    {
                        _resultString = "Access denied";
                        break;
                    }
                case EResourceResult.ResourceResult_InvalidArgument:
                    {
                        _resultString = "Invalid argument";
                        break;
                    }
            }
        }

        /// <summary>
        /// Each of these properties returns the same object every time. A reference comparison with
        /// one matches only that shared instance, not an equal result built through a constructor
        /// or DataFactory.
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

        #region Implementation of IUCResourceResult

        /// <summary>
        /// Returns the code fixed at construction.
        /// </summary>
        public EResourceResult ResourceResult
        {
            get { return _resourceResult; }
        }

        public string ResultString
        {
            get { return _resultString; }
        }

        #endregion
    }
}
