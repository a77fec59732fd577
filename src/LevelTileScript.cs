/*
 * Shows "LOCKED" on a tile when its parent's name, read as a level number, exceeds the highest
 * level saved in secured prefs, and clears the text otherwise.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class LevelTileScript : MonoBehaviour
{
	private int highestLevel;

	public virtual void Start()
	{
		SecuredPlayerPrefs.SetSecretKey("YOUR_SECRET_KEY");
		// Falls back to level 1 when nothing is saved, so only level 1 is unlocked.
		highestLevel = !SecuredPlayerPrefs.HasKey("HighestLevel") ? 1 : SecuredPlayerPrefs.GetInt("HighestLevel");
	}

	public virtual void Update()
	{
		int num = UnityBuiltins.parseInt(transform.parent.name);
		if (num > highestLevel)
		{
			((TextMesh)GetComponent(typeof(TextMesh))).text = "LOCKED";
		}
		else
		{
			((TextMesh)GetComponent(typeof(TextMesh))).text = string.Empty;
		}
	}
}
