/*
 * Creates picture, placement and output profile objects for the loaders; only placements need the
 * environment, which is passed on to their position values.
 */
namespace Melrotra.Solution.WordMasterTemplate.Pictures
{
  using Melrotra.Common;

  public class PictureConfigurationFactory : IPictureConfigurationFactory
  {
    private readonly IEnvironment environment;

    public PictureConfigurationFactory(IEnvironment environment)
    {
      this.environment = environment;
    }

    public IPicture CreatePicture()
    {
      return new Picture();
    }

    public IPageSetupSpecific CreatePageSetupSpecific()
    {
      return new PageSetupSpecific(this.environment);
    }

    public IOutputProfileSpecific CreateOutputProfileSpecific()
    {
      return new OutputProfileSpecific();
    }
  }
}
