using System;
using System.Windows.Forms;
using stdole;
namespace Dornelor
{
    internal class AxHostConverter : AxHost
    {
        private AxHostConverter()
            : base(String.Empty)
        {
        }
        public static IPictureDisp ImageToPictureDisp(System.Drawing.Image image)
        {
            return (IPictureDisp)GetIPictureDispFromPicture(image);
        }
        public static IPictureDisp IconToPictureDisp(System.Drawing.Icon icon)
        {
            return (IPictureDisp)GetIPictureDispFromPicture(icon.ToBitmap());
        }
        public static IPictureDisp IconToPictureDisp(System.Drawing.Icon icon, System.Drawing.Size s)
        {
            return IconToPictureDisp(new System.Drawing.Icon(icon, s));
        }
        public static System.Drawing.Image PictureToImage(IPicture pictureDisp)
        {
            return GetPictureFromIPicture(pictureDisp);
        }
        public static System.Drawing.Image PictureDispToImage(IPictureDisp pictureDisp)
        {
            return GetPictureFromIPictureDisp(pictureDisp);
        }
    }
}
