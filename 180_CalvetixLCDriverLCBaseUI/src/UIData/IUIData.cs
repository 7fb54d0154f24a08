/*
 * Contracts between the configuration, method and status screens and their data objects. Each
 * hands settings over as XML strings through Set/Get pairs and reports a help ID. The first two
 * also validate, report unsaved edits and can be switched to read-only.
 * ITimeProgramResourceCreator lets method data build the resources for the time-program section;
 * returning false hides that section.
 */
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.LCBaseUI.UIData
{
    /// <summary>
    /// ConfigUIBaseがバインドするデータ
    /// </summary>
    public interface IConfigUIData
    {
        string GetHelpID();
        void SetConnectionInfo(IUCConnectionInfo connectionInfo);
        void GetConnectionInfo(out IUCConnectionInfo connectionInfo);
        void Set(string xmlConfigSettings);
        void Get(out string xmlConfigSettings);
        bool Validate();
        bool IsDirty();
        void SetReadonlyMode(bool readOnly);
    }

    /// <summary>
    /// MethodUIBaseがバインドするデータ
    /// </summary>
    public interface IMethodUIData
    {
        string GetHelpID();
        void SetConfigSettings(string xmlConfigSettings);
        void Set(string xmlMethodSettings);
        void Get(out string xmlMethodSettings);
        bool Validate();
        bool IsDirty();
        void SetReadonlyMode(bool readOnly);
    }

    /// <summary>
    /// StatusUIBaseがバインドするデータ
    /// </summary>
    public interface IStatusUIData
    {
        string GetHelpID();
        /// <summary>
        /// Write-only: the status data is told of the power-down state but never asked for it.
        /// </summary>
        bool IsPowerDown { set; }
        string GetTabLabel();
        void SetConfiguration(string xmlConfigSettings);
        void Set(string xmlStatus);
    }

    /// <summary>
    /// タイムプログラムのコマンドリソースを作成できるメソッドデータ(MethodUIBaseがタイムプログラム欄に渡す)
    /// </summary>
    public interface ITimeProgramResourceCreator
    {
        /// <summary>
        /// 作成できなければfalse(タイムプログラム欄は隠れる)
        /// </summary>
        bool CreateResource(out MethodUIResources uiResources, out string timeProgramName, out int moduleType, out int modulePort);
    }
}
