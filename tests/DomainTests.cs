/*
 * Checks, without a database, three things: what the file picker attribute returns to the client,
 * SysUser password hashing, and Clone and CopyFrom on every SysAggregateRoot subclass. Reflection
 * finds those subclasses and fills them.
 */
using System.Reflection;
using Sysato.Module.Sys.Controls;
using Sysato.Module.Sys.Domain;
using Sysato.Module.Sys.Enumerations;

namespace Sysato.Module.Sys.Tests;

public class DomainTests
{
    private class Form
    {
        [SysFilePicker(FileExt = "pdf", MaxLimit = 3)]
        public string? Attachment { get; set; }
    }

    [Fact]
    public void File_picker_gives_its_client_type_and_params()
    {
        var property = typeof(Form).GetProperty(nameof(Form.Attachment))!;
        var control = property.GetCustomAttribute<SysFilePickerAttribute>()!;
        Assert.Equal("sys-file-picker", control.GetClientType(property));
        // strict: true fails on any extra member, and maxLimit must be the uint 3u to match.
        // fileType and fileSize appear although the attribute sets only FileExt and MaxLimit.
        Assert.Equivalent(new { fileType = SysFileType.Image.Id, maxLimit = 3u, fileExt = "pdf", fileSize = 5 }, control.GetClientParams(property), strict: true);
    }

    [Fact]
    public void A_changed_password_checks_against_its_hash_and_another_does_not()
    {
        var user = new SysUser { Name = "alice" };
        user.ChangePassword("secret");
        // Hashing the same password again gives the stored value, and the hash is case-sensitive.
        Assert.Equal(user.Password, user.HashPassword("secret"));
        Assert.NotEqual(user.Password, user.HashPassword("Secret"));
        // Pins that the stored hash is not a plain Base64 SHA-256 of password, name and salt
        // joined together.
        Assert.NotEqual(Convert.ToBase64String(System.Security.Cryptography.SHA256.HashData(System.Text.Encoding.UTF8.GetBytes("secretalice" + user.PasswordSalt))), user.Password);
    }

    /// <summary>
    /// A new subclass in the assembly is tested with no further change.
    /// </summary>
    public static TheoryData<Type> DomainTypes() =>
        new(typeof(SysUser).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(SysAggregateRoot))));

    [Theory]
    [MemberData(nameof(DomainTypes))]
    public void Clone_and_CopyFrom_carry_every_business_field_and_Id_and_CreatedAt_only_with_copyAll(Type type)
    {
        var source = (SysAggregateRoot)Activator.CreateInstance(type)!;
        var fields = type.GetProperties().Where(p => p.CanWrite && p.Name is not ("Id" or "CreatedAt")).ToList();
        // Each writable field gets a value chosen by its type code, and a string gets its own
        // name, so two swapped fields show up. Any other type throws NotSupportedException, which
        // fails that type's case.
        foreach (var field in fields)
            field.SetValue(source, Type.GetTypeCode(Nullable.GetUnderlyingType(field.PropertyType) ?? field.PropertyType) switch
            {
                TypeCode.String => field.Name,
                TypeCode.Int32 => 7,
                TypeCode.Int64 => 8L,
                TypeCode.Boolean => true,
                TypeCode.DateTime => new DateTime(2026, 1, 2),
                var code => throw new NotSupportedException(code.ToString()),
            });
        source.Id = 42;
        source.CreatedAt = new DateTime(2026, 3, 4);
        foreach (var copyAll in new[] { false, true })
        {
            var copy = (SysAggregateRoot)Activator.CreateInstance(type)!;
            type.GetMethod("CopyFrom")!.Invoke(copy, [source, copyAll]);
            foreach (var target in new[] { (SysAggregateRoot)type.GetMethod("Clone")!.Invoke(source, [copyAll])!, copy })
            {
                Assert.All(fields, field => Assert.Equal(field.GetValue(source), field.GetValue(target)));
                // With copyAll false, Id and CreatedAt must stay at their defaults, 0 and
                // DateTime's default. With true, they must carry 42 and the CreatedAt set above.
                Assert.Equal(copyAll ? (source.Id, source.CreatedAt) : default, (target.Id, target.CreatedAt));
            }
        }
    }
}
