// Stand-in for Volo.Abp.EntityFrameworkCore.Modeling's ConfigureByConvention.
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Volo.Abp.MultiTenancy;

namespace Volo.Abp.EntityFrameworkCore.Modeling
{
    public static class AbpEntityTypeBuilderExtensions
    {
        /// <summary>
        /// Maps the framework's standard columns: the optional tenant id of a multi-tenant entity.
        /// </summary>
        public static void ConfigureByConvention(this EntityTypeBuilder b)
        {
            if (typeof(IMultiTenant).IsAssignableFrom(b.Metadata.ClrType))
            {
                b.Property(nameof(IMultiTenant.TenantId)).IsRequired(false);
            }
        }
    }
}
