namespace ALVOFEN.WinControl
{
    /// <summary>
    /// 控件状态: Hover/Pressed are set by the controls on mouse over/down; F叠加 draws the state image over the base colour.
    /// </summary>
    public enum ControlState { Normal, Hover, Pressed, Focused, Out, F叠加 }

    /// <summary>
    /// 绘制方式: Path/Button paint with colours, the others with the state images (NormlBack/MouseBack/DownBack).
    /// </summary>
    public enum DrawStyle { None, Img, IMG, Image, MouseClick, Clip, Path, Button }

    /// <summary>
    /// 圆角的位置
    /// </summary>
    public enum RoundStyle { None, All, Round, Top, Bottom, Left, Right }

    /// <summary>
    /// 边框线型
    /// </summary>
    public enum LineBorderStyle { None, Solid }
}
