/*
 * Quits and releases the COM application instances held in the base handler's ActiveApplications
 * when the handler is disposed. Each instance is quit only if it has no open presentations;
 * failures that suggest it already exited are logged and skipped, and every visited reference is
 * released before the collection is cleared.
 */
namespace Melrotra.Solution.PowerPoint.Facade
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    using Microsoft.CSharp.RuntimeBinder;

    using Melrotra.Common;

    public class PowerPointApplicationHandler : OfficeApplicationHandler
    {
        #region constructors

        public PowerPointApplicationHandler(ILegacyLogger logger) : base(logger)
        {
        }

        #endregion

        #region protected methods

        protected override void Dispose(bool disposing)
        {
            foreach (KeyValuePair<string, object> activeApplication in this.ActiveApplications)
            {
                try
                {
                    dynamic activeApplicationObject = activeApplication.Value;
                    // An instance that still has presentations open is left running, since other
                    // code may still be using it.
                    if (activeApplicationObject.Presentations.Count == 0)
                    {
                        activeApplicationObject.DisplayAlerts = 1;
                        activeApplicationObject.Quit();
                        this.Logger.ComOperation("Com-Object closed: " + activeApplication.Key);
                    }
                    else
                    {
                        this.Logger.ComOperation("Com-Object not closed, presumably still in use: " + activeApplication.Key);
                    }
                }
                catch (Exception ex)
                {
                    // Any other exception type is rethrown, which ends the loop early, so later
                    // entries are not visited and the collection is not cleared.
                    if (ex is RuntimeBinderException || ex is InvalidComObjectException || ex is COMException || ex is InvalidCastException)
                    {
                        this.Logger.ComOperation("Com-Object could not be closed, presumably already quit: " + activeApplication.Key);
                        continue;
                    }

                    throw;
                }
                finally
                {
                    // Runs on every path, including the rethrow and the continue above, so the
                    // visited instance's reference is always released and logged.
                    activeApplication.Value.ReleaseComObjectIfNotNull();
                    this.Logger.ComOperation("Com-Object released: " + activeApplication.Key);
                }
            }

            this.ActiveApplications.Clear();
        }

        #endregion
    }
}
