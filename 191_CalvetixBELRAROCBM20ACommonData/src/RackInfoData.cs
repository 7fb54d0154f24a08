/*
 * Defines an XML-serializable rack record holding an array of per-rack needle stroke entries, each
 * a plain code, stroke count and comment. It also defines a result object that implements
 * IUCResourceResult. RackInfoData builds one serializer in its static constructor and hands that
 * same instance to every caller through Serializer. ResourceResult is built with a result and a
 * text, and both can be overwritten later through its setters.
 */
using System;

using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData.Serializers.RackInfoData;

namespace Calvetix.BELRARO.CBM20A.CommonData
{
    /// <summary>
    /// Rack情報を保持するクラス
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot("RackInfo")]
    public class RackInfoData
    {
        /// <summary>
        /// Rack情報のシリアライザ
        /// </summary>
        private static System.Xml.Serialization.XmlSerializer _xmlSerializer;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        static RackInfoData()
        {
            // Runs once, before RackInfoData is first used, so the shared serializer is in place
            // before any access to Serializer.
            _xmlSerializer = new RackInfoDataSerializer();
        }

        /// <summary>
        /// Rack情報のシリアライザを取得する 。
        /// </summary>
        public static System.Xml.Serialization.XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }

        private MPRackNeedleStroke[] _needleStrokeData;

        /// <summary>
        /// Rackに格納する針ストローク情報のリストを取得・設定する 。
        /// </summary>
        public MPRackNeedleStroke[] NeedleStrokeData
        {
            get { return _needleStrokeData; }
            // Stores the caller's array reference as is, so later changes to that array show
            // through this property.
            set { _needleStrokeData = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RackInfoData()
        {
            // Allocates seven slots, each null until a caller assigns an MPRackNeedleStroke, so
            // code that reads entries must handle null.
            _needleStrokeData = new MPRackNeedleStroke[7];
        }
    }
    /// <summary>
    /// MP Rackの針ストローク情報
    /// </summary>
    public class MPRackNeedleStroke
    {
        /// <summary>
        /// A plain holder with no range checks: unlike StackNeedleStroke.RackCode, any integer is
        /// accepted.
        /// </summary>
        private int _rackCode;
        /// <summary>
        /// ラックコード
        /// </summary>
        public int RackCode
        {
            get { return _rackCode; }
            set { _rackCode = value; }
        }

        private int _needleStroke;
        /// <summary>
        /// 針のストローク量[step]
        /// </summary>
        public int NeedleStroke
        {
            get { return _needleStroke; }
            set { _needleStroke = value; }
        }

        private string _comment;
        /// <summary>
        /// コメント
        /// </summary>
        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }
    }

    /// <summary>
    /// Resource層のメソッドの戻りのIUCResourceResultを実装するクラス
    /// </summary>
    public class ResourceResult : IUCResourceResult
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="resourceResult">IUCResourceResult.ResourceResultプロパティに返す値</param>
        /// <param name="resultString">IUCResourceResult.ResultStringプロパティに返す値</param>
        public ResourceResult(EResourceResult resourceResult, string resultString)
        {
            _resourceResult = resourceResult;
            _resultString = resultString;
        }

        private EResourceResult _resourceResult;
        /// <summary>
        ///  アセンブリ外から値を読み取る
        /// </summary>
        EResourceResult IUCResourceResult.ResourceResult
        {
            // An explicit interface implementation, so this value can be read only through an
            // IUCResourceResult reference, not through a ResourceResult variable.
            get { return _resourceResult; }
        }

        private string _resultString;
        /// <summary>
        /// 結果文字
        /// </summary>
        public string ResultString
        {
            get { return _resultString; }
        }

        /// <summary>
        /// 呼び出し側で返す値を設定する
        /// </summary>
        /// <param name="eResult"></param>
        public void SetResult(EResourceResult eResult)
        {
            // Overwrites the result passed to the constructor and leaves the text unchanged.
            _resourceResult = eResult;
        }

        /// <summary>
        /// 呼び出し側で返す文字列を設定する
        /// </summary>
        /// <param name="resultString"></param>
        public void SetString(string resultString)
        {
            // Replaces the text without touching the result value.
            _resultString = resultString;
        }
    }
}
