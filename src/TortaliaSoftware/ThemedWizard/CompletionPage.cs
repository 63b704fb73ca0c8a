using System.ComponentModel;

namespace TortaliaSoftware.ThemedWizard
{
    /// <summary>
    /// The last page. It shows its BackgroundImage; the form puts its own labels on it.
    /// </summary>
    [Designer(typeof(WizardPageDesigner)), ToolboxItem(false)]
    public class CompletionPage : TortaliaSoftware.ThemedWizard.WizardPage
    {
    }
}
