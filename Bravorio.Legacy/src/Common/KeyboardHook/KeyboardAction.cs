namespace Bravorio.Legacy.Common.KeyboardHook
{
    /// <summary>
    /// What happened to a key; stored as a number in KeyboardEventArgs.ToXml.
    /// </summary>
    public enum KeyboardAction
    {
        KeyDown = 0,
        KeyUp = 1
    }
}
