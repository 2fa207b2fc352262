namespace Melrotra.Common
{
    /// <summary>
    ///   Prepares text for an office text frame.
    /// </summary>
    public interface ISpecialCharacterReplacer
    {
        string ReplaceSpecialCharacters(string text);
    }
}
