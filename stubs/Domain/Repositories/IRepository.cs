// Stand-in for Volo.Abp.Ddd.Domain's IRepository.
using System.Linq;
using System.Threading.Tasks;

namespace Volo.Abp.Domain.Repositories
{
    public interface IRepository<TEntity, TKey> where TEntity : class
    {
        /// <summary>
        /// Inserts the entity and saves it.
        /// </summary>
        Task<TEntity> InsertAsync(TEntity entity);

        Task<IQueryable<TEntity>> WithDetailsAsync();
    }
}
