/*
 * Loads the LocalizedStrings.txt resource once, on first use, into a jagged array indexed as
 * [table][index]. Each line is split at its first two spaces, so the text may itself contain
 * spaces. Shorter lines are skipped, and a non-numeric number makes int.Parse throw.
 */
using System;
using System.IO;

/// <summary>
/// 画面に表示する文字列の表を、リソース LocalizedStrings.txt から読み込みます。
/// 各行は「表の番号 文字列の番号 文字列」です。
/// </summary>
internal static class ConfigLoader
{
    public static readonly string[][] LocalizedStrings = Load();

    private static string[][] Load()
    {
        string[][] tables = new string[0][];
        using (StreamReader reader = new StreamReader(new MemoryStream(ResourceLoader.Read("LocalizedStrings.txt"))))
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                string[] parts = line.Split(new[] { ' ' }, 3);
                if (parts.Length < 3)
                {
                    continue;
                }
                int table = int.Parse(parts[0]);
                int index = int.Parse(parts[1]);
                if (table >= tables.Length)
                {
                    // The arrays grow to fit, e.g. "2 5 Hi there" as the first line gives three
                    // tables: tables[0] and tables[1] stay null, and tables[2] has length 6 with
                    // only [5] set. A repeated pair keeps the later line's text.
                    Array.Resize(ref tables, table + 1);
                }
                string[] strings = tables[table] ?? new string[0];
                if (index >= strings.Length)
                {
                    Array.Resize(ref strings, index + 1);
                }
                strings[index] = parts[2];
                tables[table] = strings;
            }
        }
        return tables;
    }
}
