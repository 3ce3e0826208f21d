// Stand-in for the game's own classes that the plug-in uses. The game is not rebuilt.
using UnityEngine;
using UnityEngine.Audio;

public class Character : MonoBehaviour
{
    public enum Faction
    {
        AnimalsVeg,
        ForestMonsters,
        SeaMonsters,
        MountainMonsters,
        PlainsMonsters,
    }

    public string m_name;
    public float m_health;
    public float m_flyFastSpeed;
}

public class Humanoid : Character
{
}

public class Heightmap
{
    public enum Biome
    {
        Meadows,
        Swamp,
        Mountain,
        BlackForest,
        Plains,
        Ocean,
    }
}

public class AudioMan : MonoBehaviour
{
    public AudioMixer m_masterMixer = new AudioMixer("Master", "SFX", "Music");

    private void Awake()
    {
    }
}

/// <summary>
/// Holds no translations, so text comes back as it is.
/// </summary>
public class Localization
{
    public static readonly Localization instance = new Localization();

    public string Localize(string text) => text;
}
