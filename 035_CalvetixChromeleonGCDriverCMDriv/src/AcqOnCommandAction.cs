namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    using Dionex.Chromeleon.Symbols;
    using Calvetix.ChromeleonGCDriver.Infrastructure;

    /// <summary>
    /// SM4:AcqOn command.
    /// </summary>
    public class AcqOnCommandAction : ICommandAction
    {
        /// <summary>
        /// Log
        /// </summary>
        private readonly DriverLogger _logger;

        /// <summary>
        /// Initializes a new instance of the <see cref="AcqOnCommandAction"/> class.
        /// </summary>
        /// <param name="logger">log</param>
        public AcqOnCommandAction(DriverLogger logger)
        {
            // The logger is stored but never read, because Execute does nothing, so the AcqOn
            // command is accepted and has no effect.
            this._logger = logger;
        }

        /// <summary>
        /// Execute action.
        /// </summary>
        /// <param name="args">Command properties.</param>
        public void Execute(CommandEventArgs args)
        {
        }
    }
}
