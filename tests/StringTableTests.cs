using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// The string table: formats take the arguments their callers pass; names written in one place and read in another agree.
/// </summary>
public class StringTableTests
{
    [Fact]
    public void FormatIdsHoldOnePlaceholderPerArgumentTheirCallersPass()
    {
        var arguments = new Dictionary<int, int>
        {
            { 1015235411, 4 }, { 1015236680, 1 }, { 1015251652, 6 }, { 1015255067, 1 }, { 1015255169, 1 },
            { 1015255263, 1 }, { 1015255265, 1 }, { 1015255307, 2 }, { 1015255384, 3 }, { 1015259776, 1 },
            { 1015262080, 1 }, { 1015262131, 1 }, { 1015262160, 2 }, { 1015264187, 1 }, { 1015264953, 3 },
            { 1015269007, 3 }, { 1015269019, 3 }, { 1015271936, 1 }, { 1015272079, 2 }, { 1015272972, 1 },
            { 1015273129, 1 }, { 1015278010, 2 }, { 1015278591, 6 }, { 1015278696, 1 }, { 1015279434, 2 },
            { 1015279601, 1 }, { 1015279749, 3 }, { 1015279955, 4 }, { 1015281902, 2 }, { 1015281911, 3 },
            { 1015281977, 2 }, { 1015282129, 1 }, { 1015282309, 1 }, { 1015282324, 1 }, { 1015282338, 1 },
            { 1015282437, 1 }, { 1015282452, 2 }, { 1015282479, 2 }, { 1015282508, 1 }, { 1015282528, 2 },
            { 1015282573, 1 }, { 1015282648, 3 }
        };

        foreach (var pair in arguments)
        {
            var format = StringTable.Get(pair.Key);
            var used = Regex.Matches(format, @"\{(\d+)").Cast<Match>().Select(m => int.Parse(m.Groups[1].Value)).Distinct().OrderBy(i => i);
            Assert.True(used.SequenceEqual(Enumerable.Range(0, pair.Value)), pair.Key + ": " + format);
            string.Format(format, Enumerable.Range(0, pair.Value).Cast<object>().ToArray());
        }

        Assert.Equal(new[] { "A", "B", "C", "D" }, string.Format(StringTable.Get(1015235411), "A", "B", "C", "D").Split('-'));
    }

    [Fact]
    public void NamesWrittenAndReadElsewhereAgree()
    {
        var literals = new Dictionary<int, string>
        {
            { 1015278796, "Label_Available1" }, { 1015278843, "Label_Available3" }, { 1015278818, "Label_Available5" },
            { 1015278825, "Label_Available7" }, { 1015278736, "Label_Available2" }, { 1015278751, "Label_Available4" },
            { 1015255157, "PronadjeniBlueapps" }, { 1015255878, "DATESCAN" },
            { 1015255922, "Privremene_Datoteke" }, { 1015255907, "Preglednici_ostaci_podatka" }, { 1015255826, "OcistiClipboard" },
            { 1015255814, "DirektX_Cache" }, { 1015255867, "OpenGL_Cache" }, { 1015255848, "Recent_Documents_Ostaci" },
            { 1015256031, "Temporary_Internet_Files" }, { 1015256014, "Temporary_Index_Ostaci" },
            { 1015256033, "Recycle_Error_List" }, { 1015255963, "Pojedinacni_obrisani_dogadajni_zapisi" },
            { 1015255720, "en-US" }
        };

        foreach (var pair in literals)
        {
            Assert.Equal(pair.Value, StringTable.Get(pair.Key));
            Assert.Equal(pair.Value, StringTable.ul(pair.Key));
        }
    }
}
