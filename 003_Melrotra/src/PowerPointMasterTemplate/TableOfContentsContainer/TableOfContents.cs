/*
 * Holds the settings of one table of contents entry: its identifiers and label, ribbon images, TOC
 * slide layout, title and insert position, five level names, and position indicator slide settings
 * with four level names. The constructor sets most strings to empty and both insert positions to
 * Before, and the loader then overwrites them from XML. The two view flags IsSelected and
 * IsExpanded are stored along with the settings.
 */
using Melrotra.Validation.Descriptors;

namespace Melrotra.PowerPointMasterTemplate.TableOfContentsContainer
{
    public class TableOfContents: ITableOfContents
    {
        #region Constructors

        /// <summary>
        /// Runs InitializeProperties, so an instance handed out by the factory has empty strings
        /// instead of null in the fields set there.
        /// </summary>
        public TableOfContents()
        {
            InitializeProperties();
        }

        #endregion

        #region ITableOfContents Members

        public string Id { get; set; }

        public string IdName { get; set; }

        public string Label { get; set; }

        public string ImageMso { get; set; }

        public string Image { get; set; }

        /// <summary>
        /// Left false by the constructor, but the loader passes true as the default for ShowToc. An
        /// entry read from XML without that element may therefore differ from a freshly created
        /// one.
        /// </summary>
        public bool ShowToc { get; set; }

        public string Layout { get; set; }

        public string TableOfContentsTitle { get; set; }

        public string Insert { get; set; }

        public RelativePosition TableOfContentsInsertRelativePosition { get; set; }

        public string Level1 { get; set; }

        public string Level2 { get; set; }

        public string Level3 { get; set; }

        public string Level4 { get; set; }

        public string Level5 { get; set; }

        public bool ShowPositionIndicatorSlides { get; set; }

        public bool UseSeparatePositionIndicatorSlides { get; set; }

        public string PositionIndicatorSlidesLayout { get; set; }

        public string PositionIndicatorSlidesTitle { get; set; }

        public RelativePosition PositionIndicatorSlidesInsertRelativePosition { get; set; }

        public string PositionIndicatorSlidesLevel1 { get; set; }

        public string PositionIndicatorSlidesLevel2 { get; set; }

        public string PositionIndicatorSlidesLevel3 { get; set; }

        public string PositionIndicatorSlidesLevel4 { get; set; }
        
        /// <summary>
        /// Describes a "Not empty only Alpha-Numeric Descriptor" for <see cref="IdName"/>
        /// </summary>
        public NotEmptyOnlyAlphaNumericDescriptor IdNameOnlyAllowsAlphaNumericDescriptor { get; private set; }
        
        /// <summary>
        /// Round-tripped through the config file by the loader and the saver, like the settings.
        /// </summary>
        public bool IsSelected { get; set; }

        public bool IsExpanded { get; set; }

        #endregion

        #region Private Methods

        /// <summary>
        /// Initializes the properties.
        /// </summary>
        private void InitializeProperties()
        {
            // The descriptor receives a lambda rather than the current value, so it reads IdName
            // each time it invokes the lambda and sees later assignments.
            IdNameOnlyAllowsAlphaNumericDescriptor = 
                new NotEmptyOnlyAlphaNumericDescriptor(() => IdName);
            Id = string.Empty;
            IdName = string.Empty;
            Label = string.Empty;
            Layout = string.Empty;
            TableOfContentsTitle = string.Empty;
            Insert = string.Empty;
			// Before is also the fallback the loader passes to ToEnum for both positions, so new
			// and loaded entries agree when no value is given.
			TableOfContentsInsertRelativePosition = RelativePosition.Before;
            ImageMso = string.Empty;
            Image = string.Empty;
            Level1 = string.Empty;
            Level2 = string.Empty;
            Level3 = string.Empty;
            Level4 = string.Empty;
            Level5 = string.Empty;
            PositionIndicatorSlidesLayout = string.Empty;
            PositionIndicatorSlidesInsertRelativePosition = RelativePosition.Before;
            PositionIndicatorSlidesLevel1 = string.Empty;
            PositionIndicatorSlidesLevel2 = string.Empty;
            PositionIndicatorSlidesLevel3 = string.Empty;
            PositionIndicatorSlidesLevel4 = string.Empty;
        }

        #endregion
    }
}
