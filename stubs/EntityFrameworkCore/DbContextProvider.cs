// Stand-in for Volo.Abp.EntityFrameworkCore's DbContext provider: hands out the DbContext registered for the type.
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;

namespace Volo.Abp.EntityFrameworkCore
{
    public class DbContextProvider<TDbContext> : IDbContextProvider<TDbContext>
    {
        private readonly IServiceProvider _serviceProvider;

        public DbContextProvider(IServiceProvider serviceProvider)
        {
            _serviceProvider = serviceProvider;
        }

        public Task<TDbContext> GetDbContextAsync()
        {
            return Task.FromResult(_serviceProvider.GetRequiredService<TDbContext>());
        }
    }
}
