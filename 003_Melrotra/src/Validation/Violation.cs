namespace Melrotra.Validation
{
    /// <summary>
    ///   A broken rule and why.
    /// </summary>
    public class Violation
    {
        public Violation(string reason)
        {
            this.Reason = reason;
        }

        public string Reason { get; private set; }
    }
}
