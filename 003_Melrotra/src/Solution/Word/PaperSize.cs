/*
 * Lists paper sizes numbered 0 to 8, running from A4 through the C-series envelopes.
 */
namespace Melrotra.Solution.Word
{
    public enum PaperSize
    {
        A4 = 0, 
        A3 = 1,
        A5 = 2, 
        Legal = 3,
        Letter = 4,
        EnvelopeC3 = 5,
        EnvelopeC4 = 6,
        EnvelopeC5 = 7,
        EnvelopeC6 = 8
    }
}
