/*
 * Describes vials: a default number, description text, stepping to the next vial, and validation.
 */
namespace Calvetix.GCUCDriverDomain
{
    /// <summary>バイアル情報</summary>
    public interface IVialInfo
    {
        //バイアル設定テキスト
        int GetDefaultNo();
        /// <summary>
        /// Returns the description text for valid vial settings.
        /// </summary>
        string GetVaildDescription();

        //次候補バイアル
        string GetNextVial(string currentVial,int incrementBy);

        //正常性
        bool Validate(string vial, out string error);

    }
}
