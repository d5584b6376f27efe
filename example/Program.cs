/*
 * Builds the example host, recreates the Mix database, then seeds it and queries it. For each pair
 * of device number and source id in the arguments, it stores a device, task, record, tray, tray
 * detail and strength grade under one new tenant, with each later row holding the ids of earlier
 * ones. It then prints the five lookups for each pair under that tenant and again under a second
 * new tenant.
 */
using System;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;
using Zalvotia.Ics.Mix.Clients;
using Zalvotia.Ics.Mix.EntityFrameworkCore;
using Zalvotia.Ics.Mix.Example;
using Zalvotia.Ics.Mix.Records;

// Arguments: pairs of device number and source id. The connection string "Mix" comes from configuration.
using var application = await AbpApplicationFactory.CreateAsync<MixExampleModule>();
await application.InitializeAsync();
T Get<T>() => application.ServiceProvider.GetRequiredService<T>();
// Deleting first drops the tables of any earlier run, because EnsureCreated leaves an existing
// database as it is.
await Get<MixDbContext>().Database.EnsureDeletedAsync();
await Get<MixDbContext>().Database.EnsureCreatedAsync();

var clients = Get<IMixClientRepository>();
var tasks = Get<IMixTaskRepository>();
var records = Get<IMixRecordRepository>();
var trays = Get<IMixTrayRepository>();
var details = Get<IMixTrayDetailRepository>();
var strengths = Get<IMixConcreteStrengthRepository>();

var tenant = Guid.NewGuid();
using (Get<ICurrentTenant>().Change(tenant))
{
    // Reads the arguments two at a time and skips an odd last argument, so five arguments give two
    // pairs.
    for (var i = 0; i + 1 < args.Length; i += 2)
    {
        string deviceNo = args[i], srcId = args[i + 1];
        await clients.InsertAsync(new MixClient { TenantId = tenant, DeviceNo = deviceNo });
        // Each insert returns the saved entity, and the rows after it take its Id as their link.
        var task = await tasks.InsertAsync(new MixTask { TenantId = tenant, DeviceNo = deviceNo, SrcId = srcId });
        var record = await records.InsertAsync(new MixRecord { TenantId = tenant, DeviceNo = deviceNo, SrcId = srcId, TaskId = task.Id });
        var tray = await trays.InsertAsync(new MixTray { TenantId = tenant, DeviceNo = deviceNo, SrcId = srcId, TaskId = task.Id, RecordId = record.Id });
        await details.InsertAsync(new MixTrayDetail { TenantId = tenant, DeviceNo = deviceNo, SrcId = srcId, TaskId = task.Id, TrayId = tray.Id });
        await strengths.InsertAsync(new MixConcreteStrength());
    }

    await PrintLookups("first tenant");
    Console.WriteLine("strength grades: " + string.Join(", ", (await strengths.WithDetailsAsync()).ToList().Select(Show)));
}

// This new tenant inserted nothing, so its lines show which lookups still answer outside the
// seeding tenant.
using (Get<ICurrentTenant>().Change(Guid.NewGuid()))
{
    await PrintLookups("second tenant");
}

async System.Threading.Tasks.Task PrintLookups(string tenantName)
{
    for (var i = 0; i + 1 < args.Length; i += 2)
    {
        string d = args[i], s = args[i + 1];
        Console.WriteLine($"{tenantName}, {d} {s}: device {Show(await clients.GetAsync(d))}, task {Show(await tasks.GetAsync(d, s))}, " +
            $"record {Show(await records.GetAsync(d, s))}, tray {Show(await trays.GetAsync(d, s))}, tray detail {Show(await details.GetAsync(d, s))}");
    }
}

// A null entity prints as not found; any other prints the first eight characters of its Guid.
static string Show(Entity<Guid> entity) => entity == null ? "not found" : entity.Id.ToString()[..8];
