namespace valdatra
{
    // TargetAddressEditor is written in CustomFieldsEditor.cs; this part gives its resources
    // (TargetAddressEditor.resx) a file of the form's name, so they are embedded under the form's name.
    internal sealed partial class TargetAddressEditor
    {
    }
}
