/*
 * Places one widget on a page: SysPageId holds the page's Id, WidgetName and LocatedIn are
 * required strings, WidgetSetting holds the configuration as text, and Status and SortIndex are
 * plain numbers. CopyFrom and Clone move all seven fields, and Id and CreatedAt only with copyAll.
 */
namespace Sysato.Module.Sys.Domain
{
    public class SysPageWidget : SysAggregateRoot
    {
        public const string EntityTargetType = "SysPageWidget";
        public override string GetEntityTargetType() => EntityTargetType;

        #region Properties

        public long SysPageId { get; set; }
        public string? Label { get; set; }
        /// <summary>
        /// 小部件的配置
        /// </summary>
        public string? WidgetSetting { get; set; }
        /// <summary>
        /// 小部件的唯一标识
        /// </summary>
        public string WidgetName { get; set; } = null!;
        /// <summary>
        /// 显示位置
        /// </summary>
        public string LocatedIn { get; set; } = null!;

        public int Status { get; set; }
        public int SortIndex { get; set; }
        #endregion

        /// <summary>
        /// Because SysPageId is copied too, a widget updated this way ends up on the source
        /// widget's page; to place it elsewhere, set SysPageId afterwards.
        /// </summary>
        public void CopyFrom(SysPageWidget other, bool copyAll = false)
        {
            this.SysPageId = other.SysPageId;
            this.Label = other.Label;
            this.WidgetSetting = other.WidgetSetting;
            this.WidgetName = other.WidgetName;
            this.LocatedIn = other.LocatedIn;
            this.Status = other.Status;
            this.SortIndex = other.SortIndex;

            if (copyAll)
            {
                this.Id = other.Id;
                this.CreatedAt = other.CreatedAt;
            }
        }

        /// <summary>
        /// With copyAll false the clone keeps the new object's own Id and CreatedAt, while every
        /// widget field, page link included, matches this one.
        /// </summary>
        public SysPageWidget Clone(bool copyAll = false)
        {
            var clone = new SysPageWidget()
            {
                SysPageId = this.SysPageId,
                Label = this.Label,
                WidgetSetting = this.WidgetSetting,
                WidgetName = this.WidgetName,
                LocatedIn = this.LocatedIn,
                Status = this.Status,
                SortIndex = this.SortIndex,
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
