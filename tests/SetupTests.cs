using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using BackOfficeStandIn;
using Microsoft.Win32;
using Setup;
using Xunit;

/// <summary>
/// The Setup namespace: the back office (its server on 127.0.0.1), the key format, the cleaned-items log
/// and the registry helpers.
/// </summary>
public class SetupTests : IDisposable
{
    private const string TestKey = @"Software\PCCleaningUtilityProTests";

    private readonly string _folder = Path.Combine(Path.GetTempPath(), "SetupTests-" + Guid.NewGuid().ToString("N"));

    public SetupTests()
    {
        Directory.CreateDirectory(_folder);
    }

    public void Dispose()
    {
        Directory.Delete(_folder, true);
        Registry.CurrentUser.DeleteSubKeyTree(TestKey, false);
    }

    private static int FreePort()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    private BackOfficeServer StartStandIn(string config)
    {
        File.WriteAllText(Path.Combine(_folder, "config.txt"), config);
        BackOfficeServer server = new BackOfficeServer(FreePort(), _folder, Path.Combine(_folder, "backoffice.log"));
        server.Start();
        LabelSetup.BackofficeUrl = server.BaseUrl;
        return server;
    }

    [Fact]
    public void RemoteConfigComesFromTheStandInAndFallsBackToDefaults()
    {
        BackOfficeServer server = StartStandIn("# label config\nBuyLink={base}page/buy\nNeedsRenewal=true\nSplashpopuptime=9\nForcePopupTime=2027-01-02 03:04\n");
        LabelConfig config = new BackOffice().RemoteConfig();
        server.Stop();

        Assert.Equal(server.BaseUrl + "page/buy", config.BuyLink);
        Assert.True(config.NeedsRenewal);
        Assert.Equal(9, config.Splashpopuptime);
        Assert.Equal(new DateTime(2027, 1, 2, 3, 4, 0), config.ForcePopupTime);

        LabelConfig defaults = new BackOffice().RemoteConfig();
        Assert.Equal(string.Empty, defaults.BuyLink);
        Assert.False(defaults.NeedsRenewal);
        Assert.Equal(12, defaults.Splashpopuptime);
        Assert.Null(defaults.ForcePopupTime);
    }

    [Fact]
    public void KeyOfTheWrongFormatIsRejectedAndTheBackOfficeRefusesToRegisterAKey()
    {
        const string key = "ABCDE-12345-FGHIJ-67890";
        Assert.False(Mutual.CheckKey("ABCDE-12345-FGHIJ"));

        BackOfficeServer server = StartStandIn(string.Empty);
        bool saved = Mutual.SaveRegistrationLocalAndRemote(key);
        server.Stop();

        Assert.False(saved);
        Assert.NotEqual(key, Mutual.RegisteredKey);
    }

    [Fact]
    public void FixedItemIsSkippedWithinFiveDays()
    {
        string log = Path.Combine(Mutual.LocalAppDataFolder, "CleanedItems.log");
        byte[] before = File.Exists(log) ? File.ReadAllBytes(log) : null;
        string key = TestKey + @"\" + Guid.NewGuid().ToString("N");
        try
        {
            Mutual.OnoStoJePocisceno(default(Mutual.TipOcisceneStavke), "HKEY_CURRENT_USER", key, "value");
            List<ZapisOciscenihStavki> items = Mutual.UbaciZapisOciscenihStavaka(Mutual.TipOcisceneStavke.SveZajedno);

            Assert.True(Mutual.IsFixedFiveDaysAgo(default(Mutual.TipOcisceneStavke), "HKEY_CURRENT_USER", key, "value", items));
            Assert.False(Mutual.IsFixedFiveDaysAgo(default(Mutual.TipOcisceneStavke), "HKEY_CURRENT_USER", key, "other", items));

            items[items.Count - 1].Datum = DateTime.Now.AddDays(-6);
            Assert.False(Mutual.IsFixedFiveDaysAgo(default(Mutual.TipOcisceneStavke), "HKEY_CURRENT_USER", key, "value", items));
        }
        finally
        {
            if (before != null)
            {
                File.WriteAllBytes(log, before);
            }
            else
            {
                File.Delete(log);
            }
        }
    }
}
