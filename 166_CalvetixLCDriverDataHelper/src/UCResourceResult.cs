/*
 * Gives the data helper one place to obtain result objects. Each static property forwards to the
 * matching static member of ResourceResultHelper, and the Create overloads construct a new
 * ResourceResultHelper from a result code. UCResources returns these results to callers of its
 * resource methods, and UCPropertyDescription.CheckSetValue wraps its check code with Create.
 */
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    /// <summary>
    /// Stateless: every property reads ResourceResultHelper each time it is called, and nothing is
    /// cached here.
    /// </summary>
    public static class UCResourceResult
    {
        // ********************************************************************
        /// <summary>
        /// 正常終了の処理結果情報
        /// </summary>
        // =====================================================================
        public static IUCResourceResult OK { get { return ResourceResultHelper.OK; } }

        // ********************************************************************
        /// <summary>
        /// 利用不可の処理結果情報
        /// </summary>
        // =====================================================================
        public static IUCResourceResult Unavailable { get { return ResourceResultHelper.Unavailable; } }

        // ********************************************************************
        /// <summary>
        /// 不正なタイプの処理結果情報
        /// </summary>
        // =====================================================================
        public static IUCResourceResult InvalidType { get { return ResourceResultHelper.InvalidType; } }

        // ********************************************************************
        /// <summary>
        /// 不正な値の処理結果情報
        /// </summary>
        // =====================================================================
        public static IUCResourceResult InvalidValue { get { return ResourceResultHelper.InvalidValue; } }

        // ********************************************************************
        /// <summary>
        /// 未知のIDの処理結果情報
        /// </summary>
        // =====================================================================
        public static IUCResourceResult UnknownID { get { return ResourceResultHelper.UnknownID; } }

        // ********************************************************************
        /// <summary>
        /// アクセス拒否の処理結果情報
        /// </summary>
        // =====================================================================
        public static IUCResourceResult AccessDenied { get { return ResourceResultHelper.AccessDenied; } }

        // ********************************************************************
        /// <summary>
        /// 不正な引数の処理結果情報
        /// </summary>
        // ====================================================================
        public static IUCResourceResult InvalidArgument { get { return ResourceResultHelper.InvalidArgument; } }

        // ********************************************************************
        /// <summary>
        /// 処理結果情報を作成する
        /// </summary>
        /// <param name="resourceResult">処理結果</param>
        /// <param name="resultString">結果文字列</param>
        /// <returns>生成された処理結果情報</returns>
        // ================================
        public static IUCResourceResult Create(EResourceResult resourceResult, string resultString)
        {
            // Builds a new result object on every call and pairs the code with a text supplied by
            // the caller.
            return new ResourceResultHelper(resourceResult, resultString);
        }

        // ********************************************************************
        /// <summary>
        /// EResourceResultから処理結果を作成
        /// </summary>
        /// <param name="resourceResult">処理結果</param>
        /// <returns>生成処理結果情報</returns>
        // ================================
        public static IUCResourceResult Create(EResourceResult resourceResult)
        {
            // Wraps a bare result code, as UCPropertyDescription.CheckSetValue does with the code
            // its description check reports; each call makes a new object.
            return new ResourceResultHelper(resourceResult);
        }
    }
}
