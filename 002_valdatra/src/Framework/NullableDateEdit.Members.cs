// NullableDateEdit's members under the other names its callers use (the designer code of several
// forms); each one hands on to the member of NullableDateEdit.cs / NullableDateEdit.Values.cs.
using System;
using DevExpress.XtraEditors.Repository;

public sealed partial class NullableDateEdit
{
    public RepositoryItemDateEdit GetProperties() { return Properties; }
    public DateTime DateTimeValue { get { return DateValue; } set { DateValue = value; } }
    public bool UseDefaultValue { get { return IsRequired; } set { IsRequired = value; } }
    public bool UseNullValue { get { return IsRequired; } set { IsRequired = value; } }
    public object DefaultValue { get { return BoundValue; } set { BoundValue = value; } }
    public object LinkedValue { get { return BoundValue; } set { BoundValue = value; } }
}
