/*
 * Stores a named SVG icon: Name, the SVG markup in Data, and a Remark. CopyFrom and Clone move
 * these three fields between instances, plus Id and CreatedAt when copyAll is true.
 */
namespace Sysato.Module.Sys.Domain
{
    public class SysSvgIcon : SysAggregateRoot
    {
        public const string EntityTargetType = "SysSvgIcon";
        public override string GetEntityTargetType() => EntityTargetType;

        #region Properties

        /// <summary>
        /// 图标英文名（唯一，为了方便在代码中引用）
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Svg内容
        /// </summary>
        public string? Data { get; set; }
        /// <summary>
        /// 系统备注。
        /// </summary>
        public string Remark { get; set; }

        #endregion
        /// <summary>
        /// Name is copied unchanged, so a copy carries the same name as the source; nothing here
        /// keeps names unique.
        /// </summary>
        public void CopyFrom(SysSvgIcon other, bool copyAll = false)
        {
            this.Name = other.Name;
            this.Data = other.Data;
            this.Remark = other.Remark;

            if (copyAll)
            {
                this.Id = other.Id;
                this.CreatedAt = other.CreatedAt;
            }
        }

        /// <summary>
        /// Data is passed on as the same string, so the SVG text is not re-read or checked.
        /// </summary>
        public SysSvgIcon Clone(bool copyAll = false)
        {
            var clone = new SysSvgIcon()
            {
                Name = this.Name,
                Data = this.Data,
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
