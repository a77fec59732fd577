/*
 * Shows "Purchased" on this object's TextMesh while the stored TC value equals 1, and shows it
 * blank otherwise.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TCTileScript : MonoBehaviour
{
    public virtual void Start()
    {
        // Start runs before the first Update, so the key is set before any read.
        SecuredPlayerPrefs.SetSecretKey("YOUR_SECRET_KEY");
    }

    public virtual void Update()
    {
        if (SecuredPlayerPrefs.GetInt("TC", 0) == 1)
            ((TextMesh)GetComponent(typeof(TextMesh))).text = "Purchased";
        else
            ((TextMesh)GetComponent(typeof(TextMesh))).text = string.Empty;
    }
}
