/*
 * A plain mutable record of a weld flag and an integer length, which default to false and zero.
 */
namespace Pribeto.ColdRolling.TcmControls
{
    public class WeldSite
    {
        bool weld = false;

        public bool Weld
        {
            get { return weld; }
            set { weld = value; }
        }
        int length = 0;

        public int Length
        {
            get { return length; }
            set { length = value; }
        }

        public WeldSite()
        {
        }
    }
}
