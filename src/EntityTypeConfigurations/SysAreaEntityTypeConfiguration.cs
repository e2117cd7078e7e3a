/*
 * Maps SysArea onto the sys_area table with explicit snake_case column names, which EF Core reads
 * once when it builds the model.
 */
using Sysato.Module.Sys.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;


namespace Sysato.Module.Sys.EntityTypeConfigurations;

public class SysAreaEntityTypeConfiguration : IEntityTypeConfiguration<SysArea>
{
    public void Configure(EntityTypeBuilder<SysArea> builder)
    {
        builder.ToTable("sys_area");

        builder.Property(x => x.Id).HasColumnName("id");
        builder.Property(x => x.Name).HasColumnName("name");
        builder.Property(x => x.Code).HasColumnName("code");
        builder.Property(x => x.Status).HasColumnName("status");
        // CityId is mapped as a plain column; this configuration sets up no relationship to a city
        // entity.
        builder.Property(x => x.CityId).HasColumnName("city_id");
        builder.Property(x => x.Usage).HasColumnName("usage");
        builder.Property(x => x.CreatedAt).HasColumnName("created_at");
    }
}
