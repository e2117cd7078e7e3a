/*
 * Maps SysCurrency onto the sys_currency table with explicit snake_case column names. EF Core
 * applies them when it builds the model, so each string must match an existing column.
 */
using Sysato.Module.Sys.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;


namespace Sysato.Module.Sys.EntityTypeConfigurations;

public class SysCurrencyEntityTypeConfiguration : IEntityTypeConfiguration<SysCurrency>
{
    public void Configure(EntityTypeBuilder<SysCurrency> builder)
    {
        builder.ToTable("sys_currency");

        builder.Property(x => x.Id).HasColumnName("id");
        builder.Property(x => x.Name).HasColumnName("name");
        builder.Property(x => x.Code).HasColumnName("code");
        builder.Property(x => x.Status).HasColumnName("status");
        // SortIndex is only mapped to a column; this mapping applies no ordering.
        builder.Property(x => x.SortIndex).HasColumnName("sort_index");
        builder.Property(x => x.CreatedAt).HasColumnName("created_at");
    }
}
