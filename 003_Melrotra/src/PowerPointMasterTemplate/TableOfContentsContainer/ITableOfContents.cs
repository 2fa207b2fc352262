/*
 * Settings for one table of contents. They cover its identification and ribbon appearance (id, id
 * name, label, image), how and where the table of contents slide is inserted with up to five level
 * strings, and a parallel set for position indicator slides that may be separate slides. It also
 * carries a read-only validation descriptor for the id name and selection and expansion flags for
 * tree display.
 */
using Melrotra.Validation.Descriptors;

namespace Melrotra.PowerPointMasterTemplate.TableOfContentsContainer
{
	public interface ITableOfContents
	{
		string Id { get; set; }

		string IdName { get; set; }

		string Label { get; set; }

		string ImageMso { get; set; }

		string Image { get; set; }

		bool ShowToc { get; set; }

		string Layout { get; set; }

		string TableOfContentsTitle { get; set; }

		string Insert { get; set; }

		RelativePosition TableOfContentsInsertRelativePosition { get; set; }

		string Level1 { get; set; }

		string Level2 { get; set; }

		string Level3 { get; set; }

		string Level4 { get; set; }

		string Level5 { get; set; }

		bool ShowPositionIndicatorSlides { get; set; }

		bool UseSeparatePositionIndicatorSlides { get; set; }

		string PositionIndicatorSlidesLayout { get; set; }

		string PositionIndicatorSlidesTitle { get; set; }

		/// <summary>
		/// Position indicator slides have only four level strings, against five for the table of
		/// contents itself.
		/// </summary>
		RelativePosition PositionIndicatorSlidesInsertRelativePosition { get; set; }

		string PositionIndicatorSlidesLevel1 { get; set; }

		string PositionIndicatorSlidesLevel2 { get; set; }

		string PositionIndicatorSlidesLevel3 { get; set; }

		string PositionIndicatorSlidesLevel4 { get; set; }

		NotEmptyOnlyAlphaNumericDescriptor IdNameOnlyAllowsAlphaNumericDescriptor { get; }
		bool IsSelected { get; set; }
		bool IsExpanded { get; set; }
	}
}
