/*
 * Holds a permission node: an optional ParentId, name, module, title, remark, numeric type and
 * status, system and hidden flags, and a sort position. CopyFrom overwrites these ten fields on an
 * existing permission and Clone builds a new one with them; only copyAll also moves Id and
 * CreatedAt.
 */
namespace Sysato.Module.Sys.Domain
{
    public class SysPermission : SysAggregateRoot
    {
        public const string EntityTargetType = "SysPermission";
        public override string GetEntityTargetType() => EntityTargetType;

        #region Properties

        /// <summary>
        /// ParentId is nullable, so a permission may have no parent; nothing here checks that the
        /// parent exists or that the links form no cycle.
        /// </summary>
        public long? ParentId { get; set; }
        public string? Name { get; set; }
        public string? Module { get; set; } // 当系统级时，会显示此字段
        public string? Title { get; set; }
        public string? Remark { get; set; }
        public int Type { get; set; }
        public bool IsSystem { get; set; }
        public bool IsHidden { get; set; }
        public int SortIndex { get; set; }
        public int Status { get; set; }
        #endregion

        /// <summary>
        /// Because ParentId is copied, the target sits under the same parent as other unless it is
        /// changed afterwards.
        /// </summary>
        public void CopyFrom(SysPermission other, bool copyAll = false)
        {
            this.ParentId = other.ParentId;
            this.Name = other.Name;
            this.Module = other.Module;
            this.Title = other.Title;
            this.Remark = other.Remark;
            this.Type = other.Type;
            this.IsSystem = other.IsSystem;
            this.IsHidden = other.IsHidden;
            this.SortIndex = other.SortIndex;
            this.Status = other.Status;

            if (copyAll)
            {
                this.Id = other.Id;
                this.CreatedAt = other.CreatedAt;
            }
        }

        /// <summary>
        /// Id and CreatedAt keep the parameterless constructor's values unless copyAll is true.
        /// </summary>
        public SysPermission Clone(bool copyAll = false)
        {
            var clone = new SysPermission()
            {
                ParentId = this.ParentId,
                Name = this.Name,
                Module = this.Module,
                Title = this.Title,
                Remark = this.Remark,
                Type = this.Type,
                IsSystem = this.IsSystem,
                IsHidden = this.IsHidden,
                SortIndex = this.SortIndex,
                Status = this.Status,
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
