namespace Melrotra.PatternBase
{
    /// <summary>
    ///   A presenter that fills its view and writes the changes back.
    /// </summary>
    public interface IPresenter
    {
        void Show();

        void Save();
    }
}
