/*
 * Draws combo box items itself in fixed-height owner-draw mode. Each item is expected to be a
 * NamedCounter, whose count selects an image index in the attached ImageList that is drawn before
 * its name; a count of -1 draws only the name. The control disposes the ImageList together with
 * itself.
 */
using System.Windows.Forms;
using System.Drawing;
using System;

sealed class OwnerDrawComboBox : ComboBox 
{
    ImageList _imageList;

    public OwnerDrawComboBox() 
    {
        this.DrawMode = DrawMode.OwnerDrawFixed;
    }

    public ImageList GetImageList() 
    {
        return _imageList;
    }

    public void SetImageList(ImageList value) 
    {
        _imageList = value;
    }

    protected override void Dispose(bool disposing) 
    {
        if((disposing == true) && (_imageList != null)) 
        {
            _imageList.Dispose();
            _imageList = null;
        }
        base.Dispose(disposing);
    }

    protected override void OnDrawItem(DrawItemEventArgs ev) 
    {
        ev.DrawBackground();
        ev.DrawFocusRectangle();

        // The image list is read outside the try, so it must be set before any item is drawn.
        Size imageSize = _imageList.ImageSize;
        Rectangle bounds = ev.Bounds;

        try 
        {
            NamedCounter DrawItem = (NamedCounter)this.Items[ev.Index];

            if(DrawItem.GetCount() != -1) 
            {
                _imageList.Draw(ev.Graphics, bounds.Left, bounds.Top, DrawItem.GetCount());
                ev.Graphics.DrawString(DrawItem.GetName(), ev.Font, new SolidBrush(ev.ForeColor),
                                       bounds.Left + (float)imageSize.Width, bounds.Top);
            } 
            else 
            {
                ev.Graphics.DrawString(DrawItem.GetName(), ev.Font, new SolidBrush(ev.ForeColor), bounds.Left, bounds.Top);
            }
        } 
        catch 
        {
            // A failed cast for a non-NamedCounter item, or Items[-1] when the edit area is drawn
            // with no selection, lands here and draws plain text instead.
            if (ev.Index != -1)
            {
                ev.Graphics.DrawString(this.Items[ev.Index].ToString(), ev.Font, new SolidBrush(ev.ForeColor), bounds.Left, bounds.Top);
            }
            else
            {
                ev.Graphics.DrawString(this.Text, ev.Font, new SolidBrush(ev.ForeColor), bounds.Left, bounds.Top);
            }
        }
        base.OnDrawItem(ev);
    }
}
