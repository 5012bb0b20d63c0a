using System.Drawing;

namespace Diablo_III_Room_Number_Viewer
{
    public static class ctVar
    {
        public static frmMini formMini;
        public static frmMain formMain;
        // The all-zero point means no position of the panel was saved yet.
        public static Point pntMini;
        public static bool bln_MiniMode;
    }
}
