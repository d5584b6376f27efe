// Stand-in for Volo.Abp.EntityFrameworkCore's EfCoreRepository: reads and writes one entity set of a DbContext.
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Data;
using Volo.Abp.EntityFrameworkCore;
using Volo.Abp.MultiTenancy;

namespace Volo.Abp.Domain.Repositories.EntityFrameworkCore
{
    public class EfCoreRepository<TDbContext, TEntity, TKey> : IRepository<TEntity, TKey>
        where TDbContext : IEfCoreDbContext
        where TEntity : class
    {
        private readonly IDbContextProvider<TDbContext> _dbContextProvider;

        public EfCoreRepository(IDbContextProvider<TDbContext> dbContextProvider)
        {
            _dbContextProvider = dbContextProvider;
        }

        /// <summary>
        /// Set by AddAbpDbContext when the repository is resolved.
        /// </summary>
        public IServiceProvider ServiceProvider { get; set; }

        protected ICurrentTenant CurrentTenant => ServiceProvider.GetRequiredService<ICurrentTenant>();

        protected IDataFilter DataFilter => ServiceProvider.GetRequiredService<IDataFilter>();

        protected AsyncQueryableExecuter AsyncExecuter { get; } = new AsyncQueryableExecuter();

        public async Task<IQueryable<TEntity>> GetQueryableAsync()
        {
            return (await _dbContextProvider.GetDbContextAsync()).Set<TEntity>();
        }

        public virtual Task<IQueryable<TEntity>> WithDetailsAsync()
        {
            return GetQueryableAsync();
        }

        public async Task<TEntity> FindAsync(Expression<Func<TEntity, bool>> predicate)
        {
            // Takes the first match here; ABP's FindAsync uses SingleOrDefault and throws when
            // more than one row matches.
            return await (await GetQueryableAsync()).FirstOrDefaultAsync(predicate);
        }

        public async Task<TEntity> InsertAsync(TEntity entity)
        {
            var dbContext = await _dbContextProvider.GetDbContextAsync();
            dbContext.Set<TEntity>().Add(entity);
            // Saves at once here; ABP's InsertAsync saves only with autoSave or when the unit of
            // work completes.
            await dbContext.SaveChangesAsync();
            return entity;
        }
    }
}
