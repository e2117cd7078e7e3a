/*
 * Maps the user message entity for EF Core to its table, giving each listed property a lower-case,
 * underscore-separated column name. Properties not listed keep EF Core's conventional names.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.EntityTypeConfigurations;

public class SysUserMessageEntityTypeConfiguration : IEntityTypeConfiguration<SysUserMessage>
{
    public void Configure(EntityTypeBuilder<SysUserMessage> builder)
    {
        //指定表名
        builder.ToTable("sys_user_message");
        builder.Property(x => x.Id).HasColumnName("id");

		// Sender and recipient ids are plain columns here; no foreign key or navigation is set up
		// in this configuration.
		builder.Property(x => x.FromUserId).HasColumnName("from_user_id");

		builder.Property(x => x.ToUserId).HasColumnName("to_user_id");

		builder.Property(x => x.MsgType).HasColumnName("msg_type");

		builder.Property(x => x.Content).HasColumnName("content");

		builder.Property(x => x.Title).HasColumnName("title");

		builder.Property(x => x.CreatedAt).HasColumnName("created_at");

		// IsRead and ReadAt are separate columns, so code that marks a message read should update
		// both.
		builder.Property(x => x.IsRead).HasColumnName("is_read");

		builder.Property(x => x.ReadAt).HasColumnName("read_at");
    }
}
