/// <summary>
/// Makes the shared page images before the first page is shown, so switching pages does not wait for them.
/// </summary>
public static class ResourceLoader
{
    public static void Preload()
    {
        ImageResources.PanelBackground();
        ImageResources.AppIcon();
    }
}
