namespace ValneFen.Settings
{
    /// <summary>
    /// Kept for appsoft_textpanel_val_settings.xml; no value of it is read.
    /// </summary>
    public class YBTextPanelDefaultValueSettings
    {
    }
}
