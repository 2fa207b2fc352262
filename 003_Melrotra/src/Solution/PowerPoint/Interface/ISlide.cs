/*
 * Describes a slide facade that joins office facade behaviour with shape placement. It exposes the
 * layout name without line feeds, the title, the index and a theme tag. It also offers text
 * setters for the content and title shapes, get and set pairs for the table-of-contents and
 * position-indicator slide tags, theme and layout application, deletion and thumbnail export.
 */
using System.Collections.Generic;
using Melrotra.Office.Interface;

namespace Melrotra.Solution.PowerPoint.Interface
{
    public interface ISlide : IOfficeFacadeObject, IShapeContainer
    {
        string CustomLayoutNameWithoutLineFeeds { get; }
        string Title { get; }
        int SlideIndex { get; }
        string ThemeTag { get; set; }
        
        IDesign Design { get; set; }
        
        void SetContentShapeText(string content, IList<int> indents);
        void ClearContentShapeText();
        void SetTitleShapeText(string content);
        
        string GetTableOfContentsSlideTag();
        void SetTableOfContentsSlideTag(string value);
        string GetPositionIndicatorSlideTag();
        void SetPositionIndicatorSlideTag(string value);
        
        void Delete();
        
        void ApplyTheme(string themeId, string themePath, IPresentation presentation);
        void ApplyCustomLayout(string customLayout);
        void ReapplyCustomLayout();
        void ApplyDefaultLayout();

        void SaveThumbnail(string thumbnailPath);
    }
}
