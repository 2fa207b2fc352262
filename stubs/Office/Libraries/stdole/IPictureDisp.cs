// Plain stand-in for the OLE automation picture interface (stdole): the ribbon hands its images to
// the host as this type.
namespace stdole
{
    /// <summary>
    /// A picture as the host's ribbon takes it.
    /// </summary>
    public interface IPictureDisp
    {
    }
}
