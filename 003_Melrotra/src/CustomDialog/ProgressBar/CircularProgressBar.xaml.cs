/*
 * Shows a circular progress indicator defined in XAML, and lowers the default animation frame rate
 * once, when the type is first used.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
namespace Melrotra.CustomDialog.ProgressBar
{
    /// <summary>
    /// Interaction logic for CircularProgressBar.xaml
    /// </summary>
    public partial class CircularProgressBar : UserControl
    {
        static CircularProgressBar()
        {
            // Overriding the metadata on Timeline itself sets the 30 frames per second default for
            // every animation in the process, not only this control's.
            Timeline.DesiredFrameRateProperty.OverrideMetadata(
                typeof(Timeline), new FrameworkPropertyMetadata { DefaultValue = 30 });
        }

        public CircularProgressBar()
        {
            InitializeComponent();
        }
    }
}
