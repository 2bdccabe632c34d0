// Stand-in for the CSkin WinForms skin library (see CCSkinMain.cs).
namespace CCWin.SkinClass
{
    /// <summary>
    /// Which corners are rounded.
    /// </summary>
    public enum RoundStyle
    {
        None,
        All
    }
}
