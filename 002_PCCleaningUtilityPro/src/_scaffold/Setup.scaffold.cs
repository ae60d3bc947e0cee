// SCAFFOLD (step 3): Setup and Util.
namespace Setup
{
    public static class Mutual { }
    public class ZapisOciscenihStavki { }
    public class LabelSetup { }
    public class LabelConfig { }
    public class BackOffice { }
    public class Logger { }
    public static class Reviver { }
    public enum ReviverType { }
    public static class Global { }
    public static class FingerPrint { }
}
namespace Util { public static class Logger { } }
namespace BRIVOTO.Properties { public class Settings { } }
