/*
 * Pairs copy, cut and paste each with a query saying whether it applies now.
 */
namespace Melrotra.Components.ClipboardContainer
{
  public interface IClipboardInteractor
  {
    bool CanCopy();

    void Copy();

    bool CanCut();

    void Cut();

    bool CanPaste();

    void Paste();
  }
}
