/*
 * Runs the module's queries against the test database. Every test starts from a reloaded schema,
 * seeds rows with Db.Insert, boots the module and checks what the queries return. Table and column
 * names must match the schema, which mixes PascalCase tables such as SysRole with snake_case ones
 * such as sys_user. Several tests show caching: rows inserted after a first read stay unseen until
 * ClearCache or RemoveCache runs. Each Db.Boot builds a new provider with its own memory cache.
 */
using System.Text.Json;
using Moonlit;
using Moonlit.Cap;
using Sysato.AspNetCore;
using Sysato.AspNetCore.Authorization;
using Sysato.Module.Sys.Domain;
using Sysato.Module.Sys.IntegratedMessages;
using Sysato.Module.Sys.Query;
using Sysato.Module.Sys.Services.SendEmail;

namespace Sysato.Module.Sys.Tests;

public class QueryTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so the schema reload runs before every test. Db.cs
    /// turns off test parallelization, so no two tests use the database at once.
    /// </summary>
    public QueryTests() => Db.Reset();

    [Fact]
    public void GetQuery_reads_the_rows_of_any_entity()
    {
        Db.Insert("SysProvince", new { Id = 3, Name = "Hebei" });
        Db.Insert("sys_currency", new { id = 4, code = "CNY" });
        var services = Db.Boot();
        // ISysQuery<T> resolves for any entity because Boot registers a generic class under the
        // open form of its interfaces.
        Assert.Equal("Hebei", Assert.Single(services.Get<ISysQuery<SysProvince>>().GetQuery()).Name);
        Assert.Equal(4, Assert.Single(services.Get<ISysQuery<SysCurrency>>().GetQuery()).Id);
    }

    [Fact]
    public async Task Users_get_the_permissions_of_their_enabled_role_while_enabled()
    {
        Db.Insert("SysRole", new { Id = 2, Permission = "sys.user,sys.dict", IsEnabled = true });
        Db.Insert("SysRole", new { Id = 3, Permission = "sys.role", IsEnabled = false });
        Db.Insert("sys_user", new { id = 2, name = "editor", role_id = 2 });
        Db.Insert("sys_user", new { id = 3, name = "disabled", role_id = 2, status = 1 });
        Db.Insert("sys_user", new { id = 4, name = "no role" });
        Db.Insert("sys_user", new { id = 5, name = "disabled role", role_id = 3 });
        var auth = Db.Boot().Get<SysUserAuthQuery>();
        // Permissions come back in the order of the role's comma list. User 3 has status 1, user 4
        // has no role, user 5 has a disabled role and user 99 has no row; each gets an empty list
        // rather than an error.
        Assert.Equal(["sys.user", "sys.dict"], await auth.GetPermissionsByUserId(2));
        foreach (var userId in new long[] { 3, 4, 5, 99 })
            Assert.Empty(await auth.GetPermissionsByUserId(userId));
    }

    [Fact]
    public async Task User_1_gets_exactly_the_permissions_of_type_2()
    {
        Db.Insert("SysPermission", new { Name = "sys", Type = 1 });
        Db.Insert("SysPermission", new { Name = "sys.user", Type = 2 });
        Db.Insert("SysPermission", new { Name = "sys.dict", Type = 2, Status = 1 });
        Db.Insert("sys_user", new { id = 1, name = "admin", status = 1 });
        // User 1 gets every permission of Type 2, and sys.dict is included despite its Status 1.
        // The user's own status 1 does not matter, and the Type 1 entry is left out.
        Assert.Equal(["sys.user", "sys.dict"], await Db.Boot().Get<SysUserAuthQuery>().GetPermissionsByUserId(1));
    }

    [Fact]
    public async Task Anonymous_visitors_get_the_list_of_the_enabled_anonymous_role()
    {
        // Nothing comes back when there is no anonymous role row or when that role is disabled.
        // Each check boots anew, so no cached answer carries over between stages.
        Assert.Empty(await Db.Boot().Get<SysUserAuthQuery>().GetPermissionsByAnonymous());
        Db.Insert("SysRole", new { Code = "anonymous", Permission = "home,news", IsEnabled = false });
        Assert.Empty(await Db.Boot().Get<SysUserAuthQuery>().GetPermissionsByAnonymous());
        Db.Reset();
        Db.Insert("SysRole", new { Code = "anonymous", Permission = "home,news", IsEnabled = true });
        Assert.Equal(["home", "news"], await Db.Boot().Get<SysUserAuthQuery>().GetPermissionsByAnonymous());
    }

    [Fact]
    public async Task ValidateCurrentPassword_accepts_the_password_and_names_each_failure()
    {
        var user = new SysUser { Name = "alice" };
        user.ChangePassword("secret");
        Db.Insert("sys_user", new { id = 2, name = user.Name, password = user.Password, password_salt = user.PasswordSalt });
        // Row 3 holds a fixed hash and salt rather than ones made at run time. This pins the hash
        // scheme, so a change to it fails the second check.
        Db.Insert("sys_user", new { id = 3, name = "alice", password = "cZnTRhOAHddlTLMQGnKQ/DeNqB4uznd744Pkm+Ana1l=", password_salt = "s1" });
        var auth = Db.Boot().Get<SysUserAuthQuery>();
        Assert.True(await auth.ValidateCurrentPassword(2, "secret"));
        Assert.True(await auth.ValidateCurrentPassword(3, "secret"));
        // Each failure is a MoonlitValidationException with its own message: an empty password,
        // the unknown user 99, and a password that differs only in case.
        foreach (var (userId, password, error) in new[] { (2L, "", "密码不能为空"), (99L, "secret", "无法获取当前用户信息!"), (2L, "Secret", "密码错误") })
            Assert.Equal(error, (await Assert.ThrowsAsync<MoonlitValidationException>(() => auth.ValidateCurrentPassword(userId, password))).Message);
    }

    [Fact]
    public async Task Current_user_permissions_are_the_anonymous_list_for_nobody_and_the_role_list_when_signed_in()
    {
        Db.Insert("SysRole", new { Id = 2, Code = "anonymous", Permission = "home", IsEnabled = true });
        Db.Insert("SysRole", new { Id = 3, Code = "editor", Permission = "sys.user", IsEnabled = true });
        Db.Insert("sys_user", new { id = 2, name = "editor", role_id = 3 });
        // With nobody signed in, the anonymous role's list applies; with user 2 signed in, the
        // list of that user's role 3 applies.
        Assert.Equal(["home"], await Db.Boot().Get<IAuthorizeService>().GetCurrentUserPermissions());
        Assert.Equal(["sys.user"], await Db.Boot(new CurrentUser { Id = 2 }).Get<IAuthorizeService>().GetCurrentUserPermissions());
    }

    [Fact]
    public async Task Dictionaries_and_their_items_by_code_reloaded_after_clearing()
    {
        Db.Insert("sys_dict", new { id = 1, code = "sys_gender", label = "Gender" });
        Db.Insert("SysDictItem", new { DictId = 1, DictCode = "sys_gender", Value = "2", Label = "Female", SortIndex = 2 });
        Db.Insert("SysDictItem", new { DictId = 1, DictCode = "sys_gender", Value = "1", Label = "Male", SortIndex = 1 });
        Db.Insert("SysDictItem", new { DictId = 9, DictCode = "other", Value = "2", Label = "Other", SortIndex = 0 });
        var dicts = Db.Boot().Get<SysDictQuery>();
        Assert.Equal("Gender", Assert.Single(await dicts.GetSysDicts()).Label);
        // All items sort by SortIndex across dictionaries (Other 0, Male 1, Female 2), though they
        // were inserted in another order. The lookup by code ignores case.
        Assert.Equal(["Other", "Male", "Female"], (await dicts.GetDictItems()).Select(x => x.Label));
        Assert.Equal(["Male", "Female"], (await dicts.GetDictItemsByDictCode("SYS_Gender")).Select(x => x.Label));
        Assert.Equal("Female", (await dicts.GetDictItem("sys_gender", "2"))?.Label);
        Assert.Null(await dicts.GetDictItem("sys_gender", "3"));
        Db.Insert("SysDictItem", new { DictId = 1, DictCode = "sys_gender", Value = "3", Label = "Unknown", SortIndex = 3 });
        // The item inserted after the first reads stays unseen, and the earlier null for value 3
        // stays, until ClearCache reloads.
        Assert.Null(await dicts.GetDictItem("sys_gender", "3"));
        await dicts.ClearCache();
        Assert.Equal("Unknown", (await dicts.GetDictItem("sys_gender", "3"))?.Label);
    }

    [Fact]
    public async Task Settings_as_text_and_numbers_with_defaults_and_the_missing_key_error()
    {
        Db.Insert("SysSetting", new { Key = "site", Value = "Sysato" });
        Db.Insert("SysSetting", new { Key = "pageSize", Value = "30" });
        Db.Insert("SysSetting", new { Key = "rate", Value = "0.25" });
        Db.Insert("SysSetting", new { Key = "blank", Value = " " });
        var settings = Db.Boot().Get<SysSettingQuery>();
        Assert.Equal("Sysato", await settings.Get("site"));
        Assert.Equal(30, await settings.GetInt32("pageSize"));
        Assert.Equal(0.25m, await settings.GetDecimal("rate"));
        // A blank value reads as null from GetInt32 instead of throwing. A missing key returns the
        // given default; without one, GetDecimal throws a validation error that names the key.
        Assert.Null(await settings.GetInt32("blank"));
        Assert.Equal("none", await settings.Get("missing", "none"));
        Assert.Equal(5, await settings.GetInt32("missing", 5));
        Assert.Equal("系统设置中不包含missing",
            (await Assert.ThrowsAsync<MoonlitValidationException>(() => settings.GetDecimal("missing"))).Message);
    }

    [Fact]
    public async Task An_area_resolves_to_its_city_and_province_or_to_nothing_when_a_link_is_missing()
    {
        Db.Insert("SysProvince", new { Id = 1, Name = "Guangdong" });
        Db.Insert("sys_city", new { id = 10, name = "Shenzhen", province_id = 1 });
        Db.Insert("sys_city", new { id = 11, name = "No province", province_id = 99 });
        Db.Insert("sys_area", new { id = 100, name = "Nanshan", city_id = 10 });
        Db.Insert("sys_area", new { id = 101, name = "Futian", city_id = 10 });
        Db.Insert("sys_area", new { id = 102, name = "Lost", city_id = 11 });
        Db.Insert("sys_area", new { id = 103, name = "No city", city_id = 98 });
        var regions = Db.Boot().Get<SysRegionQuery>();
        // One province, two cities and four areas are read, even though one city and one area
        // point at rows that do not exist.
        Assert.Equal((1, 2, 4), ((await regions.GetSysProvinces()).Count, (await regions.GetSysCities()).Count, (await regions.GetSysAreas()).Count));
        var (province, city, area) = await regions.GetProvinceCityAreaId(100);
        Assert.Equal(("Guangdong", "Shenzhen", "Nanshan"), (province?.Name, city?.Name, area?.Name));
        foreach (var areaId in new long[] { 102, 103, 999 })
            Assert.Equal(default, await regions.GetProvinceCityAreaId(areaId));
        Assert.Equal(["Nanshan", "Futian"], (await regions.GetAreasByCityId(10)).Select(x => x.Name));
    }

    [Fact]
    public async Task Currencies_by_sort_index_and_by_code_reloaded_only_after_clearing()
    {
        Db.Insert("sys_currency", new { code = "USD", sort_index = 2 });
        Db.Insert("sys_currency", new { code = "CNY", sort_index = 1 });
        var currencies = Db.Boot().Get<SysCurrencyQuery>();
        // Currencies sort by sort_index, ascending. EUR, added after the first read, is unseen
        // until ClearCache and then heads the list with index 0.
        Assert.Equal(["CNY", "USD"], (await currencies.GetAll()).Select(x => x.Code));
        Assert.Equal(2, (await currencies.GetByCode("USD"))?.SortIndex);
        Db.Insert("sys_currency", new { code = "EUR", sort_index = 0 });
        Assert.Null(await currencies.GetByCode("EUR"));
        await currencies.ClearCache();
        Assert.Equal(["EUR", "CNY", "USD"], (await currencies.GetAll()).Select(x => x.Code));
    }

    [Fact]
    public async Task Permissions_roles_and_users_are_read_and_a_missing_user_stays_missing_until_cleared()
    {
        Db.Insert("SysPermission", new { Name = "sys.user", Type = 2 });
        Db.Insert("SysRole", new { Id = 2, Code = "editor" });
        Db.Insert("sys_user", new { id = 2, name = "alice", role_id = 2 });
        var services = Db.Boot();
        Assert.Equal("sys.user", Assert.Single(await services.Get<SysPermissionQuery>().GetAll()).Name);
        Assert.Equal("editor", (await services.Get<SysRoleQuery>().GetSysRole(2))?.Code);
        var users = services.Get<SysUserQuery>();
        Assert.Equal("alice", (await users.GetSysUser(2)).Name);
        Assert.Null(await users.GetSysUser(3));
        Db.Insert("sys_user", new { id = 3, name = "bob" });
        // The null for a missing user is cached too, so the newly inserted user 3 stays unseen
        // until RemoveCache(3).
        Assert.Null(await users.GetSysUser(3));
        await users.RemoveCache(3);
        Assert.Equal("bob", (await users.GetSysUser(3)).Name);
    }

    [Fact]
    public async Task Message_summary_counts_every_unread_message_and_lists_the_three_newest()
    {
        for (var day = 1; day <= 5; day++)
            Db.Insert("sys_user_message", new { to_user_id = 2, title = "m" + day, is_read = day == 5, created_at = new DateTime(2026, 1, day) });
        Db.Insert("sys_user_message", new { to_user_id = 3, title = "for another user" });
        var summary = await Db.Boot().Get<SysUserMessageQuery>().GetSysUserNewMessage(2);
        // Days 1 to 4 are unread, giving a count of 4. The newest three by created_at include the
        // read day 5, and user 3's message is left out.
        Assert.Equal(4, summary.UnreadCount);
        Assert.Equal(["m5", "m4", "m3"], summary.LatestMessages.Select(x => x.Title));
    }

    [Fact]
    public async Task SendMessage_publishes_one_email_on_its_topic_with_the_recipients_joined()
    {
        var services = Db.Boot();
        await services.Get<SendEmailService>().SendMessage("Hello", "Body", ["a@example.com", "b@example.com"], "me@example.com");
        // A fresh Boot gives a fresh singleton queue, so this email is its only message. The topic
        // comes from the message type's [Topic].
        var (topic, json) = Assert.Single(services.Get<InProcessCapPublisher>().Messages);
        Assert.Equal("sys-send-email", topic);
        var message = JsonSerializer.Deserialize<SendEmailIntegratedMessage>(json)!;
        // The recipient array arrives joined with commas in To.
        Assert.Equal(("Hello", "a@example.com,b@example.com", "me@example.com"), (message.Title, message.To, message.From));
    }
}
