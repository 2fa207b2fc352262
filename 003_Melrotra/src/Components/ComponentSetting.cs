/*
 * Holds a component's identity and display settings. The constructor rejects a null, empty or
 * whitespace id or caption with an ArgumentException. The id and icon path are fixed after
 * construction, while the caption and sort order can change.
 */
using System;
using Melrotra.Common;

namespace Melrotra.Components
{
    public class ComponentSetting : IComponentSetting
    {
        public ComponentSetting(string componentIdName, string caption, SortBy sortBy, string navigationIconFilename)
        {
            if (String.IsNullOrWhiteSpace(componentIdName))
            {
                throw new ArgumentException("componentIdName is invalid:" + componentIdName);
            }
            if (String.IsNullOrWhiteSpace(caption))
            {
                throw new ArgumentException("caption is invalid:" + caption);
            }

            ComponentIdName = componentIdName;
            Caption = caption;
            SortBy = sortBy;
            NavigationIconFilename = navigationIconFilename;
        }

        /// <summary>
        /// Not checked by the constructor, so it may be null or empty.
        /// </summary>
        public string NavigationIconFilename { get; private set; }

        public string ComponentIdName { get; private set; }
        public string Caption { get; set; }
        public SortBy SortBy { get; set; }
    }
}
