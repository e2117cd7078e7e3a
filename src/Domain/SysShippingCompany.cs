/*
 * Holds a shipping company's required name and an enabled flag. CopyFrom overwrites both on an
 * existing instance and Clone builds a new one with them; Id and CreatedAt are copied only when
 * copyAll is true.
 */
namespace Sysato.Module.Sys.Domain
{
    public class SysShippingCompany : SysAggregateRoot
    {
        public const string EntityTargetType = "SysShippingCompany";
        public override string GetEntityTargetType() => EntityTargetType;

        #region Properties

        public string Name { get; set; } = null!;
        public bool IsEnabled { get; set; }
        #endregion
        public void CopyFrom(SysShippingCompany other, bool copyAll = false)
        {
            this.Name = other.Name;
            this.IsEnabled = other.IsEnabled;

            if (copyAll)
            {
                this.Id = other.Id;
                this.CreatedAt = other.CreatedAt;
            }
        }

        /// <summary>
        /// Without copyAll, the clone shares name and enabled state but not the record's identity.
        /// </summary>
        public SysShippingCompany Clone(bool copyAll = false)
        {
            var clone = new SysShippingCompany()
            {
                Name = this.Name,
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
