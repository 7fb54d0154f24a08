namespace Calvetix.UniversalControl.ProcessInterfaces
{
    using Calvetix.UniversalControl.DataInterfaces;
    using Calvetix.UniversalControl.KeyValueInterfaces;
    using Calvetix.UniversalControl.Types;
    using Calvetix.UniversalControl.UI.MethodInterfaces;

    #region IF
    /// <summary>
    /// IUCProcessIFMethod
    /// </summary>
    public interface IUCProcessIFMethod : IUCProcessIFBase
    {
        /// <summary>
        /// Set Method Settings
        /// </summary>
        /// <param name="xmlMethodSettings">Method Settings</param>
        void SetMethodSettings(string xmlMethodSettings);

        /// <summary>
        /// Get Method Settings
        /// </summary>
        /// <param name="xmlMethodSettings">Set Method Settings</param>
        void GetMethodSettings(out string xmlMethodSettings);
        
        /// <summary>
        /// Get Default Method Settings
        /// </summary>
        /// <param name="xmlMethodSettings">Default Method Settings</param>
        void GetDefaultMethodSettings(out string xmlMethodSettings);

        /// <summary>
        /// Validation entire method is done.
        /// </summary>
        /// <returns>If true returned, valid. If false returned, invalid.</returns>
        bool ValidateEntireMethod();
    }
    #endregion

    /// <summary>
    /// IUCProcessMethodVolume
    /// </summary>
    public interface IUCProcessMethodVolume : IUCProcessIFBase
    {
        /// <summary>
        /// Volume for the injector named by injectorID, read from the current method settings; the
        /// value is returned through the out parameter.
        /// </summary>
        void GetMethodVolume(string injectorID, out double volume);
    }
    /// <summary>
    /// Guiチューニングで光源を固定化する場合に使用する
    /// </summary>
    public interface IUCProcessIFMSSpectrumTrace : IUCProcessIFMethod
    {
        /// <summary>
        /// Returns the run information for one MS spectrum trace; traceNumber selects the trace.
        /// </summary>
        void GetMSSpectrumTraceRunInfo(int traceNumber, out IUCMSSpectrumTraceRunInfo traceRunInfo);
    }

    /// <summary>
    /// Guiチューニングで光源を固定化する場合に使用する
    /// </summary>
    public interface IUCProcessIFUVSpectrumTrace : IUCProcessIFMethod
    {
        /// <summary>
        /// Returns the run information for one UV spectrum trace; traceNumber selects the trace.
        /// </summary>
        void GetUVSpectrumTraceRunInfo(int traceNumber, out IUCUVSpectrumTraceRunInfo traceRunInfo);
    }

    /// <summary>
    /// Extends the autosampler process interface with a query on whether the current settings
    /// support overlap injection.
    /// </summary>
    public interface IUCProcessIFOverlap : IUCProcessIFAutosampler 
    {
        /// <summary>
        /// このメソッドで採用しているオートサンプラーが、オーバーラップインジェクション対応機種かを返します。
        /// 廃止予定メソッドになったため、実装しないでください。
        /// 第２世代オートサンプラーで汎用化を行ったメソッドに変更しましたので、そのメソッドを実装してください。
        /// </summary>
        /// <returns>true-Support, false-Not support</returns>
        bool CurrentSettingsSupportOverlap();
    }
}
