/*
 * The shared, changeable list of root connectors plus a descriptor that checks their names are
 * unique. The lambda reads Items again each time it runs, so it always sees the current names.
 */
using System.Collections.Generic;
using System.Linq;
using Melrotra.Validation.Descriptors;

namespace Melrotra.Solution.RootConnectorContainer
{
  public class RootConnectors : IRootConnectors
  {
    public RootConnectors()
    {
      Items = new List<IRootConnector>();
      UniqueItemsDescriptor = new UniqueElementsDescriptor(() => Items.Select(item => item.Name));
    }

    public IList<IRootConnector> Items
    {
      get;
      private set;
    }

    public IDomValidationDescriptor UniqueItemsDescriptor
    {
      get;
      private set;
    }
  }
}
