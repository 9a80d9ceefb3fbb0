namespace WeeButton.Utilities
{
    using WeeButton.User_Interface;

    /// <summary>
    /// The open WeeTag window and its debug window, for the code that is not a part of the form
    /// (Command, the devices). The window registers itself in its constructor.
    /// </summary>
    public static class UserInterface
    {
        public static LorneTix LorneTix;

        public static DebugWindow DebugWindow;
    }
}
