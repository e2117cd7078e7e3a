/*
 * Holds a province record with a code, a name and a status. CopyFrom overwrites those three
 * fields, and Clone creates a new province with them through the explicit parameterless
 * constructor; Id and CreatedAt are carried only with copyAll.
 */
namespace Sysato.Module.Sys.Domain
{
    public class SysProvince : SysAggregateRoot
    {
        /// <summary>
        /// 实体的对照类型
        /// </summary>
        public const string EntityTargetType = "SysProvince";
        public override string GetEntityTargetType() => EntityTargetType;

        #region Properties

        /// <summary>
        /// 代码
        /// </summary>
        public string? Code { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string? Name { get; set; }
        public int Status { get; set; }
        /// <summary>
        /// The body sets nothing; Clone relies on this constructor to create the copy.
        /// </summary>
        public SysProvince() { }

        #endregion

        public void CopyFrom(SysProvince other, bool copyAll = false)
        {
            this.Code = other.Code;
            this.Name = other.Name;
            this.Status = other.Status;
            // Code is copied as is, so two provinces may end up with the same code; nothing here
            // keeps codes unique.
            if (copyAll)
            {
                this.Id = other.Id;
                this.CreatedAt = other.CreatedAt;
            }
        }

        public SysProvince Clone(bool copyAll = false)
        {
            var clone = new SysProvince()
            {
                Code = this.Code,
                Name = this.Name,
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
