// Stand-in for Volo.Abp.EntityFrameworkCore's AbpDbContextOptions: where the host names the database provider.
using System;
using Microsoft.EntityFrameworkCore;

namespace Volo.Abp.EntityFrameworkCore
{
    public class AbpDbContextOptions
    {
        /// <summary>
        /// Names the provider, given the builder and the connection string that the DbContext names.
        /// </summary>
        public Action<DbContextOptionsBuilder, string> ConfigureProvider { get; set; }
    }
}
