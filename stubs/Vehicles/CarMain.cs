// Stand-in for the vehicle physics package, which no registry serves: switches the cars on and off.
using UnityEngine;

[System.Serializable]
public class CarMain : MonoBehaviour
{
    public virtual void EnableCar() { SwitchCars(true); }

    public virtual void DisableCar() { SwitchCars(false); }

    private void SwitchCars(bool on)
    {
        foreach (CarControl car in FindObjectsOfType(typeof(CarControl)))
            car.enabled = on;
    }
}
