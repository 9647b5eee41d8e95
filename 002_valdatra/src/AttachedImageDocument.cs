/*
 * Document attachment whose constructor sets the object name and module caption from resource
 * strings and marks the attached document's base type as an image.
 */
using DevExpress.Xpo;
using valdatra;

internal sealed class AttachedImageDocument : DocumentAttachment
{
    public AttachedImageDocument(MainApplication application)
        : base(application)
    {
        ObjectName = StringResources.hic(-1775817155);
        ModuleCaption = StringResources.hic(-1776150274);
        PripojenyDokumentBaseType = PripojenyDokumentBaseTypeEnum.Image;
    }

    protected override void ReleaseResources(bool disposing)
    {
        base.ReleaseResources(disposing);
    }
}
