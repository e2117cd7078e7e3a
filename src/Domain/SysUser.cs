/*
 * Holds a user account and its password handling. ChangePassword draws a new random salt and then
 * stores the PBKDF2 hash; the instance HashPassword joins Name and PasswordSalt into the salt for
 * the static overload; LegacyHashPassword recomputes a single SHA-256 digest for older stored
 * values. CopyFrom and Clone move every profile and password field, with Id and CreatedAt only
 * under copyAll.
 */
namespace Sysato.Module.Sys.Domain
{
    public class SysUser : SysAggregateRoot
    {
        public const string EntityTargetType = "SysUser";

        public void ChangePassword(string rawString)
        {
            // The salt must be set before hashing, since HashPassword reads PasswordSalt; Guid
            // format "N" gives 32 hex characters with no dashes.
            this.PasswordSalt = Guid.NewGuid().ToString("N");
            this.Password = this.HashPassword(rawString);
        }

        public string HashPassword(string rawString)
        {
            // Name is part of the salt, so renaming a user without rehashing makes the stored hash
            // stop matching; a null Name or PasswordSalt joins as an empty string.
            var salt = this.Name + this.PasswordSalt;
            return HashPassword(rawString, salt);
        }

        public static string HashPassword(string rawString, string salt)
        {
            var data = System.Text.Encoding.UTF8.GetBytes(salt);
            // 600000 iterations of HMAC-SHA256 yield 32 bytes, which Base64 turns into a
            // 44-character string.
            var hash = System.Security.Cryptography.Rfc2898DeriveBytes.Pbkdf2(rawString, data, 600000, System.Security.Cryptography.HashAlgorithmName.SHA256, 32);
            return Convert.ToBase64String(hash);
        }

        ///   旧的单次 SHA-256 哈希：只用于校验改用 PBKDF2 之前保存的密码。
        public string LegacyHashPassword(string rawString)
        {
            // The password comes first and is hashed once with the same Name and salt, so checking
            // an old value needs the record's current Name and PasswordSalt.
            var data = System.Text.Encoding.UTF8.GetBytes(rawString + this.Name + this.PasswordSalt);
            return Convert.ToBase64String(System.Security.Cryptography.SHA256.HashData(data));
        }

        public override string GetEntityTargetType() => EntityTargetType;

        #region Properties

        public string Name { get; set; } = null!;
        public string? NickName { get; set; }
        public string? RealName { get; set; }
        public long? RoleId { get; set; }
        public string? Password { get; set; }
        public string? PasswordSalt { get; set; }
        public string? Avatar { get; set; }
        public string? Phone { get; set; }
        public string? Remark { get; set; }
        ///   省或市代码。如果非空，则此用户的业务数据将自动设为此值。
        public string? CityId { get; set; }
        public int Status { get; set; }
        #endregion

        public void CopyFrom(SysUser other, bool copyAll = false)
        {
            this.Name = other.Name;
            this.NickName = other.NickName;
            this.RealName = other.RealName;
            this.RoleId = other.RoleId;
            this.Password = other.Password;
            this.PasswordSalt = other.PasswordSalt;
            this.Avatar = other.Avatar;
            this.Phone = other.Phone;
            this.Remark = other.Remark;
            this.CityId = other.CityId;
            this.Status = other.Status;

            if (copyAll)
            {
                this.Id = other.Id;
                this.CreatedAt = other.CreatedAt;
            }
        }

        public SysUser Clone(bool copyAll = false)
        {
            var clone = new SysUser()
            {
                Name = this.Name,
                NickName = this.NickName,
                RealName = this.RealName,
                RoleId = this.RoleId,
                Password = this.Password,
                PasswordSalt = this.PasswordSalt,
                Avatar = this.Avatar,
                Phone = this.Phone,
                Remark = this.Remark,
                CityId = this.CityId,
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
