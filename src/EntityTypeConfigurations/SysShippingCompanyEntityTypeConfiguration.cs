/*
 * Tells EF Core how the shipping company entity is stored: it names the table and gives each
 * mapped property a lower-case, underscore-separated column name. Properties not listed here keep
 * EF Core's conventional column names.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.EntityTypeConfigurations;

public class SysShippingCompanyEntityTypeConfiguration : IEntityTypeConfiguration<SysShippingCompany>
{
    public void Configure(EntityTypeBuilder<SysShippingCompany> builder)
    {
        //指定表名
        builder.ToTable("sys_shipping_company");
        // Only the column name is set; key and value generation are left to conventions or other
        // configuration.
        builder.Property(x => x.Id).HasColumnName("id");

		builder.Property(x => x.Name).HasColumnName("name");

		builder.Property(x => x.IsEnabled).HasColumnName("is_enabled");

		builder.Property(x => x.CreatedAt).HasColumnName("created_at");
    }
}
