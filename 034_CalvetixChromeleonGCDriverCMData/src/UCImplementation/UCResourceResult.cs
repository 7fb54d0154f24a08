/*
 * Supplies IUCResourceResult values, each pairing a result code with a display string. Seven
 * shared instances, one per listed code, are built once by a static constructor and returned by
 * the public properties. Create overloads build new instances from a code and a string, from a
 * code alone with the string picked by a switch, or from a code name parsed from text. Shared
 * properties return the same object each time while Create always allocates, so compare results by
 * ResourceResult, not by reference.
 */
using System;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation
{
// ReSharper disable once InconsistentNaming
    public static class UCResourceResult
    {

        /// <summary>
        /// Private, so callers see only the IUCResourceResult interface and get instances only
        /// through the outer properties and Create.
        /// </summary>
        private class ResourceResultHelper : IUCResourceResult
        {
            /// <summary>
            /// These readonly fields are assigned once in the static constructor, which runs before
            /// any member of this class is first used.
            /// </summary>
            private static readonly ResourceResultHelper _ok;


            private static readonly ResourceResultHelper _unavailable;
            private static readonly ResourceResultHelper _invalidType;
            private static readonly ResourceResultHelper _invalidValue;
            private static readonly ResourceResultHelper _unknownID;
            private static readonly ResourceResultHelper _accessDenied;
            private static readonly ResourceResultHelper _invalidArgument;

            /// <summary>
            /// The code and its text don't change after construction, since neither property has a
            /// setter.
            /// </summary>
            private EResourceResult _resourceResult;
            private string _resultString;

            /// <summary>
            /// The texts here match those in the single-argument constructor, so Create(code) and
            /// the shared property for the same code give equal strings.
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

            public ResourceResultHelper(EResourceResult resourceResult, string resultString)
            {
                _resourceResult = resourceResult;
                _resultString = resultString;
            }

            /// <summary>
            /// The switch has no default, so a code outside the seven listed cases leaves
            /// ResultString null.
            /// </summary>
            public ResourceResultHelper(EResourceResult resourceResult)
            {
                _resourceResult = resourceResult;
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
            /// Each of these properties returns the same shared instance every time.
            /// </summary>
            public static ResourceResultHelper OK
            {
                get
                {
                    return _ok;
                }
            }

            public static ResourceResultHelper Unavailable
            {
                get
                {
                    return _unavailable;
                }
            }


            public static ResourceResultHelper InvalidType
            {
                get
                {
                    return _invalidType;
                }
            }

            public static ResourceResultHelper InvalidValue
            {
                get
                {
                    return _invalidValue;
                }
            }

            public static ResourceResultHelper UnknownID
            {
                get
                {
                    return _unknownID;
                }
            }

            public static ResourceResultHelper AccessDenied
            {
                get
                {
                    return _accessDenied;
                }
            }

            public static ResourceResultHelper InvalidArgument
            {
                get
                {
                    return _invalidArgument;
                }
            }

            public EResourceResult ResourceResult
            {
                get { return _resourceResult; }
            }

            public string ResultString
            {
                get { return _resultString; }
            }
        }

        /// <summary>
        /// These expose the nested shared instances typed as the interface; two reads of OK, for
        /// example, return the same object.
        /// </summary>
        public static IUCResourceResult OK
        {
            get
            {
                return ResourceResultHelper.OK;
            }
        }

        public static IUCResourceResult Unavailable
        {
            get
            {
                return ResourceResultHelper.Unavailable;
            }
        }


        public static IUCResourceResult InvalidType
        {
            get
            {
                return ResourceResultHelper.InvalidType;
            }
        }

        public static IUCResourceResult InvalidValue
        {
            get
            {
                return ResourceResultHelper.InvalidValue;
            }
        }

        public static IUCResourceResult UnknownID
        {
            get
            {
                return ResourceResultHelper.UnknownID;
            }
        }

        public static IUCResourceResult AccessDenied
        {
            get
            {
                return ResourceResultHelper.AccessDenied;
            }
        }

        public static IUCResourceResult InvalidArgument
        {
            get
            {
                return ResourceResultHelper.InvalidArgument;
            }
        }


        /// <summary>
        /// Always allocates a new instance carrying the caller's string, even when a shared
        /// instance exists for that code.
        /// </summary>
        public static IUCResourceResult Create(EResourceResult resourceResult, string resultString)
        {
            return new ResourceResultHelper(resourceResult, resultString);
        }

        /// <summary>
        /// Creates a new instance whose text comes from the constructor's switch; AccessDenied, for
        /// example, gets "Access denied".
        /// </summary>
        public static IUCResourceResult Create(EResourceResult resourceResult)
        {
            return new ResourceResultHelper(resourceResult);
        }


        /// <summary>
        /// Enum.Parse is called without ignoreCase, so "OK" parses but "ok" fails, and a numeric
        /// string parses to that numeric value. A null or unparsable string returns the shared
        /// InvalidArgument result, dropping the caller's resultString.
        /// </summary>
        public static IUCResourceResult Create(string resourceResult, string resultString)
        {
            try
            {
                var rsult = (EResourceResult)Enum.Parse(typeof(EResourceResult), resourceResult);
                return new ResourceResultHelper(rsult, resultString);
            }
            catch (ArgumentNullException)
            {
                return ResourceResultHelper.InvalidArgument;
            }
            catch (ArgumentException)
            {
                return ResourceResultHelper.InvalidArgument;
            }
        }
    }
}
