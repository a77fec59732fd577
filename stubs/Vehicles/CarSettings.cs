// Stand-in for the vehicle physics package, which no registry serves: the car's equipment.
using UnityEngine;

[System.Serializable]
public class CarSettings : MonoBehaviour
{
    public int tractionAxle = 1;
    public bool abs;
    public bool esp;
    public bool tc;
}
