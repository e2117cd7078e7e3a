/*
 * Maps the SVG icon entity for EF Core to its table and gives its id, name, data, creation time
 * and remark properties lower-case, underscore-separated column names.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.EntityTypeConfigurations;

public class SysSvgIconEntityTypeConfiguration : IEntityTypeConfiguration<SysSvgIcon>
{
    public void Configure(EntityTypeBuilder<SysSvgIcon> builder)
    {
        //指定表名
        builder.ToTable("sys_svg_icon");
        builder.Property(x => x.Id).HasColumnName("id");

		builder.Property(x => x.Name).HasColumnName("name");

		// Data gets only a column name here, so its column type and length come from conventions.
		builder.Property(x => x.Data).HasColumnName("data");

		builder.Property(x => x.CreatedAt).HasColumnName("created_at");

		builder.Property(x => x.Remark).HasColumnName("remark");
    }
}
