namespace ZenviRix.Gui
{
    /// <summary>
    /// The backend hook for input, which the GUI keeps for its controls.
    /// </summary>
    public interface IGuiInputSystem
    {
    }
}
