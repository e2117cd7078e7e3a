// Stand-in for the Moonlit framework's domain types (Moonlit.Domain): only the members the module calls.
namespace Moonlit.Domain
{
    /// <summary>The base of every class that the data context maps.</summary>
    public abstract class DomainEntity;

    public interface IKeyObject<TKey>
    {
        TKey Id { get; set; }
    }

    public interface ICreatedAt
    {
        DateTime CreatedAt { get; set; }
    }

    /// <summary>An entity that is marked deleted rather than removed.</summary>
    public interface IDeleteableEntity
    {
        bool IsDeleted { get; set; }
    }

    /// <summary>A closed set of named values, each with an id stored in the database.</summary>
    public abstract class Enumeration(int id, string name)
    {
        public int Id { get; } = id;
        public string Name { get; } = name;

        public override string ToString() => Name;

        public static explicit operator int(Enumeration value) => value.Id;
    }

    /// <summary>The enumeration is also kept as a dictionary.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DictAttribute : Attribute;

    /// <summary>The display style of an enumeration value's dictionary item.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class DictItemAttribute(string tagStyle) : Attribute
    {
        public string TagStyle { get; } = tagStyle;
    }
}
