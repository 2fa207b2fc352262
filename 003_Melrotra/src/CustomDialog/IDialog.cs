/*
 * Dialog that returns a typed result when shown.
 */
namespace Melrotra.CustomDialog
{
    public interface IDialog<TResult>
    {
        TResult Show();
    }
}
