// Stand-in for Volo.Abp.EntityFrameworkCore's AbpDbContext: a query of a multi-tenant entity sees only the
// current tenant's rows while the IMultiTenant filter is enabled.
using System;
using System.Linq;
using System.Reflection;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Data;
using Volo.Abp.MultiTenancy;

namespace Volo.Abp.EntityFrameworkCore
{
    public abstract class AbpDbContext<TDbContext> : DbContext, IEfCoreDbContext
        where TDbContext : DbContext
    {
        private readonly ICurrentTenant _currentTenant;
        private readonly IDataFilter _dataFilter;

        protected AbpDbContext(DbContextOptions<TDbContext> options)
            : base(options)
        {
            var services = options.FindExtension<CoreOptionsExtension>().ApplicationServiceProvider;
            _currentTenant = services.GetRequiredService<ICurrentTenant>();
            _dataFilter = services.GetRequiredService<IDataFilter>();
        }

        protected bool IsMultiTenantFilterEnabled => _dataFilter.IsEnabled<IMultiTenant>();

        protected Guid? CurrentTenantId => _currentTenant.Id;

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            var filter = typeof(AbpDbContext<TDbContext>).GetMethod(nameof(FilterByTenant), BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (var entityType in modelBuilder.Model.GetEntityTypes().Where(t => typeof(IMultiTenant).IsAssignableFrom(t.ClrType)).ToList())
            {
                filter.MakeGenericMethod(entityType.ClrType).Invoke(this, new object[] { modelBuilder });
            }
        }

        private void FilterByTenant<TEntity>(ModelBuilder modelBuilder) where TEntity : class
        {
            // Only the tenant filter is added here; ABP's AbpDbContext also hides soft-deleted
            // ISoftDelete entities.
            modelBuilder.Entity<TEntity>().HasQueryFilter(
                e => !IsMultiTenantFilterEnabled || EF.Property<Guid?>(e, nameof(IMultiTenant.TenantId)) == CurrentTenantId);
        }
    }
}
