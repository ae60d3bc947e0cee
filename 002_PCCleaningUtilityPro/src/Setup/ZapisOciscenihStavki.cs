using System;

namespace Setup
{
    public class ZapisOciscenihStavki
    {
        public Mutual.TipOcisceneStavke Tip { get; set; }

        public string Stavka { get; set; }

        public string Kljuc { get; set; }

        public string Vrijednost { get; set; }

        public DateTime Datum { get; set; }
    }
}
