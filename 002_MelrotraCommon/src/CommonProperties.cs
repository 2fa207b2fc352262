namespace Melrotra.Common
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    ///   Holds different common properties
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2211:NonConstantFieldsShouldNotBeVisible", Justification = "Is intended.")]
    public class CommonProperties
    {
        /// <summary>
        ///   Gets the color of the border.
        /// </summary>
        /// <value>The color of the border.</value>
        public static string BorderColor
        {
            get
            {
                // A hex colour in "#rrggbb" form. The property is get-only, so callers cannot
                // reassign it.
                return "#7f9db9";
            }
        }
    }
}
