/*
 * Lets the user pick where smart content is inserted; the dictionary gives each position a display
 * string.
 */
using System.Collections.Generic;
using Melrotra.PowerPointSmartContent.SmartContentSettings;

namespace Melrotra.Components.SmartContentSettings
{
    public interface ISmartContentSettingsViewModel
    {
        IDictionary<InsertContentPosition, string> InsertContentPositions { get; }
        InsertContentPosition InsertContentPosition { get; set; }
    }
}
