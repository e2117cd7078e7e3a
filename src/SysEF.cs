/*
 * Sets up read-only data access for the sys module: a DbContext built from the "sys" MySQL
 * configuration and the domain assembly of SysUser, plus a generic query class that implements
 * ISysQuery<T>. Queries are built without change tracking. Entities that implement
 * IDeleteableEntity are filtered to IsDeleted == false before callers see them.
 * SysApplicationSetup registers the context with the service collection at boot.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Sysato.EntityFramework;
using Sysato.Module.Sys.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Moonlit.Boot;
using Moonlit.Data;
using Moonlit.DependencyInjection;
using Moonlit.Domain;
using Moonlit.Linq.Expressions;

// 为sys定制
namespace Sysato.Module.Sys
{
    // 只读上下文
    public class SysDbContextReadonly : SysatoDbContext
    {
        public SysDbContextReadonly(SysatoDbContextOptionsBuilder<SysDbContextReadonly> builder) : base(
            builder.CreateOptions(
                false
                , builder.IntRowVersion()
                , builder.Domain(typeof(SysUser).Assembly)
                , builder.UseMysql("sys")
            )
        )
        {
        }
    }

    // 只读查询
    public class SysEFQueryBase<TEntity> : ISysQuery<TEntity>, ITransientDependency where TEntity : SysAggregateRoot
    {
#nullable disable
        private DbContext Context => _dbContext;          // 上下文只读!!!
        private SysDbContextReadonly _dbContext;
#nullable restore

        public SysEFQueryBase(SysDbContextReadonly dbContext)
        {
            this._dbContext = dbContext;
        }

        #region Non-Public Members
        protected virtual IQueryable<TEntity> GetEntities()
        {
            var entities = Table;
            // The filter names the property as the string "IsDeleted", so any IDeleteableEntity
            // queried here needs a bool property of that name for the expression to build.
            if (typeof(IDeleteableEntity).GetTypeInfo().IsAssignableFrom(typeof(TEntity))) //如果查询的是可删除对象，则附加查询未删除的
            {
                var whereExpression = ExpressionUtility.Equals<TEntity, bool>("IsDeleted", false);
                entities = entities.Where(whereExpression);
            }
            return entities;
        }
        #endregion

        /// <summary>
        /// With AsNoTracking, returned entities are not change-tracked, so edits to them are not
        /// saved through this context.
        /// </summary>
        private IQueryable<TEntity> Table => Context.Set<TEntity>().AsNoTracking()/*只读查询：禁用change track*/;

        /// <summary>
        /// propertySelectors 表示相关的属性
        /// 可以这样用： _FlowQuery.GetQuery(d => d.FlowAttributes, d => d.FlowActivities, d => d.Transitions)
        /// </summary>
        /// <param name="propertySelectors"></param>
        /// <returns></returns>
        public virtual IQueryable<TEntity> GetQuery(params Expression<Func<TEntity, object>>[] propertySelectors)
        {
            var query = GetEntities();
            // Each selector adds one Include for eager loading of that navigation. With no
            // selectors, the soft-delete-filtered base query is returned unchanged.
            foreach (var propertySelector in propertySelectors)
            {
                query = query.Include(propertySelector);
            }

            return query;
        }
    }

    /// <summary>
    /// The generic query's constraint requires this base, which supplies the long Id that lookups
    /// such as role-by-id rely on and a CreatedAt timestamp.
    /// </summary>
    public abstract class SysAggregateRoot : DomainEntity, IKeyObject<long>, ICreatedAt
    {
        /// <summary>
        /// 获取通知目标类型
        /// </summary>
        /// <returns>如果当前实体不是通知源，返回空字符串</returns>
        public abstract string GetEntityTargetType();

        public long Id { get; set; }
        public DateTime CreatedAt { get; set; }
    }

    public class SysApplicationSetup : IApplicationSetup
    {
        public void Setup(IBootSetupContext context)
        {
            context.Services
                .AddDbContext<SysDbContextReadonly>();
        }
    }
}
