/*
 * Supplies IUCResourceResult values that pair an EResourceResult code with a text. The seven
 * standard results are shared static instances, created once and returned on every access. Each
 * Create overload builds a new instance, taking either a caller-supplied text, the default text
 * for the code, or a code parsed from its name. Instances cannot change after construction because
 * the helper exposes only getters.
 */
using System;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation
{
    /// <summary>
    /// IUCResourceResultの簡易実装クラス
    /// (使うときはEResourceResult型オンリーのものを使えばよい)
    /// </summary>
    public static class UCResourceResult
    {
        /// <summary>
        /// Being private and nested, the helper type is hidden, so outside code sees only
        /// IUCResourceResult.
        /// </summary>
        private class ResourceResultHelper : IUCResourceResult
        {
            /// <summary>
            /// OK状態を返す
            /// </summary>
            static readonly ResourceResultHelper _ok = new ResourceResultHelper(EResourceResult.OK, "OK");
            /// <summary>
            /// Unavailable
            /// </summary>
            static readonly ResourceResultHelper _unavailable = new ResourceResultHelper(EResourceResult.Unavailable, "Unavailable");
            /// <summary>
            /// リソースの型が不整合
            /// </summary>
            static readonly ResourceResultHelper _invalidType = new ResourceResultHelper(EResourceResult.InvalidType, "Invalid type");
            /// <summary>
            /// リソースの値が不整合
            /// </summary>
            static readonly ResourceResultHelper _invalidValue = new ResourceResultHelper(EResourceResult.InvalidValue, "Invalid value");
            /// <summary>
            /// リソースのIDが不整合
            /// </summary>
            static readonly ResourceResultHelper _unknownID = new ResourceResultHelper(EResourceResult.UnknownID, "Unknown ID");
            /// <summary>
            /// アクセス権限なし
            /// </summary>
            static readonly ResourceResultHelper _accessDenied = new ResourceResultHelper(EResourceResult.AccessDenied, "Access denied");
            /// <summary>
            /// リソースへの引数が不整合
            /// </summary>
            static readonly ResourceResultHelper _invalidArgument = new ResourceResultHelper(EResourceResult.InvalidArgument, "Invalid argument");

            /// <summary>
            /// リソース戻り値
            /// </summary>
            private EResourceResult _resourceResult;
            /// <summary>
            /// リソース戻り値文字列
            /// </summary>
            private string _resultString;

            /// <summary>
            /// Stores the text exactly as given, null included, without checking that it fits the
            /// code.
            /// </summary>
            public ResourceResultHelper(EResourceResult resourceResult, string resultString)
            {
                this._resourceResult = resourceResult;
                this._resultString = resultString;
            }
            /// <summary>
            /// Chooses the same default texts the shared instances use. For a code outside the
            /// seven listed cases the text stays null, because the switch has no default branch.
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
            /// OK状態を返す
            /// </summary>
            public static ResourceResultHelper OK { get { return _ok; } }
            /// <summary>
            /// Unavailable
            /// </summary>
            public static ResourceResultHelper Unavailable { get { return _unavailable; } }
            /// <summary>
            /// リソースの型が不整合
            /// </summary>
            public static ResourceResultHelper InvalidType { get { return _invalidType; } }
            /// <summary>
            /// リソースの値が不整合
            /// </summary>
            public static ResourceResultHelper InvalidValue { get { return _invalidValue; } }
            /// <summary>
            /// リソースのIDが不整合
            /// </summary>
            public static ResourceResultHelper UnknownID { get { return _unknownID; } }
            /// <summary>
            /// アクセス権限なし
            /// </summary>
            public static ResourceResultHelper AccessDenied { get { return _accessDenied; } }
            /// <summary>
            /// リソースへの引数が不整合
            /// </summary>
            public static ResourceResultHelper InvalidArgument { get { return _invalidArgument; } }

            /// <summary>
            /// リソース戻り値
            /// </summary>
            public EResourceResult ResourceResult
            {
                // The code is fixed at construction; no setter exists.
                get
                {
                    return _resourceResult;
                }
            }

            /// <summary>
            /// リソース戻り値文字列
            /// </summary>
            public string ResultString
            {
                get
                {
                    return _resultString;
                }
            }
        }

        /// <summary>
        /// OK状態を返す
        /// </summary>
        public static IUCResourceResult OK { get { return ResourceResultHelper.OK; } }
        /// <summary>
        /// Unavailable
        /// </summary>
        public static IUCResourceResult Unavailable { get { return UCResourceResult.ResourceResultHelper.Unavailable; } }
        /// <summary>
        /// リソースの型が不整合
        /// </summary>
        public static IUCResourceResult InvalidType { get { return UCResourceResult.ResourceResultHelper.InvalidType; } }
        /// <summary>
        /// リソースの値が不整合
        /// </summary>
        public static IUCResourceResult InvalidValue { get { return UCResourceResult.ResourceResultHelper.InvalidValue; } }
        /// <summary>
        /// リソースのIDが不整合
        /// </summary>
        public static IUCResourceResult UnknownID { get { return UCResourceResult.ResourceResultHelper.UnknownID; } }
        /// <summary>
        /// アクセス権限なし
        /// </summary>
        public static IUCResourceResult AccessDenied { get { return UCResourceResult.ResourceResultHelper.AccessDenied; } }
        /// <summary>
        /// リソースへの引数が不整合
        /// </summary>
        public static IUCResourceResult InvalidArgument { get { return UCResourceResult.ResourceResultHelper.InvalidArgument; } }

        /// <summary>
        /// UCResourceResultの作成
        /// </summary>
        /// <param name="resourceResult"></param>
        /// <param name="resultString"></param>
        /// <returns></returns>
        public static IUCResourceResult Create(EResourceResult resourceResult, string resultString)
        {
            // Returns a new instance on each call, so it is never reference-equal to the shared OK
            // or the other static results even when the code matches. Callers such as
            // UCPropertyHelper compare ResourceResult instead.
            return new ResourceResultHelper(resourceResult, resultString);
        }
        /// <summary>
        /// UCResourceResultの作成
        /// </summary>
        /// <param name="resourceResult"></param>
        /// <returns></returns>
        public static IUCResourceResult Create(EResourceResult resourceResult)
        {
            // For example, UnknownID gets the text "Unknown ID", while an unlisted code gets a
            // null text.
            return new ResourceResultHelper(resourceResult);
        }

        /// <summary>
        /// UCResourceResultの作成
        /// </summary>
        /// <param name="resourceResult"></param>
        /// <param name="resultString"></param>
        /// <returns></returns>
        public static IUCResourceResult Create(string resourceResult, string resultString)
        {
            EResourceResult result;
            try
            {
                // Enum.Parse is case-sensitive here: "OK" parses but "ok" throws
                // ArgumentException. Numeric text such as "3" is also accepted, even when no named
                // member has that value.
                result = (EResourceResult)Enum.Parse(typeof(EResourceResult), resourceResult);
            }
            catch (System.ArgumentNullException)
            {

                // A null string returns the shared InvalidArgument instance, and the caller's
                // resultString is discarded.
                return ResourceResultHelper.InvalidArgument;
            }
            catch (System.ArgumentException)
            {

                // An empty, whitespace-only or unknown name also returns the shared
                // InvalidArgument, again without the caller's text.
                return ResourceResultHelper.InvalidArgument;
            }
            // A successfully parsed code is paired with the caller's text, not with the default
            // text for that code.
            return new ResourceResultHelper(result, resultString);
        }
    }
}
