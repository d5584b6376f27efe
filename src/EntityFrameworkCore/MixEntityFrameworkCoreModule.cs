/*
 * Registers MixDbContext with ABP and binds each Mix entity to its own repository class. Resolving
 * a repository for these entities therefore returns the classes with the device-number lookups.
 * The module depends on the domain module and ABP's EF Core module, which ABP initializes before
 * it.
 */
using Zalvotia.Ics.Mix.Clients;
using Zalvotia.Ics.Mix.Records;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;
using Volo.Abp.EntityFrameworkCore;

namespace Zalvotia.Ics.Mix.EntityFrameworkCore
{
    [DependsOn(
        typeof(MixDomainModule),
        typeof(AbpEntityFrameworkCoreModule)
        )]
    public class MixEntityFrameworkCoreModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddAbpDbContext<MixDbContext>(options =>
            {
                // AddRepository replaces the default generic repository for the entity with the
                // given class.
                options.AddRepository<MixClient, MixClientRepository>();
                options.AddRepository<MixTask, MixTaskRepository>();
                options.AddRepository<MixRecord, MixRecordRepository>();
                options.AddRepository<MixTray, MixTrayRepository>();
                options.AddRepository<MixTrayDetail, MixTrayDetailRepository>();
                options.AddRepository<MixConcreteStrength, MixConcreteStrengthRepository>();

            });
        }
    }
}
