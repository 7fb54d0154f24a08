namespace Calvetix.BELRARO.CBM20A.SystemController
{

/**
 * @class CancelAutoPurgeRequest
 * @brief Cancel Auto Purge要求パラメータ structのCancel ラインを設定する際利用する
 */
[System.Serializable]
public class CancelAutoPurgeRequest
{
	/// <summary>
	///  xmlシリアライザ
	/// </summary>
	private static System.Xml.Serialization.XmlSerializer _xmlSerializer;
    /// <summary>
    /// Serializer
    /// </summary>
	public static System.Xml.Serialization.XmlSerializer Serializer
	{
		// This is the single instance made once in the static constructor, shared by every caller
		// of this type.
		get { return _xmlSerializer; }
	}

    /// <summary>
    /// 静的コンストラクタ
    /// </summary>
	static CancelAutoPurgeRequest()
	{
		// The static constructor runs before any member access, so Serializer is set whenever it
		// is read.
		_xmlSerializer = new global::Calvetix.BELRARO.CBM20A.SystemController.Serializers.CancelAutoPurgeRequest.CancelAutoPurgeRequestSerializer();
	}

    /// <summary> 
    /// リクエストを受け取ったパラメータストラクトのCancel ラインを設定する
    /// </summary>
    public int CancelLine { get; set; }
}
}
