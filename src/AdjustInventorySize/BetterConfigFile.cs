/*
 * Parses a file of name = integer lines into a dictionary, skipping lines that start with #,
 * [section] lines, lines without an equals sign, and values that do not parse as integers.
 */
using System.Collections.Generic;
using System.IO;

namespace AdjustInventorySize;

public class BetterConfigFile
{
    public Dictionary<string, int> entries = new Dictionary<string, int>(64);
    
    public BetterConfigFile(string path) {
        path = Path.GetFullPath(path);
        
        if (File.Exists(path)) {
            UpdateData(path);
        } else {
            throw new System.Exception("Config File Does Not Exist");
        }
    }

    private void UpdateData(string path) {
        var lines = File.ReadAllLines(path);

        for (int i = 0; i < lines.Length; i++) {
            string tLine = lines[i].Trim();
            if(tLine.StartsWith("#")) continue;
            if(tLine.StartsWith("[") && tLine.EndsWith("]")) continue;
            
            // Splitting at the first '=' only keeps any later '=' in the value, which then fails
            // to parse as an integer.
            var parts = tLine.Split('=', 2);
            if (parts.Length != 2) continue;
            string itemName = parts[0].Trim();
            string itemStackSizeStr = parts[1].Trim();

            if(!int.TryParse(itemStackSizeStr, out int itemStackSize)) continue;
            
            // A key repeated in the file makes Add throw, ending the constructor.
            entries.Add(itemName, itemStackSize);
        }
    }
}
