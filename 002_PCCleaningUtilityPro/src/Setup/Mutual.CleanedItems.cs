using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Setup
{
    public static partial class Mutual
    {
        public enum TipOcisceneStavke
        {
            Registar,
            Datoteka,
            SveZajedno
        }

        private static readonly object CleanedItemsLock = new object();

        private static string CleanedItemsPath => Path.Combine(LocalAppDataFolder, "CleanedItems.log");

        public static void OnoStoJePocisceno(TipOcisceneStavke tip, string stavka, string kljuc, string vrijednost)
        {
            string line = string.Join("\t", (int)tip, stavka, kljuc, vrijednost, DateTime.Now.ToString("o", CultureInfo.InvariantCulture));
            lock (CleanedItemsLock)
            {
                File.AppendAllText(CleanedItemsPath, line + Environment.NewLine);
            }
        }

        public static List<ZapisOciscenihStavki> UbaciZapisOciscenihStavaka(TipOcisceneStavke tip)
        {
            List<ZapisOciscenihStavki> zapisi = new List<ZapisOciscenihStavki>();
            lock (CleanedItemsLock)
            {
                if (!File.Exists(CleanedItemsPath))
                {
                    return zapisi;
                }
                foreach (string line in File.ReadAllLines(CleanedItemsPath))
                {
                    string[] fields = line.Split('\t');
                    if (fields.Length != 5)
                    {
                        continue;
                    }
                    ZapisOciscenihStavki zapis = new ZapisOciscenihStavki
                    {
                        Tip = (TipOcisceneStavke)int.Parse(fields[0]),
                        Stavka = fields[1],
                        Kljuc = fields[2],
                        Vrijednost = fields[3],
                        Datum = DateTime.Parse(fields[4], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind)
                    };
                    if (tip == TipOcisceneStavke.SveZajedno || zapis.Tip == tip)
                    {
                        zapisi.Add(zapis);
                    }
                }
            }
            return zapisi;
        }

        public static bool IsFixedFiveDaysAgo(TipOcisceneStavke tip, string stavka, string kljuc, string vrijednost, List<ZapisOciscenihStavki> zapisi)
        {
            return zapisi.Any(z => z.Tip == tip && Same(z.Stavka, stavka) && Same(z.Kljuc, kljuc) && Same(z.Vrijednost, vrijednost) && DateTime.Now - z.Datum < TimeSpan.FromDays(5));
        }

        private static bool Same(string a, string b)
        {
            return string.Equals(a ?? string.Empty, b ?? string.Empty, StringComparison.OrdinalIgnoreCase);
        }
    }
}
