/*
 * Keeps the player's progress in one PlayerData object, sf, and stores it as XML in playersave.dat
 * under Application.persistentDataPath. Load reads the file into sf, or gives a fresh PlayerData
 * when the file is absent or its XML cannot be read. Save writes sf back over the file, so game
 * code fills sf, directly or through Load, before calling Save.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using System.Xml.Serialization;

public static class SaveFiles{

    public static PlayerData sf;

    /// <summary>
    /// Built once, when the class is first used; Application.persistentDataPath is a writable
    /// folder kept for the app on each platform.
    /// </summary>
    static string filename = Application.persistentDataPath + "/playersave.dat";

    public static void Save(){

        var serializer = new XmlSerializer(typeof(PlayerData));

        // On the first save, a default PlayerData is written and then replaced below, because
        // FileMode.Create truncates an existing file before sf is written.
        if (!File.Exists(filename)) 
        {
            using (var newFile = File.Open(filename, (FileMode.Create)))
            {
                serializer.Serialize(newFile, new PlayerData());
            }
        }

        var file = File.Open(filename,(FileMode.Create));
        serializer.Serialize(file, sf);
        file.Close();

    }

    public static void Load () {
        var serializer = new XmlSerializer(typeof(PlayerData));

        if (File.Exists(filename)) 
        {
            var file = File.Open(filename, FileMode.Open);
            try
            {
                sf = (PlayerData)serializer.Deserialize(file);
            }
            catch (System.InvalidOperationException)
            {
                sf = new PlayerData();
            }
            file.Close();
        }
        else
        {
            sf = new PlayerData();
        }
    }
}


/// <summary>
/// Fields map to XML elements by name, so renaming one makes older files load it with its default
/// value.
/// </summary>
[System.Serializable]
public class PlayerData {

    public string putYourVariablesToSaveHere;
    public string someOfThemCanHave;
    public int TutorialStage;
    public float coins;
    public float coins2;
    public float beggars;
    public float basement;
    public float apartment;
    public float office;
    public float hq;
    public float room5;
    public float room6;
    public float room7;
    public float room8;
    public float jewels;
    public float crystals;
    public float level;
    public float beggarsprice;
    public float basementprice;
    public float apartmentprice;
    public float officeprice;
    public float hqprice;
    public float room5price;
    public float room6price;
    public float room7price;
    public float room8price;
    public float BaseMultiplier;
    public bool HasPlayed;
    public bool Achievement1;
    public bool Achievement2;
    public bool Achievement3;
    public bool Achievement4;
    public bool Achievement5;
    public bool Achievement6;
    public bool Achievement7;
    public bool Achievement8;
    public bool Achievement9;
    public bool Achievement10;
    public bool Achievement11;
    public bool Achievement12;
    public bool Achievement13;
    public bool Achievement14;
    public bool Achievement15;
    public bool Achievement16;
    public bool Achievement17;
    public bool Achievement18;
    public bool Achievement19;
    public bool Achievement20;
    public bool Achievement21;
    public bool Achievement22;
    public bool Achievement23;
    public bool GoldPlay;
    public bool Claimed;
    public bool MuteSFX;
    public bool MuteMusic;
    public bool TabSwiping;
    public System.DateTime LastPlayed;
    public System.DateTime LastClaimed;
    public System.DateTime LastWatched;
    public System.DateTime LastBonus;
    /// <summary>
    /// A fresh or fallback PlayerData starts with a tap multiplier of 1. A file that lacks this
    /// element also keeps 1, because the serializer builds the object with its default constructor
    /// before filling in fields.
    /// </summary>
    public float tapmultiplyer = 1;

}
