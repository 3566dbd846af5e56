/*
 * Converts between System.Drawing images or icons and OLE picture objects through AxHost's
 * protected static helpers, which only a subclass can call.
 */
using System;
using System.Windows.Forms;
using stdole;
namespace Dornelor
{
    /// <summary>
    /// The private constructor means the class is used only for its static members.
    /// </summary>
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
            using (var bitmap = icon.ToBitmap())
                return (IPictureDisp)GetIPictureDispFromPicture(bitmap);
        }
        public static IPictureDisp IconToPictureDisp(System.Drawing.Icon icon, System.Drawing.Size s)
        {
            // new Icon(icon, s) picks the image in the icon closest to s, so the 16 and 32 sizes
            // the add-in asks for get the matching frame when the icon has one.
            using (var sized = new System.Drawing.Icon(icon, s))
                return IconToPictureDisp(sized);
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
