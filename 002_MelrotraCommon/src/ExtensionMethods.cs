using System;

namespace Melrotra.Common
{
    /// <summary>
    /// Defines a few extension methods that are missing throughout the framework.
    /// </summary>
    public static class ExtensionMethods
    {
        /// <summary>
        /// Casts the specified object to the type TTarget.
        /// </summary>
        /// <typeparam name="T">Type to cast the object to.</typeparam>
        /// <param name="obj">The object to cast.</param>
        /// <returns>An instance of the casted object.</returns>
        public static T CastTo<T>(this object obj)
        {
            // A wrong type throws InvalidCastException. Null cast to a non-nullable value type
            // throws NullReferenceException.
            return (T)obj;
        }

        /// <summary>
        /// Calls Marshal.ReleaseComObject on an object if it is not null and is a COM object; a
        /// managed object is left alone.
        /// </summary>
        /// <param name="obj">The object</param>
        public static void ReleaseComObjectIfNotNull(this object obj)
        {
            if (obj != null && System.Runtime.InteropServices.Marshal.IsComObject(obj))
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                // Only generation 0 is collected after the release.
                GC.Collect(0);
            }
        }
    }
}
