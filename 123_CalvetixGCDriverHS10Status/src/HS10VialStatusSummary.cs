/*
 * Captures one vial's status for display from an ID, a title, an enabled flag, a ModeID phase and
 * an equilibrium time in minutes. The constructor derives an injecting flag and an equilibrium
 * flag from the phase, and nothing changes afterward because no members write the fields.
 * GetSummary looks up the phase's display text in StatusResource, inserts the equilibrium minutes
 * only for equilibrium phases, and shows the no-vial text when the phase is ushort.MaxValue cast
 * to ModeID. The other getters return the stored values.
 */
using Calvetix.GCDriver.HS10CtrlNET;
using Calvetix.GCGenericData;
using Calvetix.GCDriver.HS10Definitions;

namespace Calvetix.GCDriver.HS10Status
{
    /// <summary>
    /// HS10 のバイアル状態のクラス
    /// </summary>
    public class HS10VialStatusSummary
    {
        #region --- field ---

        /// <summary>
        /// All fields are set only in the constructor.
        /// </summary>
        private string _summaryID = string.Empty;
        private string _displayName = string.Empty;
        private ModeID _statusSummary;
        private bool _isInjecting;
        /// <summary>
        /// Minutes inserted into the summary text while _isInEquilib is true.
        /// </summary>
        private double _equilibTimeInMin = 0;
        private bool _isInEquilib;
        private bool _isEnabled;

        #endregion

        #region --- constracter ---

        /// <summary>
        /// バイアル状態エンティティの作成
        /// </summary>
        /// <param name="summaryID">バイアル状態エンティティのID</param>
        /// <param name="displayName">バイアル状態エンティティの表示名</param>
        /// <param name="isEnabled">バイアル状態エンティティの使用の設定</param>
        /// <param name="actionPhase">バイアル状態エンティティ状態</param>
        /// <param name="equilibTimeInMin">平衡時間</param>
        public HS10VialStatusSummary(string summaryID, string displayName, bool isEnabled, ModeID actionPhase, double equilibTimeInMin) {
            // Injecting is set only for Inject and InjectEquilib; equilibrium covers those and the
            // earlier equilibration, agitation, pressurizing and loading phases.
            this._summaryID = summaryID;
            this._isEnabled = isEnabled;
            this._displayName = displayName;
            this._statusSummary = actionPhase;
            switch (actionPhase) {
                case ModeID.Inject:
                case ModeID.InjectEquilib:
                    this._isInjecting = true;
                    break;
                default:
                    this._isInjecting = false;
                    break;
            }
            // Stored for every phase but used only when _isInEquilib is true.
            this._equilibTimeInMin = equilibTimeInMin;
            switch (actionPhase) {
                case ModeID.Equilib:
                case ModeID.Mixing:
                case ModeID.MixingEquilib:
                case ModeID.Pressurize:
                case ModeID.WaitFinishPressurize:
                case ModeID.PressurizeEquilib:
                case ModeID.Sampling:
                case ModeID.WaitFinishSampling:
                case ModeID.SamplingEquilib:
                case ModeID.Inject:
                case ModeID.InjectEquilib:
                    this._isInEquilib = true;
                    break;
                default:
                    this._isInEquilib = false;
                    break;
            }
        }

        #endregion

        #region --- method ---

        /// <summary>
        /// バイアル状態エンティティのIDを返します
        /// </summary>
        /// <returns>バイアル状態エンティティのID</returns>
        public string GetSummaryID() {
            return this._summaryID;
        }
        /// <summary>
        /// バイアル状態エンティティの使用情報を返します
        /// </summary>
        /// <returns>バイアル状態エンティティの使用の設定</returns>
        public bool IsEnabled() {
            return this._isEnabled;
        }
        /// <summary>
        /// バイアル状態エンティティのタイトルを返します
        /// </summary>
        /// <returns>バイアル状態エンティティの表示名</returns>
        public string GetTitle() {
            return this._displayName;
        }
        /// <summary>
        /// バイアル状態エンティティの内容の文字列を返します。 
        /// </summary>
        /// <returns>バイアル状態エンティティの内容</returns>
        public string GetSummary() {
            string summaryText = string.Empty;
            // ushort.MaxValue cast to ModeID marks a position with no vial, and it is given the
            // NoVial text instead of a lookup.
            if (this._statusSummary != (ModeID)ushort.MaxValue) {
                // The key pairs the enum type name with the member name, for example ModeID and
                // "Equilib".
                DefaultEnumResourceProvider provider = new DefaultEnumResourceProvider(StatusResource.ResourceManager);
                string displayText = provider.Get(typeof(ModeID).Name, this._statusSummary.ToString());
                // For equilibrium phases the minutes fill the {0} placeholder, so 12.5 formats
                // with the current culture; other phases use the text unchanged, so braces in it
                // are not interpreted.
                summaryText = this._isInEquilib ? string.Format(displayText, this._equilibTimeInMin) : displayText;
            } else {
                summaryText = StatusResource.NoVial;
            }
            return summaryText;
        }
        /// <summary>
        /// バイアルにサンプルを注入しているかどうか
        /// </summary>
        /// <returns>サンプルの注入実行中であるならtrue</returns>
        public bool IsInjecting() {
            return this._isInjecting;
        }

        #endregion
    }
}
