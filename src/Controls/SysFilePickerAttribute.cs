/*
 * Describes a property to the dynamic form as a file picker; the client type is a fixed string,
 * and the parameters come from the four settings below whatever property is passed in.
 */
using Sysato.AspNetCore.DynamicForm.Controls;
using Sysato.AspNetCore.DynamicForm;
using Sysato.Module.Sys.Enumerations;
using System.Reflection;

namespace Sysato.Module.Sys.Controls
{
    [AttributeUsage(AttributeTargets.Property)]
    public class SysFilePickerAttribute : ControlAttribute
    {
        public SysFileType FileType { get; set; } = SysFileType.Image;
        public string FileExt { get; set; } = "png,jpg,jpeg,bmp";
        public uint MaxLimit { get; set; } = 1;
        public int FileSize { get; set; } = 5;

        public override string GetClientType(PropertyInfo propertyInfo) => "sys-file-picker";

        public override object GetClientParams(PropertyInfo propertyInfo)
        {
            // Sends only FileType's Id, not the type object itself.
            return new
            {
                fileType = FileType.Id,
                maxLimit = MaxLimit,
                fileExt = FileExt,
                fileSize = FileSize,
            };
        }
    }
}
