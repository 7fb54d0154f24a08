/*
 * Carries the outcome of a resource call as an EResourceResult code paired with a display text.
 * Both values are set once in a constructor and exposed only through getters. Because they cannot
 * change, the seven prebuilt static instances can be handed to any number of callers. The
 * one-argument constructor fills in the same wording those shared instances use.
 */
using Calvetix.BELRARO.DataHelper;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.BELRARO.DataHelper
{
    class ResourceResultHelper : IUCResourceResult
    {
        #region variables
        private EResourceResult _resourceResult;
        private string _resultString;

        /// <summary>
        /// Built once during type initialization; each static property returns this same object on
        /// every call rather than a new one.
        /// </summary>
        private static readonly ResourceResultHelper _ok = new ResourceResultHelper(EResourceResult.OK, "OK");
        private static readonly ResourceResultHelper _unavailable= new ResourceResultHelper(EResourceResult.Unavailable, "Unavailable");
        private static readonly ResourceResultHelper _invalidType = new ResourceResultHelper(EResourceResult.InvalidType, "Invalid type");
        private static readonly ResourceResultHelper _invalidValue = new ResourceResultHelper(EResourceResult.InvalidValue, "Invalid value");
        private static readonly ResourceResultHelper _unknownID = new ResourceResultHelper(EResourceResult.UnknownID, "Unknown ID");
        private static readonly ResourceResultHelper _accessDenied = new ResourceResultHelper(EResourceResult.AccessDenied, "Access denied");
        private static readonly ResourceResultHelper _invalidArgument = new ResourceResultHelper(EResourceResult.InvalidArgument, "Invalid argument");      
        #endregion

        #region constructor
        /// <remarks/>
        public ResourceResultHelper(EResourceResult resourceResult, string resultString)
        {
            this._resourceResult = resourceResult;
            this._resultString = resultString;
        }
        /// <remarks/>
        public ResourceResultHelper(EResourceResult resourceResult)
        {
            this._resourceResult = resourceResult;
            // A code not listed here falls to default and leaves _resultString null, so
            // ResultString returns null for it, while ResourceResult still returns the code.
            switch (_resourceResult)
            {
            case EResourceResult.OK:
                    this._resultString = "OK";
                    break;
            case EResourceResult.Unavailable:
                    this._resultString = "Unavailable";
                    break;
            case EResourceResult.InvalidType:
                    this._resultString = "Invalid type";
                    break;
            case EResourceResult.InvalidValue:
                    this._resultString = "Invalid value";
                    break;
            case EResourceResult.UnknownID:
                    this._resultString = "Unknown ID";
                    break;
            case EResourceResult.AccessDenied:
                    this._resultString = "Access denied";
                    break;
            case EResourceResult.InvalidArgument:
                    this._resultString = "Invalid argument";
                    break;
            default:
                    break;
            }
        }

        #endregion

        #region static member
        /// <remarks/>
        public static ResourceResultHelper OK { get { return _ok; } }
        /// <remarks/>
        public static ResourceResultHelper Unavailable { get { return _unavailable; } }
        /// <remarks/>
        public static ResourceResultHelper InvalidType { get { return _invalidType; } }
        /// <remarks/>
        public static ResourceResultHelper InvalidValue { get { return _invalidValue; } }
        /// <remarks/>
        public static ResourceResultHelper UnknownID { get { return _unknownID; } }
        /// <remarks/>
        public static ResourceResultHelper AccessDenied { get { return _accessDenied; } }
        /// <remarks/>
        public static ResourceResultHelper InvalidArgument { get { return _invalidArgument; } }
      
        #endregion


        #region IUCResourceResult メンバ
        /// <summary>
        /// The interface exposes only getters, so code holding an IUCResourceResult cannot alter a
        /// shared static instance.
        /// </summary>
        public EResourceResult ResourceResult
        {
            get { return this._resourceResult; }
        }

        public string ResultString
        {
            get { return this._resultString; }
        }

        #endregion
    }
}
