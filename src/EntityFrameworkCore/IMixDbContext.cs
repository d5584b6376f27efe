/*
 * Contract that the Mix repositories are typed against, with one DbSet per Mix entity.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.Mix.Clients;
using Zalvotia.Ics.Mix.Records;
using Volo.Abp.Data;
using Volo.Abp.EntityFrameworkCore;

namespace Zalvotia.Ics.Mix.EntityFrameworkCore
{
    /// <summary>
    /// Selects the connection string named Mix when the context is created.
    /// </summary>
    [ConnectionStringName("Mix")]
    public interface IMixDbContext : IEfCoreDbContext
    {
        DbSet<MixClient> MixClients { get; set; }
        DbSet<MixTask> MixTasks { get; set; }
        DbSet<MixRecord> MixRecords { get;set; }
        DbSet<MixTray> MixTrays { get; set; }
        DbSet<MixTrayDetail> MixTrayDetails { get; set; }
        DbSet<MixConcreteStrength> MixConcreteStrengths { get; set; }
    }
}
