/*
 * Describes a page with a required label, an optional code, a setting string, an optional LayoutId
 * and a status number. CopyFrom overwrites these five fields on an existing page and Clone puts
 * them into a new one; Id and CreatedAt are included only when copyAll is true.
 */
namespace Sysato.Module.Sys.Domain
{
    public class SysPage : SysAggregateRoot
    {
        public const string EntityTargetType = "SysPage";
        public override string GetEntityTargetType() => EntityTargetType;

        #region Properties

        public string Label { get; set; } = null!;
        public string? Code { get; set; }
        public string? Setting { get; set; }

        /// <summary>
        /// LayoutId is nullable, so a page can exist without a layout; both copy methods pass a
        /// null through unchanged.
        /// </summary>
        public long? LayoutId { get; set; }
        public int Status { get; set; }
        #endregion

        public void CopyFrom(SysPage other, bool copyAll = false)
        {
            this.Label = other.Label;
            this.Code = other.Code;
            this.Setting = other.Setting;
            this.LayoutId = other.LayoutId;
            this.Status = other.Status;
            if (copyAll)
            {
                this.Id = other.Id;
                this.CreatedAt = other.CreatedAt;
            }
        }

        public SysPage Clone(bool copyAll = false)
        {
            var clone = new SysPage()
            {
                Label = this.Label,
                Code = this.Code,
                Setting = this.Setting,
                LayoutId = this.LayoutId,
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
