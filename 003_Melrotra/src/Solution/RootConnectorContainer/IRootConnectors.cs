/*
 * Holds the list of root connectors and a DOM validation descriptor for the uniqueness of the
 * items.
 */
using System.Collections.Generic;
using Melrotra.Validation.Descriptors;

namespace Melrotra.Solution.RootConnectorContainer
{
    public interface IRootConnectors
    {
        IList<IRootConnector> Items { get; }
        IDomValidationDescriptor UniqueItemsDescriptor { get; }
    }
}
