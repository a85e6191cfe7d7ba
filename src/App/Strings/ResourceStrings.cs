/*
 * Loads the Strings.txt resource once, on first use, into a map from number to text, decoding each
 * Ascii85 field to bytes and reading those bytes as UTF-8. Lines are split at every space and kept
 * only when they have exactly two parts, and a repeated number makes Add throw.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

/// <summary>
/// プログラムの文字列を、Ascii85で書かれたリソース Strings.txt から番号で取得します。
/// 各行は「番号 Ascii85で表したUTF-8の文字列」です。
/// </summary>
internal static class ResourceStrings
{
    private static readonly Dictionary<int, string> strings = Load();

    public static string GetString(int id)
    {
        // An unknown id throws KeyNotFoundException.
        return strings[id];
    }

    private static Dictionary<int, string> Load()
    {
        Dictionary<int, string> result = new Dictionary<int, string>();
        using (StreamReader reader = new StreamReader(new MemoryStream(ResourceLoader.Read("Strings.txt"))))
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                string[] parts = line.Split(' ');
                if (parts.Length == 2)
                {
                    result.Add(int.Parse(parts[0]), Encoding.UTF8.GetString(Ascii85Codec.Decode(parts[1])));
                }
            }
        }
        return result;
    }
}
