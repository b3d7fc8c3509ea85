namespace DumpUtil.Updater
{
    /// <summary>
    /// When an update is installed; the choice of the update dialog (InstallMomentItem).
    /// </summary>
    public enum InstallMoment
    {
        Now, Download, SkipVersion, NextLaunch, NextDay, NextWeek, Never
    }
}
