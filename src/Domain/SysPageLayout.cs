/*
 * Describes a page layout: a required label, a WidgetContainers string, a Layout string and a
 * status. CopyFrom and Clone carry these four fields between instances and add Id and CreatedAt
 * only when copyAll is set.
 */
namespace Sysato.Module.Sys.Domain
{
    public class SysPageLayout : SysAggregateRoot
    {
        public const string EntityTargetType = "SysPageLayout";
        public override string GetEntityTargetType() => EntityTargetType;

        #region Properties

        public string Label { get; set; } = null!;
        /// <summary>
        /// 此模版的所有容器
        /// </summary>
        public string? WidgetContainers { get; set; }
        public string? Layout { get; set; }

        public int Status { get; set; }
        #endregion

        /// <summary>
        /// WidgetContainers and Layout are copied as whole strings; nothing here checks that they
        /// agree with each other.
        /// </summary>
        public void CopyFrom(SysPageLayout other, bool copyAll = false)
        {
            this.Label = other.Label;
            this.WidgetContainers = other.WidgetContainers;
            this.Layout = other.Layout;
            this.Status = other.Status;

            if (copyAll)
            {
                this.Id = other.Id;
                this.CreatedAt = other.CreatedAt;
            }
        }

        /// <summary>
        /// Creates a separate SysPageLayout, so later property changes on the clone do not affect
        /// this one.
        /// </summary>
        public SysPageLayout Clone(bool copyAll = false)
        {
            var clone = new SysPageLayout()
            {
                Label = this.Label,
                WidgetContainers = this.WidgetContainers,
                Layout = this.Layout,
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
