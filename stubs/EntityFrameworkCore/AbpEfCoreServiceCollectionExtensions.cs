// Stand-in for Volo.Abp.EntityFrameworkCore's AddAbpDbContext.
using System;
using System.Linq;
using System.Reflection;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.Data;

namespace Volo.Abp.EntityFrameworkCore
{
    public static class AbpEfCoreServiceCollectionExtensions
    {
        /// <summary>
        /// Registers the DbContext, on the host's provider and the connection string it names, under its type and its
        /// IEfCoreDbContext interfaces; then each repository under its class and its interfaces.
        /// </summary>
        public static IServiceCollection AddAbpDbContext<TDbContext>(this IServiceCollection services,
            Action<AbpDbContextRegistrationOptions> optionsBuilder)
            where TDbContext : AbpDbContext<TDbContext>
        {
            var options = new AbpDbContextRegistrationOptions();
            optionsBuilder(options);
            // Throws here when the DbContext lacks the attribute; ABP falls back to the full name
            // of the DbContext type.
            var connectionStringName = typeof(TDbContext).GetCustomAttribute<ConnectionStringNameAttribute>().Name;
            // Reads only the named connection string here; ABP's connection string resolver falls
            // back to the Default string.
            services.AddDbContext<TDbContext>((serviceProvider, builder) =>
                serviceProvider.GetRequiredService<IOptions<AbpDbContextOptions>>().Value.ConfigureProvider(builder,
                    serviceProvider.GetRequiredService<IConfiguration>().GetConnectionString(connectionStringName)));
            foreach (var dbContextInterface in typeof(TDbContext).GetInterfaces().Where(typeof(IEfCoreDbContext).IsAssignableFrom))
            {
                services.AddTransient(dbContextInterface, serviceProvider => serviceProvider.GetRequiredService<TDbContext>());
            }

            foreach (var repository in options.Repositories.Values)
            {
                services.AddTransient(repository, serviceProvider =>
                {
                    var instance = ActivatorUtilities.CreateInstance(serviceProvider, repository);
                    repository.GetProperty("ServiceProvider").SetValue(instance, serviceProvider);
                    return instance;
                });
                foreach (var repositoryInterface in repository.GetInterfaces())
                {
                    services.AddTransient(repositoryInterface, serviceProvider => serviceProvider.GetRequiredService(repository));
                }
            }

            return services;
        }
    }
}
