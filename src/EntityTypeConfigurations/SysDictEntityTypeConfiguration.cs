/*
 * Maps SysDict onto the sys_dict table with explicit snake_case column names, which EF Core uses
 * in every query and update it generates for this entity.
 */
using Sysato.Module.Sys.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;


namespace Sysato.Module.Sys.EntityTypeConfigurations;

public class SysDictEntityTypeConfiguration : IEntityTypeConfiguration<SysDict>
{
    public void Configure(EntityTypeBuilder<SysDict> builder)
    {
        builder.ToTable("sys_dict");

        builder.Property(x => x.Id).HasColumnName("id");
        builder.Property(x => x.Label).HasColumnName("label");
        builder.Property(x => x.Module).HasColumnName("module");
        builder.Property(x => x.Code).HasColumnName("code");
        // The two boolean flags map to is_system and is_user_changed; their column types come from
        // EF Core's defaults for the provider.
        builder.Property(x => x.IsSystem).HasColumnName("is_system");
        builder.Property(x => x.CreatedAt).HasColumnName("created_at");
        builder.Property(x => x.IsUserChanged).HasColumnName("is_user_changed");
    }
}
