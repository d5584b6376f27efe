// Stand-in for Volo.Abp.EntityFrameworkCore's IDbContextProvider.
using System.Threading.Tasks;

namespace Volo.Abp.EntityFrameworkCore
{
    public interface IDbContextProvider<TDbContext>
    {
        Task<TDbContext> GetDbContextAsync();
    }
}
