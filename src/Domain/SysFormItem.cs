/*
 * Holds one field definition of a form: name, label, control type and parameters, validation,
 * layout span and position, tied to a form and optionally a group. CopyFrom overwrites an existing
 * item from another, and Clone builds a new item from this one. Both move the same fourteen
 * fields, and both carry the identity fields Id and CreatedAt only when copyAll is set.
 */
namespace Sysato.Module.Sys.Domain;

public class SysFormItem : SysAggregateRoot
{
    public const string EntityTargetType = "SysFormItem";
    public override string GetEntityTargetType() => EntityTargetType;

    /// <summary>
    /// 字段名
    /// </summary>
    public string? Name { get; set; } = null!;

    public long FormId { get; set; }

    public long? FormGroupId { get; set; }

    public bool Required { get; set; }

    public string? ValidationRules { get; set; }

    public int Span { get; set; }

    public bool IsCustom { get; set; }

    /// <summary>
    /// 标签文本
    /// </summary>
    public string? Label { get; set; }

    public string? ValueFormat { get; set; }

    /// <summary>
    /// 控件类型
    /// </summary>
    public string? ControlType { get; set; }
    public string? ControlParams { get; set; } = null!;

    public int SortIndex { get; set; }
    public bool IsUserChanged { get; set; }
    public string? Editable { get; set; }

    /// <summary>
    /// By default this item's Id and CreatedAt stay untouched, so the target keeps its own identity
    /// while taking the other's content. With copyAll it takes those two as well, but no other
    /// inherited members are copied.
    /// </summary>
    public void CopyFrom(SysFormItem other, bool copyAll = false)
    {
        this.Name = other.Name;
        this.FormId = other.FormId;
        this.FormGroupId = other.FormGroupId;
        this.Required = other.Required;
        this.ValidationRules = other.ValidationRules;
        this.Span = other.Span;
        this.IsCustom = other.IsCustom;
        this.Label = other.Label;
        this.ValueFormat = other.ValueFormat;
        this.ControlType = other.ControlType;
        this.ControlParams = other.ControlParams;
        this.SortIndex = other.SortIndex;
        this.IsUserChanged = other.IsUserChanged;
        this.Editable = other.Editable;

        if (copyAll)
        {
            this.Id = other.Id;
            this.CreatedAt = other.CreatedAt;
        }
    }

    /// <summary>
    /// Without copyAll, the clone's Id and CreatedAt stay as the parameterless constructor leaves
    /// them.
    /// </summary>
    public SysFormItem Clone(bool copyAll = false)
    {
        var clone = new SysFormItem()
        {
            Name = this.Name,
            FormId = this.FormId,
            FormGroupId = this.FormGroupId,
            Required = this.Required,
            ValidationRules = this.ValidationRules,
            Span = this.Span,
            IsCustom = this.IsCustom,
            Label = this.Label,
            ValueFormat = this.ValueFormat,
            ControlType = this.ControlType,
            ControlParams = this.ControlParams,
            SortIndex = this.SortIndex,
            IsUserChanged = this.IsUserChanged,
            Editable = this.Editable,
        };
        if (copyAll)
        {
            clone.Id = this.Id;
            clone.CreatedAt = this.CreatedAt;
        }
        return clone;
    }
}
