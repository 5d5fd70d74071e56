/*
 * Saves and restores an in-progress fight held on the assigned C_Main. It writes the fight's gold,
 * base stats, current hp, turn, defeated count and current enemy to PlayerPrefs under keys
 * prefixed "Fighting_".
 */
using UnityEngine;

public class C_SaveAndLoad_Fighting : MonoBehaviour
{
    public C_Main tMain;

    // Start is called before the first frame update
    void Start()
    {
    }
    public void Save()
    {
        PlayerPrefs.SetInt("Fighting_Gold", tMain.Gold);
        PlayerPrefs.SetInt("Fighting_Hp_Base", tMain.Hp_Base);
        PlayerPrefs.SetInt("Fighting_Atk_Base", tMain.Atk_Base);
        PlayerPrefs.SetInt("Fighting_Def_Base", tMain.Def_Base);
        PlayerPrefs.SetInt("Fighting_canYaoCiShu_Base", tMain.canYaoCiShu_Base);

        PlayerPrefs.SetInt("Fighting_Hp", tMain.Hp);
        PlayerPrefs.SetInt("Fighting_tTurn", tMain.tTurn);
        PlayerPrefs.SetInt("Fighting_beatHowEnemy", tMain.beatHowEnemy);

        PlayerPrefs.SetInt("Fighting_tEnemyId", tMain.tEnemy.Id);
        PlayerPrefs.SetInt("Fighting_tEnemyHp", tMain.tEnemy.Hp);

        // This key is separate from the global isSave key, so a fight snapshot is detected
        // independently of the main save.
        PlayerPrefs.SetInt("Fighting_isSave", 1);
    }

    public void Load()
    {
        if (PlayerPrefs.HasKey("Fighting_isSave"))
        {
            tMain.Gold = PlayerPrefs.GetInt("Fighting_Gold");
            tMain.Hp_Base = PlayerPrefs.GetInt("Fighting_Hp_Base");
            tMain.Atk_Base = PlayerPrefs.GetInt("Fighting_Atk_Base");
            tMain.Def_Base = PlayerPrefs.GetInt("Fighting_Def_Base");
            tMain.canYaoCiShu_Base = PlayerPrefs.GetInt("Fighting_canYaoCiShu_Base");
            tMain.Hp = PlayerPrefs.GetInt("Fighting_Hp");
            tMain.tTurn = PlayerPrefs.GetInt("Fighting_tTurn");
            tMain.beatHowEnemy = PlayerPrefs.GetInt("Fighting_beatHowEnemy");

            // The enemy is stored only as an id and an hp value. They are handed to load_Fighting
            // last, after the player fields have been set.
            int tEnemyId = PlayerPrefs.GetInt("Fighting_tEnemyId");
            int tEnemyHp = PlayerPrefs.GetInt("Fighting_tEnemyHp");

            tMain.load_Fighting(tEnemyId, tEnemyHp);
           
        }

    }
}
