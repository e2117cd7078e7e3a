using System.Reflection;

namespace Sysato.AspNetCore
{
    /// <summary>The signed-in user, as the sign-in of the program that loads the module knows it.</summary>
    public class CurrentUser
    {
        public long Id { get; set; }
    }

    /// <summary>Handed in by the program that loads the module; null when nobody is signed in.</summary>
    public interface ICurrentUserProvider
    {
        CurrentUser? GetCurrentUser();
    }
}

namespace Sysato.AspNetCore.Authorization
{
    public interface IAuthorizeService
    {
        Task<IList<string>> GetCurrentUserPermissions();
    }
}

namespace Sysato.AspNetCore.DynamicForm.Controls
{
    /// <summary>Marks a property with the client control that edits it in a dynamic form.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public abstract class ControlAttribute : Attribute
    {
        /// <summary>The name of the control on the client.</summary>
        public abstract string GetClientType(PropertyInfo propertyInfo);

        /// <summary>The settings the client control is given.</summary>
        public abstract object GetClientParams(PropertyInfo propertyInfo);
    }
}

namespace Sysato.Domain
{
    /// <summary>An entity that records an operation done on a business object.</summary>
    public interface IOperationLog;
}
