namespace IPCChannel
{
    /// <summary>
    /// What the task center's start-up holds once its side of the channel is up: the server
    /// instance (TaskCenterAPI.TaskCenterServer).
    /// </summary>
    public interface StartSatus
    {
    }
}
