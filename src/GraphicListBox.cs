/*
 * Draws a list box whose rows can show an image from an attached ImageList before their text. The
 * constructor switches the box to owner-drawn fixed-height rows, so OnDrawItem paints each row
 * from the GListBoxItem's text and image index.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SELNEVIK
{
    public class GraphicListBox: ListBox
    {
        ImageList _myImageList = null;

        public GraphicListBox()
        {
            // Without owner-draw mode the base ListBox paints rows itself and OnDrawItem is never
            // called.
            this.DrawMode = DrawMode.OwnerDrawFixed;
        }
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            e.DrawFocusRectangle();
            GListBoxItem gl_item;
            Rectangle item_point = e.Bounds;
            // This size only shifts text past the image; with no ImageList it is zero.
            Size img_sz = _myImageList!=null ? _myImageList.ImageSize : new Size();
            if (Items.Count > 0)
                try
                {
                    // A non-GListBoxItem gives null here, so reading ImageIndex throws and the
                    // catch paints the item's ToString() text instead.
                    gl_item = Items[e.Index] as GListBoxItem;
                    if (gl_item.ImageIndex != -1)
                    {
                        this.ImageList.Draw(e.Graphics, item_point.Left, item_point.Top, gl_item.ImageIndex);
                        // E.g. with 16x16 images and bounds at x=0, the image covers x 0 to 15 and
                        // the text starts at x=16.
                        e.Graphics.DrawString(gl_item.Text, e.Font, new SolidBrush(e.ForeColor), item_point.Left + img_sz.Width, item_point.Top);
                    }
                    else
                        e.Graphics.DrawString(gl_item.Text, e.Font, new SolidBrush(e.ForeColor), item_point.Left, item_point.Top);
                }
                catch
                {
                    // handle the exception
                    if (e.Index != -1)
                        e.Graphics.DrawString(Items[e.Index].ToString(), e.Font, new SolidBrush(e.ForeColor), item_point.Left, item_point.Top);
                    else
                        e.Graphics.DrawString(this.Text, e.Font, new SolidBrush(e.ForeColor), item_point.Left, item_point.Top);
                }
            // Raises the DrawItem event after this painting.
            base.OnDrawItem(e);
        }
        public ImageList ImageList
        {
            get { return _myImageList; }
            set { _myImageList = value; }
        }
    }

    /// <summary>
    /// An entry of GraphicListBox: its text and the index of its image in the list box's
    /// ImageList, -1 for none.
    /// </summary>
    public class GListBoxItem
    {
        private string _text;
        private int _imageIndex;

        public GListBoxItem(string text, int imageIndex)
        {
            _text = text;
            _imageIndex = imageIndex;
        }
        public string Text
        {
            get { return _text; }
        }
        public int ImageIndex
        {
            get { return _imageIndex; }
        }
        public override string ToString()
        {
            return _text;
        }
    }
}
