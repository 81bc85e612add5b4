// Stand-in for the ERP framework's user style store (per-page grid layouts); not the real product.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Selneza.Asp.Windows.Base.Style;

namespace Selneza.Asp.Windows.Base.Style
{
    /// <summary>A page's style file: one line per grid, "UniqueID&lt;TAB&gt;width,width,...".</summary>
    public class SFStyle
    {
        internal SFStyle(string pageName, string path)
        {
            PageName = pageName;
            FilePath = path;
            SFFlexList = new SFFlexList();
            if (File.Exists(path))
                foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
                {
                    string[] parts = line.Split('\t');
                    if (parts.Length == 2 && parts[0].Length > 0)
                        SFFlexList.SetWidths(parts[0], Array.ConvertAll(parts[1].Split(','), int.Parse));
                }
        }

        public string PageName { get; private set; }
        public string FilePath { get; private set; }
        public SFFlexList SFFlexList { get; private set; }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            var sb = new StringBuilder();
            foreach (var pair in SFFlexList.Items)
                sb.Append(pair.Key).Append('\t').Append(string.Join(",", pair.Value)).Append('\n');
            File.WriteAllText(FilePath, sb.ToString(), Encoding.UTF8);
        }
    }

    /// <summary>The column widths each grid (by UniqueID) remembers.</summary>
    public class SFFlexList
    {
        internal readonly SortedDictionary<string, int[]> Items = new SortedDictionary<string, int[]>(StringComparer.Ordinal);

        /// <summary>The saved widths of grid name, or null.</summary>
        public int[] GetWidths(string name)
        {
            int[] w;
            return Items.TryGetValue(name, out w) ? w : null;
        }

        public void SetWidths(string name, int[] widths) { Items[name] = widths; }

        /// <summary>Forgets grid name's layout on page pageName (this list's page); Save writes it.</summary>
        public void RemoveSFFlex(string name, string pageName) { Items.Remove(name); }
    }
}

namespace Selneza.Asp.Windows.Base
{
    public static partial class IGlobal
    {
        public static class SFStyleList
        {
            static readonly Dictionary<string, SFStyle> _styles = new Dictionary<string, SFStyle>();

            /// <summary>The style of page pageName, read from ExecuteDir\Style\&lt;pageName&gt;.sfs on first use.</summary>
            public static SFStyle GetSFStyle(string pageName)
            {
                lock (_styles)
                {
                    SFStyle style;
                    if (!_styles.TryGetValue(pageName, out style))
                        _styles[pageName] = style = new SFStyle(pageName, Path.Combine(Path.Combine(InfoSys.ExecuteDir, "Style"), pageName + ".sfs"));
                    return style;
                }
            }
        }
    }
}
