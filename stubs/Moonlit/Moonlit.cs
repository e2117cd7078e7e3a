// Stand-in for the Moonlit framework's core types (Moonlit, Moonlit.Messaging, Moonlit.Utility,
// Moonlit.Linq.Expressions, Moonlit.DependencyInjection): only the members the module calls.
using System.Linq.Expressions;

namespace Moonlit
{
    /// <summary>The stable name other services know a type by.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TypeAliasAttribute(string alias) : Attribute
    {
        public string Alias { get; } = alias;
    }

    /// <summary>A rule broken by the caller's input; its message is meant for the user.</summary>
    public class MoonlitValidationException(string message) : Exception(message);
}

namespace Moonlit.Messaging
{
    /// <summary>The bus topic a message type is published on.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TopicAttribute(string name) : Attribute
    {
        public string Name { get; } = name;
    }
}

namespace Moonlit.DependencyInjection
{
    /// <summary>The host registers the class with a transient lifetime.</summary>
    public interface ITransientDependency;

    /// <summary>The host registers the class with a scoped lifetime.</summary>
    public interface IScopedDependency;
}

namespace Moonlit.Utility
{
    public static class StringExtensions
    {
        public static bool EqualsIgnoreCase(this string? value, string? other) =>
            string.Equals(value, other, StringComparison.OrdinalIgnoreCase);
    }
}

namespace Moonlit.Linq.Expressions
{
    public static class ExpressionUtility
    {
        /// <summary>Builds <c>x => x.propertyName == value</c>.</summary>
        public static Expression<Func<TEntity, bool>> Equals<TEntity, TValue>(string propertyName, TValue value)
        {
            var x = Expression.Parameter(typeof(TEntity), "x");
            var body = Expression.Equal(Expression.Property(x, propertyName), Expression.Constant(value, typeof(TValue)));
            return Expression.Lambda<Func<TEntity, bool>>(body, x);
        }
    }
}

namespace Moonlit.Data
{
    // The module imports this namespace and uses nothing from it; a namespace exists only with a type.
    internal static class NamespaceAnchor;
}

namespace Moonlit.Domain.Services
{
    // The module imports this namespace and uses nothing from it; a namespace exists only with a type.
    internal static class NamespaceAnchor;
}
