namespace Calvetix.GCUCDriverDomain
{
    /// <summary>バイアル情報</summary>
    public interface IVolumeInfo
    {
        //初期設定値
        double GetDefault();
        //単位
        string GetUnit();
        //バイアル設定テキスト
        string GetVaildDescription();

        //正常性
        bool Validate(double vialVolume,string vial, out string error);

        //ドライバー作成用バイアル情報
        double GetCurrentVolume();
    }
}
