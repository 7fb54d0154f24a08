using System;
using Calvetix.UniversalControl.Types;


namespace Calvetix.UniversalControl.ConfigInterfaces
{
    /// <summary>
    /// Provides access to the recoverable errors in the driver.
    /// </summary>
    public interface IUCConfigRecoverableErrors
    {
        /// <summary>
        /// Get the errors that are recoverable and handled by this driver.
        /// </summary>
        /// <returns>Recoverable errors.</returns>
        IUCRecoverableError[] GetRecoverableErrors();
    }

    /// <summary>
    /// Defines the recoverable error.
    /// </summary>
    public interface IUCRecoverableError
    {
        /// <summary>
        /// Returns the ID that the <see cref="System.Exception.Message"/> must contain to
        /// identify the recoverable error.
        /// </summary>
        string ID { get; }

        /// <summary>
        /// Returns the short name of the ocurring error that is
        /// recoverable by this driver.
        /// This name is displayed to the user in instrument operations
        /// for example in case of method transfer error Med 0016
        /// "Method Download Error".
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Returns the description for the recoverable error that has ocurred.
        /// This description is displayed to the user in instrument operations.
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Returns reactions possible in case the error occurrs.
        /// </summary>
        ConfigurableErrorReaction[] PossibleReactions { get; }

        /// <summary>
        /// Returns the default reaction that should be the
        /// suggestion to the user.
        /// </summary>
        ConfigurableErrorReaction DefaultReaction { get; }
    }
}
