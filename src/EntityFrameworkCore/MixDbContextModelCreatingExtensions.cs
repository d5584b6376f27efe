/*
 * Maps each Mix entity to a table named from a shared prefix and schema, and applies ABP
 * conventions. It adds secondary indexes on the tenant and parent-id columns of the task, record,
 * tray and tray-detail tables. MixDbContext.OnModelCreating calls ConfigureMix after the base
 * model is built.
 */
using Zalvotia.Ics.Mix.Clients;
using Zalvotia.Ics.Mix.Records;
using Microsoft.EntityFrameworkCore;
using Volo.Abp;
using Volo.Abp.EntityFrameworkCore.Modeling;

namespace Zalvotia.Ics.Mix.EntityFrameworkCore
{
    public static class MixDbContextModelCreatingExtensions
    {
        public static void ConfigureMix(this ModelBuilder builder)
        {
            // Throws at once if builder is null.
            Check.NotNull(builder, nameof(builder));

            builder.Entity<MixClient>(b =>
            {
                // The table name is DbTablePrefix followed by MixClients, so changing the prefix
                // or schema moves every table mapped here.
                b.ToTable(MixDbProperties.DbTablePrefix + "MixClients", MixDbProperties.DbSchema);
                // Maps the properties the entity inherits from ABP base types in the standard way.
                b.ConfigureByConvention();
            });
            builder.Entity<MixTask>(b =>
            {
                b.ToTable(MixDbProperties.DbTablePrefix + "MixTasks", MixDbProperties.DbSchema);
                b.ConfigureByConvention();
                // TenantId is indexed because queries on tenant-owned rows filter by it.
                b.HasIndex(x => x.TenantId);
            });
            builder.Entity<MixRecord>(b =>
            {
                b.ToTable(MixDbProperties.DbTablePrefix + "MixRecords", MixDbProperties.DbSchema);
                b.ConfigureByConvention();
                b.HasIndex(x => x.TenantId);
                // The TaskId index lets the records of one task be found without a table scan.
                b.HasIndex(x => x.TaskId);
            });
            builder.Entity<MixTray>(b =>
            {
                b.ToTable(MixDbProperties.DbTablePrefix + "MixTrays", MixDbProperties.DbSchema);
                b.ConfigureByConvention();
                b.HasIndex(x => x.TenantId);
                b.HasIndex(x => x.TaskId);
                // Trays are indexed by task and by record, so either parent can list its trays.
                b.HasIndex(x => x.RecordId);
            });
            builder.Entity<MixTrayDetail>(b =>
            {
                b.ToTable(MixDbProperties.DbTablePrefix + "MixTrayDetails", MixDbProperties.DbSchema);
                b.ConfigureByConvention();
                b.HasIndex(x=>x.TenantId);
                b.HasIndex(x => x.TaskId);
                // Tray details are indexed by task and by tray.
                b.HasIndex(x => x.TrayId);
            });
            builder.Entity<MixConcreteStrength>(b =>
            {
                // Like MixClients, this table gets only the conventions and no extra indexes.
                b.ToTable(MixDbProperties.DbTablePrefix + "MixConcreteStrengths", MixDbProperties.DbSchema);
                b.ConfigureByConvention();
            });
        }
    }
}
