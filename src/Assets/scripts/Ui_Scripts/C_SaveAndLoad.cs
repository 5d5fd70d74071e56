/*
 * Persists the game's global state, held in static C_Data fields, to PlayerPrefs and reads it
 * back. Save writes each value under its own integer key. The unit roster is stored as a count
 * plus per-index id and star keys, and the five lineup slots are stored as positions within that
 * roster. Load rebuilds the roster through getAMan before it resolves the lineup positions, so the
 * roster order that Save writes must match the order Load rebuilds.
 */
using UnityEngine;

public class C_SaveAndLoad : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }
    public void Save()
    {
        PlayerPrefs.SetInt("XYC", C_Data.XYC);
        PlayerPrefs.SetInt("Gold", C_Data.Gold);

        // The count tells Load how many indexed keys to read back. Per-unit keys append the index,
        // so the unit at position 2 is stored under "All_U_Man2" and "All_U_Man_Star2".
        PlayerPrefs.SetInt("U_have_HowMuch_Man", C_Data.All_U_Man.Count);
        for (int a = 0; a < C_Data.All_U_Man.Count; a++)
        {
            PlayerPrefs.SetInt("All_U_Man" + a, C_Data.All_U_Man[a].Id);
            PlayerPrefs.SetInt("All_U_Man_Star" + a, C_Data.All_U_Man[a].Star);

        }
        // Each lineup slot is stored as the unit's position in All_U_Man, not as its id, so Load
        // can point the slot back at the same object in the rebuilt list. For example, if slot 0
        // holds the unit at position 3, then 3 is saved under "Man_ShangChang0".
        for (int a = 0; a < 5; a++)
        {
            int tMan_id = C_Data.All_U_Man.IndexOf(C_Data.Man_ShangChang[a]);
            PlayerPrefs.SetInt("Man_ShangChang" + a, tMan_id);
        }

        PlayerPrefs.SetInt("music_isOn", C_Data.music_isOn);
        PlayerPrefs.SetInt("isFighting", C_Data.isFighting);

        PlayerPrefs.SetInt("XYC_CostHowMuch_DataAll", C_Data.XYC_CostHowMuch_DataAll);
        PlayerPrefs.SetInt("beatHowEnemy_DataAll", C_Data.beatHowEnemy_DataAll);
        PlayerPrefs.SetInt("getGold_DataAll", C_Data.getGold_DataAll);
        PlayerPrefs.SetInt("bool_HaveShouChong_aboutAll", C_Data.bool_HaveShouChong_aboutAll);
        // Six flags from bool_HaveShouChong, keyed with the suffixes 0 to 5.
        for (int a = 0; a < 6; a++)
        {
            PlayerPrefs.SetInt("bool_HaveShouChong" + a, C_Data.bool_HaveShouChong[a]);
        }
        PlayerPrefs.SetInt("beatEnemy_Record", C_Data.beatEnemy_Record);
        PlayerPrefs.SetInt("tEnemyJieJi_Max", C_Data.tEnemyJieJi_Max);
        PlayerPrefs.SetInt("tEnemyJieJi_Now", C_Data.tEnemyJieJi_Now);
        PlayerPrefs.SetInt("tDay_Save", C_Data.tDay_Save);
        PlayerPrefs.SetInt("howTimeCanWatchAds", C_Data.howTimeCanWatchAds);

        // isSave is written last, and it is the only key Load checks before reading the rest.
        PlayerPrefs.SetInt("isSave", 1);
    }

    public void Load()
    {
        // Without the isSave key nothing is read, and every C_Data field keeps its current value.
        if (PlayerPrefs.HasKey("isSave"))
        {
            C_Data.XYC = PlayerPrefs.GetInt("XYC");
            C_Data.Gold = PlayerPrefs.GetInt("Gold");

            int tTotal = PlayerPrefs.GetInt("U_have_HowMuch_Man");
            // Clearing first stops a repeated Load from appending the saved units onto units
            // already in the list.
            C_Data.All_U_Man.Clear();
            for (int a = 0; a < tTotal; a++)
            {
                int tId = PlayerPrefs.GetInt("All_U_Man" + a);
                int tStar = PlayerPrefs.GetInt("All_U_Man_Star" + a);

                getAMan(tId, tStar);
            }
            // This must run after the roster is rebuilt, because each stored value is a position
            // in All_U_Man. In the example above, slot 0 becomes All_U_Man[3], and that unit is
            // flagged as in the lineup.
            for (int a = 0; a < 5; a++)
            {
                int tManId = PlayerPrefs.GetInt("Man_ShangChang" + a);
                C_Data.Man_ShangChang[a] = C_Data.All_U_Man[tManId];
                C_Data.Man_ShangChang[a].isShangChang = true;
            }

            C_Data.music_isOn = PlayerPrefs.GetInt("music_isOn");
            C_Data.isFighting = PlayerPrefs.GetInt("isFighting");

            C_Data.XYC_CostHowMuch_DataAll = PlayerPrefs.GetInt("XYC_CostHowMuch_DataAll");
            C_Data.beatHowEnemy_DataAll = PlayerPrefs.GetInt("beatHowEnemy_DataAll");
            C_Data.getGold_DataAll = PlayerPrefs.GetInt("getGold_DataAll");
            C_Data.bool_HaveShouChong_aboutAll = PlayerPrefs.GetInt("bool_HaveShouChong_aboutAll");
            for (int a = 0; a < 6; a++)
            {
                C_Data.bool_HaveShouChong[a] = PlayerPrefs.GetInt("bool_HaveShouChong" + a);
            }
            C_Data.beatEnemy_Record = PlayerPrefs.GetInt("beatEnemy_Record");
            C_Data.tEnemyJieJi_Max = PlayerPrefs.GetInt("tEnemyJieJi_Max");
            C_Data.tEnemyJieJi_Now = PlayerPrefs.GetInt("tEnemyJieJi_Now");
            C_Data.tDay_Save = PlayerPrefs.GetInt("tDay_Save");

            C_Data.howTimeCanWatchAds = PlayerPrefs.GetInt("howTimeCanWatchAds");
        }
    }
    /// <summary>
    /// Maps a saved id from 0 to 17 to its unit class and appends a new instance to All_U_Man. It
    /// then sets the star level on the appended entry, which is the list's last element.
    /// </summary>
    public void getAMan(int id, int tStar)
    {
        switch (id)
        {
            case 0:
                C_Data.All_U_Man.Add(new Man_0()); break;
            case 1:
                C_Data.All_U_Man.Add(new Man_1()); break;
            case 2:
                C_Data.All_U_Man.Add(new Man_2()); break;
            case 3:
                C_Data.All_U_Man.Add(new Man_3()); break;
            case 4:
                C_Data.All_U_Man.Add(new Man_4()); break;
            case 5:
                C_Data.All_U_Man.Add(new Man_5()); break;
            case 6:
                C_Data.All_U_Man.Add(new Man_6()); break;
            case 7:
                C_Data.All_U_Man.Add(new Man_7()); break;
            case 8:
                C_Data.All_U_Man.Add(new Man_8()); break;
            case 9:
                C_Data.All_U_Man.Add(new Man_9()); break;
            case 10:
                C_Data.All_U_Man.Add(new Man_10()); break;
            case 11:
                C_Data.All_U_Man.Add(new Man_11()); break;
            case 12:
                C_Data.All_U_Man.Add(new Man_12()); break;
            case 13:
                C_Data.All_U_Man.Add(new Man_13()); break;
            case 14:
                C_Data.All_U_Man.Add(new Man_14()); break;
            case 15:
                C_Data.All_U_Man.Add(new Man_15()); break;
            case 16:
                C_Data.All_U_Man.Add(new Man_16()); break;
            case 17:
                C_Data.All_U_Man.Add(new Man_17()); break;
        }
        C_Data.All_U_Man[C_Data.All_U_Man.Count - 1].Star = tStar;
    }
}
