/*
 * Maps the user entity for EF Core to its table, giving each listed property a lower-case,
 * underscore-separated column name. Properties not listed keep EF Core's conventional names.
 * Adding a property to the entity needs a matching line here if its column follows this naming
 * pattern.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.EntityTypeConfigurations;

public class SysUserEntityTypeConfiguration : IEntityTypeConfiguration<SysUser>
{
    public void Configure(EntityTypeBuilder<SysUser> builder)
    {
        //指定表名
        builder.ToTable("sys_user");
        builder.Property(x => x.Id).HasColumnName("id");

		builder.Property(x => x.Name).HasColumnName("name");

		builder.Property(x => x.NickName).HasColumnName("nick_name");

		builder.Property(x => x.RealName).HasColumnName("real_name");

		builder.Property(x => x.RoleId).HasColumnName("role_id");

		// Password and PasswordSalt map to separate columns, so both must be read and written
		// together to stay in step.
		builder.Property(x => x.Password).HasColumnName("password");

		builder.Property(x => x.PasswordSalt).HasColumnName("password_salt");

		builder.Property(x => x.Avatar).HasColumnName("avatar");

		builder.Property(x => x.Phone).HasColumnName("phone");

		builder.Property(x => x.Remark).HasColumnName("remark");

		// RoleId and CityId are mapped only as plain columns; no relationship is configured here.
		builder.Property(x => x.CityId).HasColumnName("city_id");

		builder.Property(x => x.Status).HasColumnName("status");

		builder.Property(x => x.CreatedAt).HasColumnName("created_at");
    }
}
