using Xunit;

public class SettingsStoreTests
{
    [Fact]
    public void ASettingSavedThroughSettingsStoreSurvivesANewSettingsInstance()
    {
        bool before = SettingsStore.GetRecycle();
        try
        {
            SettingsStore.SetRecycle(!before);
            Assert.Equal(!before, new BRIVOTO.Properties.Settings().Recycle);
        }
        finally
        {
            SettingsStore.SetRecycle(before);
        }
    }
}
