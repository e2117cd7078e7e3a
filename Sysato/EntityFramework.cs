using System.Collections.Concurrent;
using System.Reflection;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.Extensions.Configuration;
using Moonlit.DependencyInjection;
using Moonlit.Domain;

namespace Sysato.EntityFramework
{
    /// <summary>One piece of a context's setup: its options, its model, or a rule for each mapped entity.</summary>
    public class SysatoDbContextPart
    {
        public Action<DbContextOptionsBuilder>? Options { get; init; }
        public Action<ModelBuilder>? Model { get; init; }
        /// <summary>Runs on every entity once each part's <see cref="Model"/> has run.</summary>
        public Action<IMutableEntityType>? Entity { get; init; }
    }

    public class SysatoDbContextOptions(DbContextOptions options, IReadOnlyList<SysatoDbContextPart> parts)
    {
        public DbContextOptions Options { get; } = options;
        public IReadOnlyList<SysatoDbContextPart> Parts { get; } = parts;
    }

    public class SysatoDbContextOptionsBuilder<TContext>(IConfiguration configuration) : ITransientDependency
        where TContext : DbContext
    {
        private static readonly ConcurrentDictionary<string, ServerVersion> ServerVersions = new();

        /// <summary>With <paramref name="trackChanges"/> false, queries return entities the context does not track.</summary>
        public SysatoDbContextOptions CreateOptions(bool trackChanges, params SysatoDbContextPart[] parts)
        {
            var builder = new DbContextOptionsBuilder<TContext>();
            builder.UseQueryTrackingBehavior(trackChanges ? QueryTrackingBehavior.TrackAll : QueryTrackingBehavior.NoTracking);
            foreach (var part in parts)
                part.Options?.Invoke(builder);
            return new SysatoDbContextOptions(builder.Options, parts);
        }

        /// <summary>An int RowVersion property becomes its entity's concurrency token.</summary>
        public SysatoDbContextPart IntRowVersion() => new()
        {
            Entity = entity =>
            {
                var rowVersion = entity.FindProperty("RowVersion");
                if (rowVersion?.ClrType == typeof(int))
                    rowVersion.IsConcurrencyToken = true;
            }
        };

        /// <summary>Maps every non-abstract domain type of the assembly and applies its entity type configurations.</summary>
        public SysatoDbContextPart Domain(Assembly assembly) => new()
        {
            Model = model =>
            {
                foreach (var type in assembly.GetTypes().Where(t => !t.IsAbstract && typeof(DomainEntity).IsAssignableFrom(t)))
                    model.Entity(type);
                model.ApplyConfigurationsFromAssembly(assembly);
            }
        };

        /// <summary>Connects to MySQL or MariaDB with the connection string of that name.</summary>
        public SysatoDbContextPart UseMysql(string name) => new()
        {
            Options = options =>
            {
                var connectionString = configuration.GetConnectionString(name)
                    ?? throw new InvalidOperationException($"No connection string named '{name}'");
                options.UseMySql(connectionString, ServerVersions.GetOrAdd(connectionString, ServerVersion.AutoDetect));
            }
        };
    }

    public class SysatoDbContext(SysatoDbContextOptions options) : DbContext(options.Options)
    {
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            foreach (var part in options.Parts)
                part.Model?.Invoke(modelBuilder);
            foreach (var entity in modelBuilder.Model.GetEntityTypes())
            foreach (var part in options.Parts)
                part.Entity?.Invoke(entity);
        }
    }
}
