namespace Sysato.Module.Sys
{
    /// <summary>
    /// Root menu codes. Stored menu data refers to these strings, so renaming one detaches its menu
    /// tree.
    /// </summary>
    public class SysMenus
    {
        /// <summary>
        /// 系统设置
        /// </summary>
        public const string RootSys = "sys";

        /// <summary>
        /// 系统监控
        /// </summary>
        public const string RootMonitoring = "monitoring";

        /// <summary>
        /// 内容管理
        /// </summary>
        public const string RootContent = "content";
    }
}
