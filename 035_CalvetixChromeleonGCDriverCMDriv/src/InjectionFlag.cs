namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    /// <summary>
    /// Injection type flag.
    /// </summary>
    internal class InjectionFlag
    {
        /// <summary>
        /// Has broad casted
        /// </summary>
        private bool _hasBroadCasted;

        /// <summary>
        /// Has inject preflight
        /// </summary>
        private bool _hasInjectPreflighted;

        /// <summary>
        /// Reset injection flag.
        /// </summary>
        public void Reset()
        {
            // Both flags go back to false, so a new injection has to be both preflighted and
            // broadcast again before it runs.
            this._hasBroadCasted = false;
            this._hasInjectPreflighted = false;
        }

        /// <summary>
        /// Set has broad casted.
        /// </summary>
        public void SetBroadcasted()
        {
            this._hasBroadCasted = true;
        }

        /// <summary>
        /// Set has preflight.
        /// </summary>
        public void SetPreflighted()
        {
            this._hasInjectPreflighted = true;
        }

        /// <summary>
        /// Judge need perform inject command.
        /// </summary>
        /// <returns>Judge result.</returns>
        public bool NeedPerformInject()
        {
            // Inject runs only after both steps. The order in which they were set does not matter.
            return this._hasInjectPreflighted && this._hasBroadCasted;
        }
    }
}
