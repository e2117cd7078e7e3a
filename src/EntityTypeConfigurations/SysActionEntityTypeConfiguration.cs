/*
 * Maps the SysAction entity for Entity Framework Core onto the sys_action table and gives each
 * listed property an explicit snake_case column name. EF Core applies this mapping when it builds
 * the model, so every string must match the database schema exactly.
 */
using Sysato.Module.Sys.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;


namespace Sysato.Module.Sys.EntityTypeConfigurations;

public class SysActionEntityTypeConfiguration : IEntityTypeConfiguration<SysAction>
{
    public void Configure(EntityTypeBuilder<SysAction> builder)
    {
        builder.ToTable("sys_action");

        // EF Core makes Id the key by its naming convention, so only the column name is set here.
        builder.Property(x => x.Id).HasColumnName("id");
        builder.Property(x => x.Module).HasColumnName("module");
        builder.Property(x => x.Name).HasColumnName("name");
        builder.Property(x => x.TargetName).HasColumnName("target_name");
        builder.Property(x => x.Permission).HasColumnName("permission");
        builder.Property(x => x.Component).HasColumnName("component");
        builder.Property(x => x.Label).HasColumnName("label");
        builder.Property(x => x.Icon).HasColumnName("icon");
        builder.Property(x => x.CreatedAt).HasColumnName("created_at");
    }
}
