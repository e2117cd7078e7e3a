// Does the host's part: boots the module on the configured MariaDB, runs one command and prints its result.
using System.Reflection;
using System.Text.Encodings.Web;
using System.Text.Json;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Moonlit;
using Moonlit.Boot;
using Moonlit.Cap;
using Sysato.AspNetCore;
using Sysato.AspNetCore.Authorization;
using Sysato.EntityFramework;
using Sysato.Module.Sys;
using Sysato.Module.Sys.Controls;
using Sysato.Module.Sys.Query;
using Sysato.Module.Sys.Services.SendEmail;

// Printed by Unknown when the arguments match no pattern. ID arguments go through long.Parse,
// whose FormatException the catch below does not handle.
const string Commands = """
    commands:
      user ID | role ID|anonymous | permission-list
      permissions USER_ID|anonymous | check-password USER_ID PASSWORD | current-permissions [USER_ID]
      dict CODE [VALUE] | setting KEY [DEFAULT] | currency [CODE] | region AREA_ID | areas CITY_ID
      messages USER_ID | send-email TITLE BODY TO[,TO...] FROM | file-picker
    """;

var configuration = new ConfigurationBuilder().SetBasePath(AppContext.BaseDirectory).AddJsonFile("appsettings.json").Build();
// Only current-permissions with an ID signs a user in: "current-permissions 2" yields a
// CurrentUser with Id 2. Every other command, the bare current-permissions included, runs with
// nobody signed in.
var signedIn = args is ["current-permissions", var userId] ? new CurrentUser { Id = long.Parse(userId) } : null;
// The provider is added after the assembly scan and before any IApplicationSetup runs.
var host = ModuleHost.Boot(configuration, [typeof(SysApplicationSetup).Assembly, typeof(SysatoDbContext).Assembly],
    services => services.AddSingleton<ICurrentUserProvider>(new ExampleCurrentUserProvider(signedIn)));
using var scope = host.CreateScope();
T Get<T>() where T : notnull => scope.ServiceProvider.GetRequiredService<T>();

try
{
    // List patterns are tried top to bottom, so ["role", "anonymous"] must stay above ["role", var
    // id], or "anonymous" would reach long.Parse. The region tuple becomes an anonymous object
    // because System.Text.Json does not write tuple fields by default and would print {}.
    object? result = args switch
    {
        ["user", var id] => await Get<SysUserQuery>().GetSysUser(long.Parse(id)),
        ["role", "anonymous"] => await Get<SysRoleQuery>().GetAnonymous(),
        ["role", var id] => await Get<SysRoleQuery>().GetSysRole(long.Parse(id)),
        ["permission-list"] => await Get<SysPermissionQuery>().GetAll(),
        ["permissions", "anonymous"] => await Get<SysUserAuthQuery>().GetPermissionsByAnonymous(),
        ["permissions", var id] => await Get<SysUserAuthQuery>().GetPermissionsByUserId(long.Parse(id)),
        ["check-password", var id, var password] => await Get<SysUserAuthQuery>().ValidateCurrentPassword(long.Parse(id), password),
        ["current-permissions"] or ["current-permissions", _] => await Get<IAuthorizeService>().GetCurrentUserPermissions(),
        ["dict", var code] => await Get<SysDictQuery>().GetDictItemsByDictCode(code),
        ["dict", var code, var value] => await Get<SysDictQuery>().GetDictItem(code, value),
        ["setting", var key] => await Get<SysSettingQuery>().Get(key),
        ["setting", var key, var defaultValue] => await Get<SysSettingQuery>().Get(key, defaultValue),
        ["currency"] => await Get<SysCurrencyQuery>().GetAll(),
        ["currency", var code] => await Get<SysCurrencyQuery>().GetByCode(code),
        ["region", var id] => await Get<SysRegionQuery>().GetProvinceCityAreaId(long.Parse(id)) switch
        {
            var (province, city, area) => new { province, city, area },
        },
        ["areas", var id] => await Get<SysRegionQuery>().GetAreasByCityId(long.Parse(id)),
        ["messages", var id] => await Get<SysUserMessageQuery>().GetSysUserNewMessage(long.Parse(id)),
        ["send-email", var title, var body, var to, var from] => await SendEmail(title, body, to, from),
        ["file-picker"] => FilePicker(typeof(ExampleForm).GetProperty(nameof(ExampleForm.Attachment))!),
        _ => Unknown(),
    };
    Console.WriteLine(JsonSerializer.Serialize(result,
        new JsonSerializerOptions { WriteIndented = true, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping }));
}
catch (MoonlitValidationException e)
{
    // A validation message is meant for the user, so it is printed alone and the exit code is 1.
    // Any other exception propagates.
    Console.WriteLine(e.Message);
    return 1;
}
return 0;

// Splits the recipients on commas, so "a,b" gives two. It then returns what the in-process bus
// holds, mapped to Topic and Json properties so that they serialize.
async Task<object> SendEmail(string title, string body, string to, string from)
{
    await Get<SendEmailService>().SendMessage(title, body, to.Split(','), from);
    return Get<InProcessCapPublisher>().Messages.Select(m => new { m.Topic, m.Json });
}

// Returns the client type and parameters that the property's SysFilePicker attribute computes; the
// ! relies on the attribute being present.
static object FilePicker(PropertyInfo property)
{
    var control = property.GetCustomAttribute<SysFilePickerAttribute>()!;
    return new { clientType = control.GetClientType(property), clientParams = control.GetClientParams(property) };
}

// Environment.Exit ends the process and does not return, so the null only gives the switch arm a
// value.
static object Unknown()
{
    Console.WriteLine(Commands);
    Environment.Exit(1);
    return null!;
}

class ExampleForm
{
    /// <summary>
    /// DomainTests asserts that these two settings give the client type sys-file-picker and
    /// parameters that also hold fileType Image and fileSize 5.
    /// </summary>
    [SysFilePicker(FileExt = "pdf", MaxLimit = 3)]
    public string? Attachment { get; set; }
}
