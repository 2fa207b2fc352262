/*
 * Declares loading an Image from a path, from a type plus a resource path, or from a stream
 * resized to a target long side.
 */
using System;
using System.Drawing;
using System.IO;

namespace Melrotra.Common.Images
{
    public interface IImageLoader
    {
        Image Load(string path);
        Image LoadResource(Type type, string imagePath);
        Image LoadResizedImageFromStream(Stream stream, int targetLongSide);
    }
}
