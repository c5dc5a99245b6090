// 按钮图片资源：Properties/Images 下的占位图片（空白PNG），作为嵌入资源随程序发布
using System.Drawing;

namespace Pribeto.ColdRolling.TcmControl.Properties
{
    internal class Resources
    {
        internal static Bitmap id_card_error { get { return GetImage("id_card_error"); } }
        internal static Bitmap down { get { return GetImage("down"); } }
        internal static Bitmap up { get { return GetImage("up"); } }
        internal static Bitmap right { get { return GetImage("right"); } }
        internal static Bitmap left { get { return GetImage("left"); } }

        private static Bitmap GetImage(string name)
        {
            // Each property read builds a new Bitmap from the embedded resource, for example
            // "Pribeto.ColdRolling.TcmControl.Properties.Images.up.png", so callers receive a
            // fresh image on every read.
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("Pribeto.ColdRolling.TcmControl.Properties.Images." + name + ".png"));
        }
    }
}
