namespace Melrotra.Common
{
    using System;
    using System.Windows;

    /// <summary>
    ///   Handles exceptions that reach the outermost entry points, such as the ribbon callbacks.
    /// </summary>
    public static class UnhandledExceptionHandler
    {
        /// <summary>
        /// Logs the exception and tells the user.
        /// </summary>
        public static void Handle(Exception exception, ILegacyLogger logger)
        {
            HandleSilent(exception, logger);
            MessageBox.Show(exception.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        /// <summary>
        /// Logs the exception only.
        /// </summary>
        public static void HandleSilent(Exception exception, ILegacyLogger logger)
        {
            logger.Error(exception, "Unhandled exception.");
        }
    }
}
