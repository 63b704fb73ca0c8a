using System.Linq;
using System.Windows.Forms;

// Forms share one message loop, the registry and the user's folders: the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Installerific.Tests
{
    /// <summary>
    /// Finds controls on a shown form and clicks them as a user would.
    /// </summary>
    internal static class FormDriver
    {
        public static T Find<T>(Control root, string text = null) where T : Control
        {
            foreach (Control child in root.Controls)
            {
                if (child is T match && child.Visible && (text == null || child.Text == text))
                    return match;
                var found = Find<T>(child, text);
                if (found != null)
                    return found;
            }
            return null;
        }

        public static void Click(Control root, string buttonText)
        {
            var button = Find<Button>(root, buttonText);
            Xunit.Assert.True(button != null && button.Enabled, "the button " + buttonText + " can be clicked");
            button.PerformClick();
            Application.DoEvents();
        }

        public static bool IsEnabled(Control root, string buttonText)
        {
            var button = Find<Button>(root, buttonText);
            return button != null && button.Enabled;
        }
    }
}
