/*
 * Entry point of the configuration service. It registers categories, builds the settings control
 * for a user level, handles the dialog's result, and loads or saves the configuration. Groups can
 * be fetched by identifier or by category.
 */
namespace Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts
{
    using System.Drawing;
    using System.Windows.Forms;

    public interface IConfigService
    {
        Control GetSettingsControl(ConfigUserLevel userLevel);
        void HandleDialogResult(DialogResult dialogResult);
        IConfigCategory GetOrRegisterCategory(string name, string caption, double sortPosition, Bitmap icon);
        void SaveConfiguration();
        void LoadConfiguration();
        IConfigGroup GetConfigGroup(string groupIdentifier);
        IConfigGroup[] GetConfigGroupsFromCategory(string categoryIdentifier);
    }
}
