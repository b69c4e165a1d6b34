namespace TelroNor
{
    public enum InfoPanelType
    {
        none,
        info,
        waiting,
        ask,
        warning,
        error
    }
}
