using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Moonlit.Boot;
using MySqlConnector;
using Sysato.AspNetCore;
using Sysato.EntityFramework;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Sysato.Module.Sys.Tests;

/// <summary>
/// The database that <c>setup-db.sh sysato_sys_test</c> makes: emptied by reloading the schema, seeded
/// with parameters, and read by the module as the host stand-in boots it.
/// </summary>
public static class Db
{
    private const string ConnectionString = "Server=localhost;Database=sysato_sys_test;User=sysato;Password=sysato";

    public static void Reset() => Execute(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")), []);

    /// <summary>Inserts one row whose columns are the properties of <paramref name="row"/>.</summary>
    public static void Insert(string table, object row)
    {
        var columns = row.GetType().GetProperties();
        Execute($"INSERT INTO `{table}` ({string.Join(",", columns.Select(c => $"`{c.Name}`"))})"
            + $" VALUES ({string.Join(",", columns.Select(c => "@" + c.Name))})",
            columns.Select(c => new MySqlParameter(c.Name, c.GetValue(row))));
    }

    private static void Execute(string sql, IEnumerable<MySqlParameter> parameters)
    {
        using var connection = new MySqlConnection(ConnectionString);
        connection.Open();
        using var command = new MySqlCommand(sql, connection);
        command.Parameters.AddRange(parameters.ToArray());
        command.ExecuteNonQuery();
    }

    /// <summary>Boots the module on the test database, with <paramref name="user"/> signed in.</summary>
    public static IServiceProvider Boot(CurrentUser? user = null) =>
        ModuleHost.Boot(
            new ConfigurationBuilder().AddInMemoryCollection([new("ConnectionStrings:sys", ConnectionString)]).Build(),
            [typeof(SysApplicationSetup).Assembly, typeof(SysatoDbContext).Assembly],
            services => services.AddSingleton<ICurrentUserProvider>(new SignedIn(user))).CreateScope().ServiceProvider;

    public static T Get<T>(this IServiceProvider services) where T : notnull => services.GetRequiredService<T>();

    private class SignedIn(CurrentUser? user) : ICurrentUserProvider
    {
        public CurrentUser? GetCurrentUser() => user;
    }
}
