/// <summary>
/// Handler signature for a finished tool; it passes only the sender, no event data.
/// </summary>
public delegate void ToolFinishedEventHandler(object sender);
