/*
 * A PictureBox that does its own painting whenever Image is set. It draws the image through
 * ImageAttributes with one colour keyed out, so pixels of that colour show what lies behind them.
 * GetImageBounds recreates the placement of the stretch, centre and zoom size modes, and places
 * every other mode at the top left in the image's own size. With no image, the base painting runs
 * as usual.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace AlraLio.UI.Scalable.Control
{
    /// <summary>
    /// A picture box that draws its image with TransparentColor keyed out.
    /// </summary>
    public class ScalablePictureBox : PictureBox
    {
        #region members
        /// <summary>
        /// Until TransparentColor is set, pure red is the colour that gets keyed out.
        /// </summary>
        private System.Drawing.Color m_transparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
        #endregion

        /// <summary>
        /// The colour of the image that is drawn as transparent.
        /// </summary>
        public System.Drawing.Color TransparentColor
        {
            set
            {
                m_transparentColor = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            Image image = Image;
            if (image == null)
            {
                base.OnPaint(pe);
                return;
            }

            using (var attributes = new ImageAttributes())
            {
                // Because the low and high keys are the same colour, only that exact colour
                // becomes transparent.
                attributes.SetColorKey(m_transparentColor, m_transparentColor);
                // The whole source image is drawn scaled into the rectangle GetImageBounds
                // computes.
                pe.Graphics.DrawImage(image, GetImageBounds(image.Size), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            }
        }

        private Rectangle GetImageBounds(Size imageSize)
        {
            Size client = ClientSize;
            switch (SizeMode)
            {
                case PictureBoxSizeMode.StretchImage:
                    return new Rectangle(Point.Empty, client);
                case PictureBoxSizeMode.CenterImage:
                    // When the image is larger than the client area, the offsets become negative,
                    // so the image is cropped evenly on both sides.
                    return new Rectangle((client.Width - imageSize.Width) / 2, (client.Height - imageSize.Height) / 2,
                                         imageSize.Width, imageSize.Height);
                case PictureBoxSizeMode.Zoom:
                    // Zoom uses the smaller of the two ratios so the whole image fits. A 400×100
                    // image in a 200×100 box gives a scale of 0.5, which draws it at 200×50 at (0,
                    // 25).
                    float scale = Math.Min((float)client.Width / imageSize.Width, (float)client.Height / imageSize.Height);
                    var size = new Size((int)(imageSize.Width * scale), (int)(imageSize.Height * scale));
                    return new Rectangle((client.Width - size.Width) / 2, (client.Height - size.Height) / 2, size.Width, size.Height);
                default:
                    return new Rectangle(Point.Empty, imageSize);
            }
        }
    }
}
