/*
 * Holds the mod's tunable settings with built-in defaults and loads them from a JSON file, marking
 * whether the file was actually read.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace _SpeedLoader.Models;
public class ModConfig
{
    [JsonPropertyName("enabled")]
    public bool enabled { get; set; } = true;
    [JsonPropertyName("loadUnloadSpeed")]
    public float loadUnloadSpeed { get; set; } = -55;
    [JsonPropertyName("smallestCapacityMagazineToSpeedUp")]
    public int smallestCapacityMagazineToSpeedUp { get; set; } = 10;
    [JsonPropertyName("magCheck")]
    public float magCheck { get; set; } = -15;

    [JsonIgnore]
    public bool loaded = false;

    public static ModConfig Load(string path)
    {
        if (!File.Exists(path))
            return new ModConfig();

        try
        {
            string json = File.ReadAllText(path);
            // Keys absent from the file keep their defaults; a literal null document also yields
            // defaults yet counts as loaded.
            ModConfig config = JsonSerializer.Deserialize<ModConfig>(json) ?? new ModConfig();
            config.loaded = true;
            return config;
        }
        catch
        {
            // Read or parse failures fall back to defaults, and loaded stays false.
            return new ModConfig();
        }
    }
}
