/*
 * Gives an IQueryable over an entity type, taking any number of property selector expressions.
 */
using System.Linq.Expressions;

namespace Sysato.Module.Sys
{
    public interface ISysQuery<TEntity> where TEntity : SysAggregateRoot
    {
        IQueryable<TEntity> GetQuery(params Expression<Func<TEntity, object>>[] propertySelectors);
    }
}
