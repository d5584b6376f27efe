/*
 * EF Core context behind IMixDbContext; repositories reach its DbSets through the interface, and
 * ConfigureMix builds its table mappings.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.Mix.Clients;
using Zalvotia.Ics.Mix.Records;
using Volo.Abp.Data;
using Volo.Abp.EntityFrameworkCore;

namespace Zalvotia.Ics.Mix.EntityFrameworkCore
{
    [ConnectionStringName("Mix")]
    public class MixDbContext : AbpDbContext<MixDbContext>, IMixDbContext
    {
        public DbSet<MixClient> MixClients { get; set; }

        public DbSet<MixTask> MixTasks { get; set; }

        public DbSet<MixRecord> MixRecords { get; set; }

        public DbSet<MixTray> MixTrays { get; set; }

        public DbSet<MixTrayDetail> MixTrayDetails { get; set; }

        public DbSet<MixConcreteStrength> MixConcreteStrengths { get; set; }

        /// <summary>
        /// Options come from dependency injection, as registered by AddAbpDbContext in
        /// MixEntityFrameworkCoreModule.
        /// </summary>
        public MixDbContext(DbContextOptions<MixDbContext> options)
            : base(options)
        {
        }

        protected override void OnModelCreating(ModelBuilder builder)
        {
            // The base call runs first, so ABP's own model setup is in place before the Mix
            // entities are mapped.
            base.OnModelCreating(builder);

            // Maps the six Mix entities to their tables and indexes.
            builder.ConfigureMix();
        }
    }
}
