/*
 * Maps SysCity onto the sys_city table with explicit snake_case column names, which EF Core
 * applies when it builds the model.
 */
using Sysato.Module.Sys.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;


namespace Sysato.Module.Sys.EntityTypeConfigurations;

public class SysCityEntityTypeConfiguration : IEntityTypeConfiguration<SysCity>
{
    public void Configure(EntityTypeBuilder<SysCity> builder)
    {
        builder.ToTable("sys_city");

        builder.Property(x => x.Id).HasColumnName("id");
        builder.Property(x => x.Code).HasColumnName("code");
        builder.Property(x => x.PinYin).HasColumnName("pin_yin");
        builder.Property(x => x.Name).HasColumnName("name");
        builder.Property(x => x.Status).HasColumnName("status");
        builder.Property(x => x.UsageScope).HasColumnName("usage_scope");
        builder.Property(x => x.CreatedAt).HasColumnName("created_at");
        // ProvinceId is mapped as a plain column; this configuration sets no relationship or
        // foreign key to a province entity.
        builder.Property(x => x.ProvinceId).HasColumnName("province_id");
    }
}
