namespace Sysato.Module.Sys
{
    /// <summary>
    /// Dictionary codes looked up through SysDictQuery. They must match the dictionary Code values
    /// stored in the database.
    /// </summary>
    public class NonSysDictNames
    {
        /// <summary>
        /// 系统消息类型
        /// </summary>
        public const string SysUserMessageType = "sys_user_message_type";

        /// <summary>
        /// 地区使用范围
        /// </summary>
        public const string SysRegionUsageScope = "sys_region_usage_scope";

        /// <summary>
        /// 验证码表单类型
        /// </summary>
        public const string SysLoginCaptchaType = "sys_login_captcha_type";
    }
}
