/*
 * Maps SysBanner onto the sys_banner table and names each column explicitly, so renaming a
 * property in the domain class does not change the stored schema.
 */
using Sysato.Module.Sys.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;


namespace Sysato.Module.Sys.EntityTypeConfigurations;

public class SysBannerEntityTypeConfiguration : IEntityTypeConfiguration<SysBanner>
{
    public void Configure(EntityTypeBuilder<SysBanner> builder)
    {
        builder.ToTable("sys_banner");

        builder.Property(x => x.Id).HasColumnName("id");
        builder.Property(x => x.Label).HasColumnName("label");
        builder.Property(x => x.ImageUrl).HasColumnName("image_url");
        // The column name desc is also the SQL keyword DESC; EF Core's relational providers
        // delimit identifiers in the SQL they generate, so the name stays usable.
        builder.Property(x => x.Desc).HasColumnName("desc");
        builder.Property(x => x.SortIndex).HasColumnName("sort_index");
        builder.Property(x => x.Href).HasColumnName("href");
        builder.Property(x => x.HrefType).HasColumnName("href_type");
        builder.Property(x => x.BannerScope).HasColumnName("banner_scope");
        builder.Property(x => x.Status).HasColumnName("status");
        builder.Property(x => x.CreatedAt).HasColumnName("created_at");
    }
}
