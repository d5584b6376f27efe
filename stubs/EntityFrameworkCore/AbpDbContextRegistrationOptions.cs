// Stand-in for Volo.Abp.EntityFrameworkCore's DbContext registration options: the repository of each entity.
using System;
using System.Collections.Generic;

namespace Volo.Abp.EntityFrameworkCore
{
    public class AbpDbContextRegistrationOptions
    {
        public Dictionary<Type, Type> Repositories { get; } = new Dictionary<Type, Type>();

        public void AddRepository<TEntity, TRepository>()
        {
            Repositories[typeof(TEntity)] = typeof(TRepository);
        }
    }
}
