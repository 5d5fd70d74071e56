/*
 * Saves the static C_Data game state to a binary file under Application.persistentDataPath and
 * loads it back. Saving copies plain values directly, stores each owned man as an id and a star in
 * two parallel lists, and stores the five on-field men as positions in the owned list. Loading
 * clears the owned list and rebuilds it in saved order through getAMan, which keeps those
 * positions valid. It then puts isFighting back to 0, refreshes the menu, and calls the main Save
 * so the loaded state is written through the normal save path.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
public class SaveTo_iCloud : MonoBehaviour{
	public C_Main tMain;
	public void click_SaveTo_iCloud (bool if_hereIsMenu) {
		BinaryFormatter tBinaryFormatter = new BinaryFormatter ();
		// File.Create replaces any earlier extra save at this path.
		FileStream tFileStream = File.Create (Application.persistentDataPath + "/iCloudSaveData.dat");
		iCloudSaveData tData = new iCloudSaveData ();
		tData.XYC = C_Data.XYC;
		tData.Gold = C_Data.Gold;
		// Loading reads exactly this many entries from the two parallel lists.
		tData.U_have_HowMuch_Man = C_Data.All_U_Man.Count;
		for (int i = 0; i < C_Data.All_U_Man.Count; i++) {
			tData.All_U_Man.Add (C_Data.All_U_Man [i].Id);
			tData.All_U_Man_Star.Add (C_Data.All_U_Man [i].Star);
		}
		for (int i = 0; i < 5; i++) {
			// IndexOf matches by reference, so this is the man's position in All_U_Man. For
			// example, if slot 0 holds the third owned man, 2 is stored.
			int tId = C_Data.All_U_Man.IndexOf (C_Data.Man_ShangChang [i]);
			tData.Man_ShangChang [i] = tId;
		}
		tData.music_isOn = C_Data.music_isOn;
		tData.isFighting = C_Data.isFighting;
		tData.XYC_CostHowMuch_DataAll = C_Data.XYC_CostHowMuch_DataAll;
		tData.beatHowEnemy_DataAll = C_Data.beatHowEnemy_DataAll;
		tData.getGold_DataAll = C_Data.getGold_DataAll;
		tData.bool_HaveShouChong_aboutAll = C_Data.bool_HaveShouChong_aboutAll;
		for (int i = 0; i < 6; i++) {
			tData.bool_HaveShouChong [i] = C_Data.bool_HaveShouChong [i];
		}
		tData.beatEnemy_Record = C_Data.beatEnemy_Record;
		tData.tEnemyJieJi_Max = C_Data.tEnemyJieJi_Max;
		tData.tEnemyJieJi_Now = C_Data.tEnemyJieJi_Now;
		tData.tDay_Save = C_Data.tDay_Save;
		tData.howTimeCanWatchAds=C_Data.howTimeCanWatchAds;
		tBinaryFormatter.Serialize (tFileStream, tData);
		tFileStream.Close ();
		// The confirmation message appears only when the caller passes true.
		if (if_hereIsMenu) {
			tMain.show_iCloudSay ("存储额外一个本地存档成功！");
		}
	}

	public void click_LoadTo_iCloud () {
		if (File.Exists (Application.persistentDataPath + "/iCloudSaveData.dat")) {
			BinaryFormatter tBinaryFormatter = new BinaryFormatter ();
			FileStream tFileStream = File.Open (Application.persistentDataPath + "/iCloudSaveData.dat", FileMode.Open);
			iCloudSaveData tData;
			// The finally block closes the stream even if deserializing throws. The exception
			// still propagates before any C_Data field has been changed.
			try {
				tData = (iCloudSaveData)tBinaryFormatter.Deserialize (tFileStream);
			} finally {
				tFileStream.Close ();
			}
			C_Data.XYC=tData.XYC;
			C_Data.Gold=tData.Gold;
			// getAMan appends, so the list must start empty for the rebuilt order to match the
			// saved indices.
			C_Data.All_U_Man.Clear ();
			int tNu=tData.U_have_HowMuch_Man;
			for (int i = 0; i < tNu; i++) {
				int tId = tData.All_U_Man [i];
				int tStar = tData.All_U_Man_Star [i];
				getAMan (tId, tStar);
			}

			// Each stored index points into the list just rebuilt above. Those men are then marked
			// as being on the field.
			for (int i = 0; i < 5; i++) {
				int tId = tData.Man_ShangChang [i];
				C_Data.Man_ShangChang [i] = C_Data.All_U_Man [tId];
				C_Data.Man_ShangChang [i].isShangChang = true;
			}

			C_Data.music_isOn=tData.music_isOn;
			// Fighting state is always reset to 0, whatever value the file held.
			C_Data.isFighting = 0;
			C_Data.XYC_CostHowMuch_DataAll=tData.XYC_CostHowMuch_DataAll;
			C_Data.beatHowEnemy_DataAll=tData.beatHowEnemy_DataAll;
			C_Data.getGold_DataAll=tData.getGold_DataAll;
			C_Data.bool_HaveShouChong_aboutAll=tData.bool_HaveShouChong_aboutAll;
			for (int i = 0; i < 6; i++) {
				C_Data.bool_HaveShouChong [i] = tData.bool_HaveShouChong [i];
			}
			C_Data.beatEnemy_Record = tData.beatEnemy_Record;
			C_Data.tEnemyJieJi_Max = tData.tEnemyJieJi_Max;
			C_Data.tEnemyJieJi_Now = tData.tEnemyJieJi_Now;
			C_Data.tDay_Save = tData.tDay_Save;
			C_Data.howTimeCanWatchAds = tData.howTimeCanWatchAds;
			tMain.click_close_Image_iCloudDownload_Ask ();
			tMain.show_Menu_Gold ();
			tMain.show_Menu_XYC ();
			tMain.tC_SaveAndLoad.Save ();
			tMain.show_iCloudSay ("额外一个本地存档读取成功！");
		} else {
			tMain.click_close_Image_iCloudDownload_Ask ();
			tMain.show_iCloudSay ("没发现额外一个本地存档！");
		}
	}
	/// <summary>
	/// Appends a new instance of the class matching id 0–17 and sets the star on the last element
	/// of the list. Ids outside 0–17 append nothing.
	/// </summary>
	public void getAMan(int id,int tStar){
		switch (id) {
		case 0:
			C_Data.All_U_Man.Add(new Man_0());
			break;
		case 1:
			C_Data.All_U_Man.Add(new Man_1());
			break;
		case 2:
			C_Data.All_U_Man.Add(new Man_2());
			break;
		case 3:
			C_Data.All_U_Man.Add(new Man_3());
			break;
		case 4:
			C_Data.All_U_Man.Add(new Man_4());
			break;
		case 5:
			C_Data.All_U_Man.Add(new Man_5());
			break;
		case 6:
			C_Data.All_U_Man.Add(new Man_6());
			break;
		case 7:
			C_Data.All_U_Man.Add(new Man_7());
			break;
		case 8:
			C_Data.All_U_Man.Add(new Man_8());
			break;
		case 9:
			C_Data.All_U_Man.Add(new Man_9());
			break;
		case 10:
			C_Data.All_U_Man.Add(new Man_10());
			break;
		case 11:
			C_Data.All_U_Man.Add(new Man_11());
			break;
		case 12:
			C_Data.All_U_Man.Add(new Man_12());
			break;
		case 13:
			C_Data.All_U_Man.Add(new Man_13());
			break;
		case 14:
			C_Data.All_U_Man.Add(new Man_14());
			break;
		case 15:
			C_Data.All_U_Man.Add(new Man_15());
			break;
		case 16:
			C_Data.All_U_Man.Add(new Man_16());
			break;
		case 17:
			C_Data.All_U_Man.Add(new Man_17());
			break;
		}
		C_Data.All_U_Man [C_Data.All_U_Man.Count-1].Star = tStar;
	}
}
