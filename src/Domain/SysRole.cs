/*
 * Holds a role with a name, a code, a permission string and an enabled flag. CopyFrom and Clone
 * pass these four fields between instances, and Id and CreatedAt as well only when copyAll is
 * true.
 */
namespace Sysato.Module.Sys.Domain
{
    public class SysRole : SysAggregateRoot
    {
        public const string EntityTargetType = "SysRole";
        public override string GetEntityTargetType() => EntityTargetType;

        #region Properties

        public string? Name { get; set; }
        public string? Code { get; set; }

        /// <summary>
        /// 权限
        /// </summary>
        public string? Permission { get; set; }
        public bool IsEnabled { get; set; }
        #endregion
        public void CopyFrom(SysRole other, bool copyAll = false)
        {
            this.Name = other.Name;
            this.Code = other.Code;
            this.Permission = other.Permission;
            this.IsEnabled = other.IsEnabled;
            if (copyAll)
            {
                this.Id = other.Id;
                this.CreatedAt = other.CreatedAt;
            }
        }

        /// <summary>
        /// Without copyAll the clone has the same permissions and code but the constructor's own
        /// Id.
        /// </summary>
        public SysRole Clone(bool copyAll = false)
        {
            var clone = new SysRole()
            {
                Name = this.Name,
                Code = this.Code,
                Permission = this.Permission,
                IsEnabled = this.IsEnabled,
            };
            if (copyAll)
            {
                clone.Id = this.Id;
                clone.CreatedAt = this.CreatedAt;
            }

            return clone;
        }
    }
}
