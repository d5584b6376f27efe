using Microsoft.EntityFrameworkCore;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.Modularity;
using Zalvotia.Ics.Mix.EntityFrameworkCore;

namespace Zalvotia.Ics.Mix.Example
{
    /// <summary>
    /// Plays the ABP host: loads the Mix module and names SQLite as its database provider.
    /// </summary>
    [DependsOn(typeof(MixEntityFrameworkCoreModule))]
    public class MixExampleModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            Configure<AbpDbContextOptions>(options =>
                options.ConfigureProvider = (builder, connectionString) => builder.UseSqlite(connectionString));
        }
    }
}
