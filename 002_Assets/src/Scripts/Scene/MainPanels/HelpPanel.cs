/*
 * Declares HelpPanel, which adds no members to MainNextPanel.
 */
namespace TelroNor
{
    public class HelpPanel : MainNextPanel
    {
    }
}
