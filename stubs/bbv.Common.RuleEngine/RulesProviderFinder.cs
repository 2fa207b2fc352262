// Replacement for the bbv.Common rule engine, written from the callers in this repository.
namespace bbv.Common.RuleEngine
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    ///   Finds the rules provider of a rule set descriptor.
    /// </summary>
    public interface IRulesProviderFinder
    {
        IRulesProvider FindRulesProvider(object ruleSetDescriptor);
    }

    /// <summary>
    ///   Finds the provider named by the <see cref="RulesProviderAttribute" /> of the descriptor's
    ///   type or of an interface it implements; one provider instance per provider type.
    /// </summary>
    public class RulesProviderFinder : IRulesProviderFinder
    {
        private readonly Dictionary<Type, IRulesProvider> providers = new Dictionary<Type, IRulesProvider>();

        public IRulesProvider FindRulesProvider(object ruleSetDescriptor)
        {
            var descriptorType = ruleSetDescriptor.GetType();
            var attribute = descriptorType.GetCustomAttributes(typeof(RulesProviderAttribute), true)
                .Concat(descriptorType.GetInterfaces().SelectMany(type => type.GetCustomAttributes(typeof(RulesProviderAttribute), true)))
                .Cast<RulesProviderAttribute>()
                .FirstOrDefault();

            if (attribute == null)
            {
                throw new InvalidOperationException("No rules provider is declared for " + descriptorType.FullName + ".");
            }

            lock (this.providers)
            {
                IRulesProvider provider;
                if (!this.providers.TryGetValue(attribute.RulesProviderType, out provider))
                {
                    provider = (IRulesProvider)Activator.CreateInstance(attribute.RulesProviderType);
                    this.providers.Add(attribute.RulesProviderType, provider);
                }

                return provider;
            }
        }
    }
}
