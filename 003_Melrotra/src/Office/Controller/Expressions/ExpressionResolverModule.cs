/*
 * The resolver is a singleton, so it keeps the parser and context it received at construction for
 * its whole lifetime, even though both are bound as transient.
 */
using Melrotra.Parser;
using Ninject.Modules;

namespace Melrotra.Office.Controller.Expressions
{
    public class ExpressionResolverModule : NinjectModule
    {
        public override void Load()
        {
            Bind<IExpressionResolver>().To<ExpressionResolver>().InSingletonScope();
            Bind<IExpressionParser>().To<ExpressionParser>().InTransientScope();
            Bind<IParserContext>().To<ParserContext>().InTransientScope();
        }
    }
}
