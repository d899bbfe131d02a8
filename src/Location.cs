namespace XbmcMediaMove
{
    // Where Task.Containing is looked for. The values run from 0 in the order of the task
    // dialog's "In:" combo.
    public enum Location
    {
        FileName,
        FolderName,
        FullPath
    }
}
