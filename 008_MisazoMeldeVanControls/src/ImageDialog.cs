/*
 * Shows an image in a read-only, zoomable picture editor inside a MeldeVanDialog. The dialog's
 * client area is sized from the image and capped by maxWidth and maxHeight.
 */
using Misazo.MeldeVan.Images.Properties;
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Misazo.MeldeVan.Controls
{
    public class ImageDialog : IDisposable
    {
        public string Caption
        {
            get => _dialog.Caption;
            set => _dialog.Caption = value;
        }

        private readonly MeldeVanDialog _dialog;
        private readonly PictureEdit _pictureEdit;

        public ImageDialog(Image img, int maxWidth, int maxHeight)
        {
            _dialog = new MeldeVanDialog
            {
                Icon = Resources.meldevan,
            };

            var size = new Size(img.Width, img.Height);

            // Small images get a client area of size [100x100]
            if (size.Width < 100 && size.Height < 100)
            {
                // This applies only when both dimensions are under 100. For example, an image of
                // 20x150 takes the scaling branch and gets no minimum size.
                _dialog.ClientSize = new Size(100, 100);
            }
            else
            {
                // Height is capped first, then width, keeping the aspect ratio, with decimal
                // arithmetic to avoid integer division. For example, 2000x500 with limits 800x600
                // skips the height step, and the width step gives 500/2000*800 = 200, so the
                // client area is 800x200.
                if (size.Height > maxHeight)
                {
                    size.Width = (int)((decimal)size.Width / size.Height * maxHeight);
                    size.Height = maxHeight;
                }

                if (size.Width > maxWidth)
                {
                    size.Height = (int)((decimal)size.Height / size.Width * maxWidth);
                    size.Width = maxWidth;
                }

                _dialog.ClientSize = size;
            }

            // Squeeze shrinks an image that is larger than the editor to fit, but does not enlarge
            // a smaller one.
            _pictureEdit = new PictureEdit
            {
                Properties =
                {
                    AllowZoomOnMouseWheel = DevExpress.Utils.DefaultBoolean.True,
                    AllowScrollViaMouseDrag = true,
                    SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze,
                    ShowMenu = false,
                },
                ReadOnly = true,
                Image = img,
                Dock = DockStyle.Fill,
            };

            _dialog.Controls.Add(_pictureEdit);
        }

        public DialogResult Show() => _dialog.Show();
        public void Dispose()
        {
            _dialog.Dispose();
            _pictureEdit.Dispose();
        }
    }
}
