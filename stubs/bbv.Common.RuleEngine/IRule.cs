// Replacement for the bbv.Common rule engine, written from the callers in this repository.
namespace bbv.Common.RuleEngine
{
    /// <summary>
    ///   A rule that answers when it is evaluated.
    /// </summary>
    /// <typeparam name="TAnswer">The type of the answer.</typeparam>
    public interface IRule<out TAnswer>
    {
        TAnswer Evaluate();
    }
}
