namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    using Dionex.Chromeleon.Symbols;

    /// <summary>
    /// SM4:SetMethod property.
    /// </summary>
    public class SetMethodPropertyAction : ISetPropertyAction
    {
        /// <summary>
        /// Execute action.
        /// </summary>
        /// <param name="args">Command properties.</param>
        public void Execute(SetPropertyEventArgs args)
        {
            // The value is only written back to the property. No device command is sent.
            DDKPropertyUpdater.UpdatePropertyOnly(args);
        }
    }
}
