/*
 * Holds one navigation entry: name and title, a parent link, routing data (path, component, query,
 * frame flag), a numeric type and status, a permissions string, an icon and display flags.
 * CopyFrom and Clone move the same seventeen fields between instances, and Id and CreatedAt go
 * along only when copyAll is true.
 */
namespace Sysato.Module.Sys.Domain
{
    public class SysMenu : SysAggregateRoot
    {
        public const string EntityTargetType = "SysMenu";
        public override string GetEntityTargetType() => EntityTargetType;

        #region Properties

        public string Name { get; set; }
        public string? Module { get; set; } // 当系统级菜单时，会显示此字段
        public string Title { get; set; }

        /// <summary>
        /// ParentId and ParentName are separate properties that nothing in this class keeps in
        /// agreement, so a change to one needs a matching change to the other.
        /// </summary>
        public long? ParentId { get; set; }
        public string ParentName { get; set; }
        public string? Path { get; set; }
        public string? Component { get; set; }
        public string? Query { get; set; }
        public bool IsFrame { get; set; }


        /// <summary>
        /// 1菜单 2目录 3按钮
        /// </summary>
        public int Type { get; set; }

        public string? Perms { get; set; }


        ///   状态 0正常 1禁用
        public int Status { get; set; }

        public string Icon { get; set; }

        public bool IsSystem { get; set; }


        public bool IsHidden { get; set; }

        /// <summary>
        /// 显示顺序
        /// </summary>
        public int? SortIndex { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string? Remark { get; set; }

        #endregion

        /// <summary>
        /// Overwrites every field of this menu from other, ParentId and ParentName included; Id and
        /// CreatedAt are replaced only with copyAll, so by default the target keeps its identity.
        /// </summary>
        public void CopyFrom(SysMenu other, bool copyAll = false)
        {
            this.Name = other.Name;
            this.Module = other.Module;
            this.Title = other.Title;
            this.ParentId = other.ParentId;
            this.ParentName = other.ParentName;
            this.Path = other.Path;
            this.Component = other.Component;
            this.Query = other.Query;
            this.IsFrame = other.IsFrame;
            this.Type = other.Type;
            this.Perms = other.Perms;
            this.Status = other.Status;
            this.Icon = other.Icon;
            this.IsSystem = other.IsSystem;
            this.IsHidden = other.IsHidden;
            this.SortIndex = other.SortIndex;
            this.Remark = other.Remark;

            if (copyAll)
            {
                this.Id = other.Id;
                this.CreatedAt = other.CreatedAt;
            }
        }

        /// <summary>
        /// Builds a fresh SysMenu through the parameterless constructor; without copyAll its Id and
        /// CreatedAt are whatever that constructor leaves.
        /// </summary>
        public SysMenu Clone(bool copyAll = false)
        {
            var clone = new SysMenu()
            {
                Name = this.Name,
                Module = this.Module,
                Title = this.Title,
                ParentId = this.ParentId,
                ParentName = this.ParentName,
                Path = this.Path,
                Component = this.Component,
                Query = this.Query,
                IsFrame = this.IsFrame,
                Type = this.Type,
                Perms = this.Perms,
                Status = this.Status,
                Icon = this.Icon,
                IsSystem = this.IsSystem,
                IsHidden = this.IsHidden,
                SortIndex = this.SortIndex,
                Remark = this.Remark,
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
