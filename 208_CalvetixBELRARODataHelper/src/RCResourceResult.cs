/*
 * Gives short names for the shared result objects and builds new results from an EResourceResult
 * code, with an optional message. Each property reads the matching ResourceResultHelper member on
 * every access. Each Create call builds a new ResourceResultHelper.
 */
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.BELRARO.DataHelper
{
    public static class RCResourceResult
    {
        /// <summary>
        /// <para>Resource要求は成功しました。</para>
        /// </summary>
        public static IUCResourceResult OK => ResourceResultHelper.OK;

        /// <summary>
        /// <para>リソースは使用できません．KeyValueはNULLです．</para>
        /// </summary>
        public static IUCResourceResult Unavailable => ResourceResultHelper.Unavailable;

        /// <summary>
        /// <para>与えられた入力値の形式が不適切
        /// もしくは
        /// 与えられた入力値から値を参照できないこと．</para>
        /// <para>例として，minmaxプロパティの場合，String型で入力された3.2の値を毒堅しようとすると，この値が表示される．</para>
        /// </summary>
        public static IUCResourceResult InvalidType => ResourceResultHelper.InvalidType;

        /// <summary>
        /// <para>与えられた入力の値の内容が不適切
        /// </para>
        /// <para>例として，minmaxプロパティの場合，入力値が0以下であるときに，この値が表示される．</para>
        /// </summary>
        public static IUCResourceResult InvalidValue => ResourceResultHelper.InvalidValue;

        /// <summary>
        /// <para>リソースIDがResource内に未定義であることを意味する．</para>
        /// </summary>
        public static IUCResourceResult UnknownID => ResourceResultHelper.UnknownID;

        /// <summary>
        /// <para>IDの属性とアクセスモードが適合してない．</para>
        /// <para>例として，Commandモードで新規の不適切なIDが与えられた場合に，この値が表示される．</para>
        /// </summary>
        public static IUCResourceResult AccessDenied => ResourceResultHelper.AccessDenied;

        /// <summary>
        /// <para>入力する引数が正しくない．</para>
        /// <para>例として，GetResourcePropertyInfoにおいて，引数sIDが空白の場合，この値が表示される．</para>
        /// </summary>
        public static IUCResourceResult InvalidArgument => ResourceResultHelper.InvalidArgument;

        /// <summary>
        /// Adds a message to the code; RCPropertyDescription.CheckSetValue uses the one-argument
        /// form below to wrap a description's check code.
        /// </summary>
        public static IUCResourceResult Create(EResourceResult resourceResult, string resultString)
        {
            return new ResourceResultHelper(resourceResult, resultString);
        }

        public static IUCResourceResult Create(EResourceResult resourceResult)
        {
            return new ResourceResultHelper(resourceResult);
        }
    }
}
