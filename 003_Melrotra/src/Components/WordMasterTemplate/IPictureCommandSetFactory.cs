namespace Melrotra.Components.WordMasterTemplate
{
    /// <summary>
    /// Creates one picture command set per call.
    /// </summary>
    public interface IPictureCommandSetFactory
    {
        IPictureCommandSet CreatePictureCommandSet();
    }
}
