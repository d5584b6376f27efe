using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Mix
{
    /// <summary>
    /// The module of the Mix domain types.
    /// </summary>
    public class MixDomainModule : AbpModule
    {
    }
}
