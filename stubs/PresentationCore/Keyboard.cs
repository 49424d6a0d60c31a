// Stand-in for PresentationCore's System.Windows.Input.Keyboard (WPF, not in Mono): the modifier keys
// come from WinForms' Control.ModifierKeys.
namespace System.Windows.Input
{
    public enum Key
    {
        LeftCtrl,
        RightCtrl,
        LeftShift,
        RightShift
    }

    public static class Keyboard
    {
        public static bool IsKeyDown(Key key)
        {
            var modifiers = System.Windows.Forms.Control.ModifierKeys;
            switch (key)
            {
                case Key.LeftCtrl:
                case Key.RightCtrl:
                    return (modifiers & System.Windows.Forms.Keys.Control) != 0;
                default:
                    return (modifiers & System.Windows.Forms.Keys.Shift) != 0;
            }
        }
    }
}
