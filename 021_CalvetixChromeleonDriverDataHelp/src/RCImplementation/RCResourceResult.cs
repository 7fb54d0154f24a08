using System;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonDriver.DataHelper.RCImplementation
{
	/// <summary>
	/// Static entry point for IRCResourceResult values; the fixed states share one cached instance
	/// each, so callers must not rely on getting a fresh object.
	/// </summary>
	public static class RCResourceResult
	{
		/// <summary>
		/// Gets an IRCResourceResult Object representing OK state.
		/// </summary>
		public static IUCResourceResult OK {
			get { return ResourceResultHelper.OK; }
		}

		/// <summary>
		/// Gets an IRCResourceResult Object representing Unavailable state.
		/// </summary>
		public static IUCResourceResult Unavailable {
			get { return ResourceResultHelper.Unavailable; }
		}

		/// <summary>
		/// Gets an IRCResourceResult Object representing Invalid Type state.
		/// </summary>
		public static IUCResourceResult InvalidType {
			get { return ResourceResultHelper.InvalidType; }
		}

		/// <summary>
		/// Gets an IRCResourceResult Object representing Invalid Value state.
		/// </summary>
		public static IUCResourceResult InvalidValue {
			get { return ResourceResultHelper.InvalidValue; }
		}

		/// <summary>
		/// Gets an IRCResourceResult Object representing UnknownID state.
		/// </summary>
		public static IUCResourceResult UnknownID {
			get { return ResourceResultHelper.UnknownID; }
		}

        /// <summary>
        /// Gets an IRCResourceResult Object representing Access Denied state.
        /// </summary>
        public static IUCResourceResult AccessDenied {
            get { return ResourceResultHelper.AccessDenied; }
        }

        /// <summary>
        /// Gets an IRCResourceResult Object representing Invalid Argument state.
        /// </summary>
        public static IUCResourceResult InvalidArgument {
            get { return ResourceResultHelper.InvalidArgument; }
        }

		/// <summary>
		/// Create an object that implements IRCResourceResult.
		/// </summary>
		/// <param name="resourceResult">Enumeration of Access resource status codes.</param>
		/// <param name="resultString">Address of a buffer that receives the directory resource's current directory.</param>
		public static IUCResourceResult Create(EResourceResult resourceResult, string resultString) {
			// The given text is stored as is, even when null or empty; no default text is filled
			// in.
			return new ResourceResultHelper(resourceResult, resultString);
		}

		/// <summary>
		/// Create an object that implements IRCResourceResult.
		/// </summary>
		/// <param name="resourceResult">Enumeration of Access resource status codes.</param>
		public static IUCResourceResult Create(EResourceResult resourceResult) {
			// The text comes from the enum value; a value not listed in the helper switch gets a
			// null ResultString.
			return new ResourceResultHelper(resourceResult);
		}

		/// <summary>
		/// Create an object that implements IRCResourceResult.
		/// </summary>
		/// <param name="resourceResult">Enumeration of Access resource status codes.</param>
		/// <param name="resultString">Address of a buffer that receives the directory resource's current directory.</param>
		public static IUCResourceResult Create(string resourceResult, string resultString) {
			// Parses the enum by member name or numeric string, case-sensitive, for example "OK"
			// or "AccessDenied".
			try {
				// A numeric string such as "999" parses without error even when no member has that
				// value, and then gives a null ResultString.
				EResourceResult er = (EResourceResult) Enum.Parse(typeof(EResourceResult), resourceResult);
				return new ResourceResultHelper(er, resultString);
			}
			catch(ArgumentNullException) {
                // A null name is reported as InvalidArgument instead of throwing.
                return ResourceResultHelper.InvalidArgument;
			}
			catch(ArgumentException) {
                // An unknown name or an empty string is also reported as InvalidArgument, so
                // callers cannot tell a bad input apart from a real InvalidArgument result.
                return ResourceResultHelper.InvalidArgument;
			}
		}

		#region IUCResourceResult

		/// <summary>
		/// Immutable pair of status code and text; the cached instances are handed out to every
		/// caller.
		/// </summary>
		private class ResourceResultHelper : IUCResourceResult
		{
			/// <summary>
			/// The texts here must match those in the single-argument constructor, so a cached
			/// result and a created one read the same.
			/// </summary>
			private static readonly ResourceResultHelper _ok = new ResourceResultHelper(
				EResourceResult.OK, "OK");
			private static readonly ResourceResultHelper _unavailable = new ResourceResultHelper(
				EResourceResult.Unavailable, "Unavailable");
			private static readonly ResourceResultHelper _invalidType = new ResourceResultHelper(
				EResourceResult.InvalidType, "Invalid type");
			private static readonly ResourceResultHelper _invalidValue = new ResourceResultHelper(
				EResourceResult.InvalidValue, "Invalid value");
			private static readonly ResourceResultHelper _unknownID = new ResourceResultHelper(
				EResourceResult.UnknownID, "Unknown ID");
            private static readonly ResourceResultHelper _accessDenied = new ResourceResultHelper(
                EResourceResult.AccessDenied, "Access denied");
            private static readonly ResourceResultHelper _invalidArgument = new ResourceResultHelper(
                EResourceResult.InvalidArgument, "Invalid argument");

			private EResourceResult _resourceResult;
			private string _resultString;

            /// <summary>
            /// resultString may be null; it is kept unchanged.
            /// </summary>
            public ResourceResultHelper(EResourceResult resourceResult, string resultString)
			{
				this._resourceResult = resourceResult;
				this._resultString = resultString;
			}

			/// <summary>
			/// Add a case here whenever a new cached state is added, or its ResultString is null.
			/// </summary>
			public ResourceResultHelper(EResourceResult resourceResult)
			{
				this._resourceResult = resourceResult;
				switch(this._resourceResult)
				{
					case EResourceResult.OK:
						_resultString  = "OK";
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

			public static ResourceResultHelper OK {
				get { return _ok; }
			}
			/// <summary>
			/// Gets an IRCResourceResult Object representing Unavailable state.
			/// </summary>
			public static ResourceResultHelper Unavailable {
				get { return _unavailable; }
			}

			/// <summary>
			/// Gets an IRCResourceResult Object representing Invalid Type state.
			/// </summary>
			public static ResourceResultHelper InvalidType {
				get { return _invalidType; }
			}

			/// <summary>
			/// Gets an IRCResourceResult Object representing Invalid Value state.
			/// </summary>
			public static ResourceResultHelper InvalidValue {
				get { return _invalidValue; }
			}

			/// <summary>
			/// Gets an IRCResourceResult Object representing UnknownID state.
			/// </summary>
			public static ResourceResultHelper UnknownID {
				get { return _unknownID; }
			}

            /// <summary>
            /// Gets an IRCResourceResult Object representing Access Denied state.
            /// </summary>
            public static ResourceResultHelper AccessDenied {
                get { return _accessDenied; }
            }

            /// <summary>
            /// Gets an IRCResourceResult Object representing Invalid Argument state.
            /// </summary>
            public static ResourceResultHelper InvalidArgument {
                get { return _invalidArgument; }
            }

			/// <summary>
			/// Enumeration of Access resource status codes.
			/// </summary>
			public EResourceResult ResourceResult {
				get { return this._resourceResult; }
			}

			/// <summary>
			/// Address of a buffer that receives the directory resource's current directory.
			/// </summary>
			public string ResultString {
				get { return this._resultString; }
			}
		}

		#endregion
	}
}
