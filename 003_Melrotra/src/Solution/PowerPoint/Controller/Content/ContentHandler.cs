/*
 * Resolves template expressions in a presentation's shapes. Text expressions become resolved text,
 * and image expressions become placed pictures. The public entry points walk slides, each design's
 * slide master and custom layouts, and, for a whole presentation, the handout and notes masters,
 * passing each shape to ResolveExpression. A shape's visible text is checked first, then its
 * stored ExpressionTag, so a shape whose text was already replaced, or a picture, can be resolved
 * again. After resolving, the unresolved expression is written back to the tag unless it was
 * wrapped in Once.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Melrotra.Office.Controller.Expressions;
using Melrotra.Solution.PowerPoint.Controller.Picture;
using Melrotra.Solution.PowerPoint.Interface;
using Melrotra.Common;
using Melrotra.Solution.DataItemContainer;
using System;

namespace Melrotra.Solution.PowerPoint.Controller.Content
{
    public class ContentHandler : IContentHandler
    {
        private readonly IExpressionResolver expressionResolver;
        private readonly IPictureHandler pictureHandler;
        private readonly ISolutionFilePathResolver solutionFilePathResolver;
        private readonly IFileSystemHandler fileSystemHandler;
        private readonly IArgumentSplitter argumentSplitter;
        private readonly ILegacyLogger logger;
        private readonly ISpecialCharacterReplacer specialCharacterReplacer;

        public ContentHandler(IExpressionResolver expressionResolver, IPictureHandler pictureHandler, ISolutionFilePathResolver solutionFilePathResolver, IFileSystemHandler fileSystemHandler, IArgumentSplitter argumentSplitter, ILegacyLogger logger, ISpecialCharacterReplacer specialCharacterReplacer)
        {
            this.expressionResolver = expressionResolver;
            this.pictureHandler = pictureHandler;
            this.solutionFilePathResolver = solutionFilePathResolver;
            this.fileSystemHandler = fileSystemHandler;
            this.argumentSplitter = argumentSplitter;
            this.logger = logger;
            this.specialCharacterReplacer = specialCharacterReplacer;
        }
        
        public void ProcessExpressionsOnPresentation(IPresentation presentation)
        {
            ProcessShapeContainers(presentation.Slides, presentation);
            ProcessDesigns(presentation.Designs, presentation);
            ProcessShapeContainer(presentation.HandoutMaster, presentation);
            ProcessShapeContainer(presentation.NotesMaster, presentation);
        }

        /// <summary>
        /// Only the given slides are processed, but every design's master and layouts are processed
        /// again too; the handout and notes masters are not touched here.
        /// </summary>
        public void ProcessExpressionsOnSlides(IEnumerable<ISlide> slides, IPresentation presentation)
        {
            ProcessShapeContainers(slides, presentation);
            ProcessDesigns(presentation.Designs, presentation);
        }

        #region Private methods

        private void ProcessShapeContainers(IEnumerable<IShapeContainer> shapeContainers, IPresentation presentation)
        {
            foreach (var shapeContainer in shapeContainers)
            {
                ProcessShapeContainer(shapeContainer, presentation);
            }
        }
        
        private void ProcessDesigns(IEnumerable<IDesign> designs, IPresentation presentation)
        {
            foreach (var design in designs)
            {
                ProcessShapeContainer(design.SlideMaster, presentation);
                ProcessShapeContainers(design.SlideMaster.CustomLayouts, presentation);
            }
        }

        /// <summary>
        /// Shapes failing IsValid are skipped. Text takes priority: when a text-capable shape's
        /// text holds an expression, its tag is not consulted.
        /// </summary>
        private void ProcessShapeContainer(IShapeContainer slide, IPresentation presentation)
        {
            foreach (var shape in slide.Shapes)
            {
                if (shape.IsValid())
                {
                    if (shape.CanHaveText && expressionResolver.ContainsExpression(shape.Text))
                    {
                        ResolveExpression(shape, slide, shape.Text, presentation);
                    }
                    else if (expressionResolver.ContainsExpression(shape.ExpressionTag))
                    {
                        ResolveExpression(shape, slide, shape.ExpressionTag, presentation);
                    }
                }
            }
        }
        
        private void ResolveExpression(IShape shape, IShapeContainer shapeContainer, string text, IPresentation presentation)
        {
            var insertOnlyOnce = false;

            // Strips the Once wrapper so the inner expression resolves normally; the greedy first
            // group makes the last Once in the text the one rewritten. Example: "Hi
            // [[Once(UserName)]]!" gives groups "Hi ", "UserName" and "!", becoming "Hi
            // [[UserName]]!".
            var onceRegex = new Regex(@"(.*)\[\[\s*Once\s*\((.*)\)\s*\]\](.*)", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            var onceMatch = onceRegex.Match(text);
            if (onceMatch.Success)
            {
                insertOnlyOnce = true;
                text = String.Format("{0}[[{1}]]{2}", onceMatch.Groups[1].Value, onceMatch.Groups[2].Value, onceMatch.Groups[3].Value);
            }

            var pictureMatch = GetMatchPowerPointImage(text);
            if (pictureMatch.Success)
            {
                var parameter = pictureMatch.Groups[1].Value;

                var arguments = argumentSplitter.Split(parameter);
                // With two or more arguments the second is the path and the first an element id;
                // with one argument it is the path. The path is resolved as an expression, then
                // mapped by the solution file path resolver.
                if (arguments.Count > 0)
                {
                    var searchPath = arguments.Count > 1 ? arguments[1] : arguments[0];
                    var picturePath = solutionFilePathResolver.Resolve(expressionResolver.ResolveExpression(searchPath, presentation));
                    // A missing file only logs a warning; the shape and its expression are left as
                    // they were.
                    if (fileSystemHandler.FileExists(picturePath))
                    {
                        var insertedPictureShape = pictureHandler.ReplaceShapeWithPicture(shape, shapeContainer, picturePath);
                        // Clearing runs before the new picture is tagged, so the tag written below
                        // is not yet present during the clearing pass.
                        ClearShapesWithElementId(GetElementId(arguments), shapeContainer);
                        SetShapeExpressionTag(text, insertedPictureShape, insertOnlyOnce);
                    }
                    else
                    {
                        logger.Warn(string.Format("Image file not found: {0}.", picturePath));
                    }
                }
                else
                {
                    logger.Warn(string.Format("No arguments were passed in melrotra document function {0}.", text));
                }
            }
            else if (shape.CanHaveText)
            {
                // Every expression in the text is resolved and special characters are replaced
                // before overwriting the text. A shape that cannot hold text and has no image
                // expression stays unchanged.
                var resolvedExpression = expressionResolver.ResolveExpressionInText(text, presentation);
                shape.Text = specialCharacterReplacer.ReplaceSpecialCharacters(resolvedExpression);
                SetShapeExpressionTag(text, shape, insertOnlyOnce);
            }
        }

        private static Match GetMatchPowerPointImage(string text)
        {
            // Singleline lets the expression span line breaks. The greedy inner group runs to the
            // last ")" before "]]", so parentheses inside the arguments stay in the captured
            // parameter.
            var pictureRegex = new Regex(@".*\[\[\s*PowerPointImage\s*\((.*)\)\s*\]\].*", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            var pictureMatch = pictureRegex.Match(text);
            return pictureMatch;
        }

        private static void SetShapeExpressionTag(string text, IShape shape, bool insertOnlyOnce)
        {
            // The stored expression lets a later pass find it after the text was replaced; Once
            // expressions get an empty tag and carry nothing forward.
            shape.ExpressionTag = !insertOnlyOnce ? text : string.Empty;
        }

        private static string GetElementId(IList<string> arguments)
        {
            var elementId = string.Empty;
            if (arguments.Count == 2)
            {
                elementId = arguments[0];
            }

            return elementId;
        }

        /// <summary>
        /// Deletes pictures whose tag is an image expression with at least two arguments whose
        /// first equals the element id. Each match is both deleted and removed from the container's
        /// Shapes.
        /// </summary>
        private void ClearShapesWithElementId(string elementId, IShapeContainer shapeContainer)
        {
            foreach (var shape in shapeContainer.Shapes)
            {
                var match = GetMatchPowerPointImage(shape.ExpressionTag);
                if (match.Success)
                {
                    var arguments = argumentSplitter.Split(match.Groups[1].Value);
                    if (arguments.Count > 1 && arguments[0] == elementId)
                    {
                        shape.Delete();
                        shapeContainer.Shapes.Remove(shape);
                    }
                }
            }
        }
        

        #endregion
    }
}
