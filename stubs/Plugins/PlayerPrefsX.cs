// Stand-in for the PlayerPrefsX plug-in, which no registry serves: arrays kept in a PlayerPrefs string as
// numbers separated by spaces, three to a Vector3 and three (its Euler angles) to a Quaternion.
using System;
using System.Globalization;
using UnityEngine;

public static class PlayerPrefsX
{
    public static Vector3[] GetVector3Array(string key)
    {
        float[] numbers = Array.ConvertAll(PlayerPrefs.GetString(key).Split(' ', StringSplitOptions.RemoveEmptyEntries), n => float.Parse(n, CultureInfo.InvariantCulture));
        Vector3[] vectors = new Vector3[numbers.Length / 3];
        for (int i = 0; i < vectors.Length; i++)
            vectors[i] = new Vector3(numbers[3 * i], numbers[3 * i + 1], numbers[3 * i + 2]);
        return vectors;
    }

    public static Quaternion[] GetQuaternionArray(string key)
    {
        return Array.ConvertAll(GetVector3Array(key), Quaternion.Euler);
    }
}
