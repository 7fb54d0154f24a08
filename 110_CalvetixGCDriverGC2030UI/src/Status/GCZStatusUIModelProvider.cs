/*
 * Holds the status view data, UI info and system-check plug-in view model passed to its
 * constructor. It hands each one back unchanged from the matching Provide method.
 */
using Calvetix.GCDriver.GCUIControl;

namespace Calvetix.GCDriver.GC2030UI.Status
{
    /// <summary>
    /// GCZに関するViewModelを提供するクラス
    /// </summary>
    public class GCZStatusUIModelProvider
    {
        /// <summary>
        /// These fields are assigned only in the constructor. Each Provide call therefore returns
        /// the same instance every time, including null if null was passed.
        /// </summary>
        private GCZStatusViewData _statusViewData;
        private GCZStatusUIInfo _uiInfo;
        private SystemCheckUIPlugInViewModel _systemCheckPlugInViewmodel;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="statusViewData"></param>
        /// <param name="uiInfo"></param>
        public GCZStatusUIModelProvider(
            GCZStatusViewData statusViewData,
            GCZStatusUIInfo uiInfo,
            SystemCheckUIPlugInViewModel systemCheckPlugInViewmodel)
        {
            _statusViewData = statusViewData;
            _uiInfo = uiInfo;
            _systemCheckPlugInViewmodel = systemCheckPlugInViewmodel;
        }

        /// <summary>
        /// データを取得
        /// </summary>
        /// <returns></returns>
        public GCZStatusViewData ProvideStatusViewData()
        {
            return _statusViewData;
        }

        /// <summary>
        /// システムチェックビューモデル
        /// </summary>
        /// <returns></returns>
        public SystemCheckUIPlugInViewModel ProvideSystemCheckViewModel()
        {
            // The constructor does no null check, so this may return null if null was passed in.
            return _systemCheckPlugInViewmodel;
        }

        /// <summary>
        /// ステータスのUIを作るうえで必要な情報を提供する
        /// </summary>
        public GCZStatusUIInfo ProvideStatusUIInfo()
        {
            return _uiInfo;
        }
    }
}
