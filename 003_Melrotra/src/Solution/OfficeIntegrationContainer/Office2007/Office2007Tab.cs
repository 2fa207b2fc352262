/*
 * Ribbon tab container whose one extra setting, InsertBeforeMso, starts empty so that saving never
 * hands XAttribute a null.
 */
namespace Melrotra.Solution.OfficeIntegrationContainer.Office2007
{
    using System;

    public class Office2007Tab : OfficeIntegrationCommandContainer, IOffice2007Tab
    {
        public Office2007Tab()
        {
            this.InsertBeforeMso = String.Empty;
        }

        public string InsertBeforeMso { get; set; }
    }
}
