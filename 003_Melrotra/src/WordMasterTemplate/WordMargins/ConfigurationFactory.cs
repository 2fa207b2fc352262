/*
 * Creates margin layout objects. A page setup gets a fresh ValueWithUnit for each of its seven
 * distances, all bound to the shared environment, so the page setup loader receives objects whose
 * values already exist.
 */
namespace Melrotra.WordMasterTemplate.WordMargins
{
  using Melrotra.Common;
  using Melrotra.MasterTemplate;

  public class ConfigurationFactory : IConfigurationFactory
  {
    private readonly IEnvironment environment;

    public ConfigurationFactory(IEnvironment environment)
    {
      this.environment = environment;
    }

    public ILayoutSet CreateLayoutSet()
    {
      return new LayoutSet();
    }

    public IPageSetup CreatePageSetup()
    {
      // Each distance gets its own instance, so changing one value never affects another.
      PageSetup pageSetup = new PageSetup();
      pageSetup.TopMargin = this.CreateValueWithUnit();
      pageSetup.LeftMargin = this.CreateValueWithUnit();
      pageSetup.RightMargin = this.CreateValueWithUnit();
      pageSetup.BottomMargin = this.CreateValueWithUnit();
      pageSetup.Gutter = this.CreateValueWithUnit();
      pageSetup.HeaderDistance = this.CreateValueWithUnit();
      pageSetup.FooterDistance = this.CreateValueWithUnit();

      return pageSetup;
    }

    public IValueWithUnit CreateValueWithUnit()
    {
      return new ValueWithUnit(this.environment);
    }
  }
}
