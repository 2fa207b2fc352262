// Replacement for the Appccelerate library's resource loading, written from the callers in this repository.
namespace Appccelerate.IO.Resources
{
    using System;
    using System.IO;
    using System.Linq;

    /// <summary>Loads resources that belong to a type.</summary>
    public interface IResourceLoader
    {
        /// <summary>Opens the resource <paramref name="resourceName"/> that belongs to <paramref name="type"/>.</summary>
        Stream LoadResourceAsStream(Type type, string resourceName);
    }

    /// <summary>
    /// Loads manifest resources from <c>type.Assembly</c>. '/' and '\' in the name become '.', then
    /// the first of these wins (ordinal, case-sensitive): (1) <c>type.Namespace + "." + name</c>;
    /// (2) <c>name</c> as a full manifest name; (3) the only manifest name ending with <c>"." + name</c>.
    /// No match throws <see cref="ArgumentException"/>; several rule-3 matches throw
    /// <see cref="InvalidOperationException"/>. The caller owns the returned stream.
    /// </summary>
    public class EmbeddedResourceLoader : IResourceLoader
    {
        /// <inheritdoc/>
        public Stream LoadResourceAsStream(Type type, string resourceName)
        {
            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            if (string.IsNullOrEmpty(resourceName))
            {
                throw new ArgumentException("The resource name must not be empty.", nameof(resourceName));
            }

            string name = resourceName.Replace('/', '.').Replace('\\', '.');
            string[] available = type.Assembly.GetManifestResourceNames();
            string qualified = string.IsNullOrEmpty(type.Namespace) ? name : type.Namespace + "." + name;
            string found = available.FirstOrDefault(n => string.Equals(n, qualified, StringComparison.Ordinal))
                ?? available.FirstOrDefault(n => string.Equals(n, name, StringComparison.Ordinal));
            if (found == null)
            {
                string[] suffixed = available.Where(n => n.EndsWith("." + name, StringComparison.Ordinal)).ToArray();
                if (suffixed.Length > 1)
                {
                    throw new InvalidOperationException(
                        $"Resource '{resourceName}' is ambiguous in assembly '{type.Assembly.FullName}': {string.Join(", ", suffixed)}.");
                }

                found = suffixed.FirstOrDefault();
            }

            if (found == null)
            {
                throw new ArgumentException(
                    $"Resource '{resourceName}' not found in assembly '{type.Assembly.FullName}' (looked for '{qualified}').",
                    nameof(resourceName));
            }

            return type.Assembly.GetManifestResourceStream(found);
        }
    }
}
