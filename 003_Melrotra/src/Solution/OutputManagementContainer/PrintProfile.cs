/*
 * A print profile that adds a default paper type to the base profile fields. The paper type starts
 * as an empty string, not null.
 */
namespace Melrotra.Solution.OutputManagementContainer
{
    public class PrintProfile : ProfileBase, IPrintProfile
    {
        public PrintProfile()
        {
            DefaultPaperType = string.Empty;
        }

        public string DefaultPaperType { get; set; }
    }
}
