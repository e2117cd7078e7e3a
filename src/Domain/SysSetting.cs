/*
 * Holds one key/value setting with a label, an IsFront flag and a description. CopyFrom overwrites
 * those five fields and Clone creates a new setting with them; Id and CreatedAt follow only when
 * copyAll is set.
 */
namespace Sysato.Module.Sys.Domain
{
    public class SysSetting : SysAggregateRoot
    {
        public const string EntityTargetType = "SysSetting";
        public override string GetEntityTargetType() => EntityTargetType;

        #region Properties

        /// <summary>
        /// Key and Value are both nullable and copied as is; nothing here requires a key or checks
        /// it for duplicates.
        /// </summary>
        public string? Key { get; set; }
        public string? Value { get; set; }
        public string? Label { get; set; }
        /// <summary>
        /// 是否是前端配置（为了可以分离出来，供前端拉取）
        /// </summary>
        public bool IsFront { get; set; }
        /// <summary>
        /// 1: 是否以权限为基础的配置，值为role:1的形式
        /// </summary>
        public string? Description { get; set; }
        #endregion
        public void CopyFrom(SysSetting other, bool copyAll = false)
        {
            this.Key = other.Key;
            this.Value = other.Value;
            this.Label = other.Label;
            this.IsFront = other.IsFront;
            this.Description = other.Description;

            if (copyAll)
            {
                this.Id = other.Id;
                this.CreatedAt = other.CreatedAt;
            }
        }

        /// <summary>
        /// The clone keeps IsFront, so a copied front-end setting stays marked as front-end.
        /// </summary>
        public SysSetting Clone(bool copyAll = false)
        {
            var clone = new SysSetting()
            {
                Key = this.Key,
                Value = this.Value,
                Label = this.Label,
                IsFront = this.IsFront,
                Description = this.Description,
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
