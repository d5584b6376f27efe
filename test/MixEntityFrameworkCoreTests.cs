/*
 * xUnit tests of the Mix Entity Framework Core module, run through the example host. Each test
 * gets its own temporary SQLite file, whose connection string is passed as a command-line
 * argument. InitializeAsync builds the schema on that file, and DisposeAsync releases the file and
 * deletes it. The tests check the device and record lookups, tenant isolation of the record
 * lookups, the device lookup's answer across tenants, the listing of strength grades, the
 * repository registrations, and the table, schema and index mapping.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;
using Xunit;
using Zalvotia.Ics.Mix.Clients;
using Zalvotia.Ics.Mix.EntityFrameworkCore;
using Zalvotia.Ics.Mix.Example;
using Zalvotia.Ics.Mix.Records;

namespace Zalvotia.Ics.Mix.Tests
{
    /// <summary>
    /// Each test loads the example's host module on a new SQLite file.
    /// </summary>
    public class MixEntityFrameworkCoreTests : IAsyncLifetime
    {
        /// <summary>
        /// xUnit creates a new instance of this class for each test, so each test gets its own file
        /// name and no two tests share a database.
        /// </summary>
        private readonly string _databaseFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
        private IAbpApplicationWithInternalServiceProvider _application;

        public async Task InitializeAsync()
        {
            // The command-line key ConnectionStrings:Mix points the Mix connection string at this
            // test's file, which AddAbpDbContext then reads through GetConnectionString.
            _application = await AbpApplicationFactory.CreateAsync<MixExampleModule>(options =>
                options.Configuration.CommandLineArgs = new[] { "--ConnectionStrings:Mix=Data Source=" + _databaseFile });
            await _application.InitializeAsync();
            // The file starts empty, and no lookup or insert can work until the tables exist.
            await Get<MixDbContext>().Database.EnsureCreatedAsync();
        }

        public Task DisposeAsync()
        {
            _application.Dispose();
            // SQLite connection pooling can keep the file open after the application is disposed,
            // and clearing the pools lets File.Delete remove it.
            SqliteConnection.ClearAllPools();
            File.Delete(_databaseFile);
            return Task.CompletedTask;
        }

        private T Get<T>() => _application.ServiceProvider.GetRequiredService<T>();

        /// <summary>
        /// Disposing the returned handle restores the tenant that was current before, which is why
        /// every call here sits in a using block.
        /// </summary>
        private IDisposable ChangeTenant(Guid tenant) => Get<ICurrentTenant>().Change(tenant);

        [Fact]
        public async Task Device_is_found_by_its_number()
        {
            // No tenant is set, so the row's TenantId and the current tenant are both null, and
            // the tenant filter lets the row through.
            var device = await Get<IMixClientRepository>().InsertAsync(new MixClient { DeviceNo = "D-01" });
            Assert.Equal(device.Id, (await Get<IMixClientRepository>().GetAsync("D-01"))?.Id);
        }

        [Fact]
        public async Task Device_lookup_crosses_tenants_and_serves_them_all_from_one_cache_entry()
        {
            var clients = Get<IMixClientRepository>();
            // The row belongs to one random tenant and is looked up from another, so a match shows
            // the device lookup is not held to the current tenant.
            var device = await clients.InsertAsync(new MixClient { TenantId = Guid.NewGuid(), DeviceNo = "D-01" });
            using (ChangeTenant(Guid.NewGuid()))
            {
                Assert.Equal(device.Id, (await clients.GetAsync("D-01"))?.Id);
            }

            // With the row gone, only the cache entry can still answer another tenant.
            await Get<MixDbContext>().MixClients.IgnoreQueryFilters().ExecuteDeleteAsync();
            using (ChangeTenant(Guid.NewGuid()))
            {
                // The delete above ignores query filters, so it removes the row whatever its
                // tenant; a third tenant still getting the same Id is the evidence the test name
                // claims.
                Assert.Equal(device.Id, (await clients.GetAsync("D-01"))?.Id);
            }
        }

        [Fact]
        public async Task Task_record_tray_and_tray_detail_are_found_by_device_number_and_source_id()
        {
            // ForEachRecordLookup runs this check once for each of tasks, records, trays and tray
            // details.
            await ForEachRecordLookup(async (insert, getAsync) =>
            {
                var tenant = Guid.NewGuid();
                var stored = await insert(tenant, "D-01", "S-1");
                using (ChangeTenant(tenant))
                {
                    // The ?. turns a missing entity into a failed equality check with a readable
                    // message, rather than a NullReferenceException.
                    Assert.Equal(stored.Id, (await getAsync("D-01", "S-1"))?.Id);
                }
            });
        }

        [Fact]
        public async Task Record_lookups_give_null_unless_both_keys_match_within_the_current_tenant()
        {
            await ForEachRecordLookup(async (insert, getAsync) =>
            {
                var tenant = Guid.NewGuid();
                // Three near misses: the same tenant with the wrong source id, the same tenant
                // with the wrong device number, and the right keys under another tenant. None of
                // them may answer D-01 and S-1.
                await insert(tenant, "D-01", "S-2");
                await insert(tenant, "D-02", "S-1");
                await insert(Guid.NewGuid(), "D-01", "S-1");
                using (ChangeTenant(tenant))
                {
                    Assert.Null(await getAsync("D-01", "S-1"));
                }
            });
        }

        /// <summary>
        /// The check receives an insert function taking a tenant, a device number and a source id,
        /// and a lookup function taking a device number and a source id. Both are typed over
        /// Entity&lt;Guid&gt;, so one check fits all four repositories. The check runs four times
        /// in this order on the same database; rows from one run stay, but each run writes a
        /// different table.
        /// </summary>
        private async Task ForEachRecordLookup(
            Func<Func<Guid, string, string, Task<Entity<Guid>>>, Func<string, string, Task<Entity<Guid>>>, Task> check)
        {
            var tasks = Get<IMixTaskRepository>();
            var records = Get<IMixRecordRepository>();
            var trays = Get<IMixTrayRepository>();
            var details = Get<IMixTrayDetailRepository>();
            // Link ids such as TaskId stay at Guid.Empty, because these checks cover only the key
            // lookups.
            await check(async (t, d, s) => await tasks.InsertAsync(new MixTask { TenantId = t, DeviceNo = d, SrcId = s }),
                async (d, s) => await tasks.GetAsync(d, s));
            await check(async (t, d, s) => await records.InsertAsync(new MixRecord { TenantId = t, DeviceNo = d, SrcId = s }),
                async (d, s) => await records.GetAsync(d, s));
            await check(async (t, d, s) => await trays.InsertAsync(new MixTray { TenantId = t, DeviceNo = d, SrcId = s }),
                async (d, s) => await trays.GetAsync(d, s));
            await check(async (t, d, s) => await details.InsertAsync(new MixTrayDetail { TenantId = t, DeviceNo = d, SrcId = s }),
                async (d, s) => await details.GetAsync(d, s));
        }

        [Fact]
        public async Task Strength_grades_come_back_through_WithDetailsAsync()
        {
            var strengths = Get<IMixConcreteStrengthRepository>();
            var stored = await strengths.InsertAsync(new MixConcreteStrength());
            // Assert.Single fails unless exactly one grade comes back, so the fresh database must
            // hold no grade but the one just inserted.
            Assert.Equal(stored.Id, Assert.Single(await (await strengths.WithDetailsAsync()).ToListAsync()).Id);
        }

        [Fact]
        public void Module_resolves_each_repository_interface_to_its_own_class()
        {
            // Assert.IsType demands the exact class, not a subclass, so each interface must
            // resolve to its own repository class.
            Assert.IsType<MixClientRepository>(Get<IMixClientRepository>());
            Assert.IsType<MixTaskRepository>(Get<IMixTaskRepository>());
            Assert.IsType<MixRecordRepository>(Get<IMixRecordRepository>());
            Assert.IsType<MixTrayRepository>(Get<IMixTrayRepository>());
            Assert.IsType<MixTrayDetailRepository>(Get<IMixTrayDetailRepository>());
            Assert.IsType<MixConcreteStrengthRepository>(Get<IMixConcreteStrengthRepository>());
        }

        [Fact]
        public void Schema_puts_each_entity_in_its_prefixed_table_with_its_indexes()
        {
            var model = Get<MixDbContext>().Model;
            // MixClients and MixConcreteStrengths are expected to have no index; the other
            // entities list their indexed columns in sorted order.
            AssertTable<MixClient>(model, "MixClients");
            AssertTable<MixTask>(model, "MixTasks", "TenantId");
            AssertTable<MixRecord>(model, "MixRecords", "TaskId", "TenantId");
            AssertTable<MixTray>(model, "MixTrays", "RecordId", "TaskId", "TenantId");
            AssertTable<MixTrayDetail>(model, "MixTrayDetails", "TaskId", "TenantId", "TrayId");
            AssertTable<MixConcreteStrength>(model, "MixConcreteStrengths");
        }

        /// <summary>
        /// Expects the table name to be DbTablePrefix plus the given name, so Ics and MixTasks give
        /// IcsMixTasks. Also expects the schema from DbSchema and indexes on exactly the given
        /// columns, one column each.
        /// </summary>
        private static void AssertTable<TEntity>(IModel model, string table, params string[] indexedColumns)
        {
            var entityType = model.FindEntityType(typeof(TEntity));
            Assert.Equal(MixDbProperties.DbTablePrefix + table, entityType.GetTableName());
            Assert.Equal(MixDbProperties.DbSchema, entityType.GetSchema());
            // Single throws on an index over several columns, and the names are sorted before
            // comparing, so the expected columns must be passed in sorted order.
            Assert.Equal(indexedColumns, entityType.GetIndexes().Select(i => i.Properties.Single().Name).Order());
        }

        [Fact]
        public void ConfigureMix_rejects_a_null_builder()
        {
            // Calls the ConfigureMix extension directly on a null ModelBuilder and expects an
            // ArgumentNullException, not a NullReferenceException.
            Assert.Throws<ArgumentNullException>(() => ((ModelBuilder)null).ConfigureMix());
        }
    }
}
