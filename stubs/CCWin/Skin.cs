// Stand-in for the CSkin skin library (namespaces CCWin...): plain WinForms types with the
// members pellaDor's SetForm calls; no skin is drawn.
using System.Drawing;
using System.Windows.Forms;

namespace CCWin
{
    /// <summary>Skinned form; here a plain Form.</summary>
    public class Skin_Mac : Form
    {
    }
}

namespace CCWin.SkinClass
{
    public enum ControlState { Normal, Hover, Pressed, Focused }
}

namespace CCWin.SkinControl
{
    /// <summary>Skinned button; here a plain Button keeping its state and back images.</summary>
    public class SkinButton : Button
    {
        public CCWin.SkinClass.ControlState ControlState { get; set; }
        public Image DownBack { get; set; }
        public Image MouseBack { get; set; }
        public Image NormlBack { get; set; }
    }
}
