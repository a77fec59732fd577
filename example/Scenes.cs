// The scenes that Unity would load from its scene files, which are not written here: each object that a
// scene holds, built in code and joined as the scene joins them. Textures are blank, known by name.
using System;
using UnityEngine;

public static class Scenes
{
    // Builds "Main" or "Track{n}Scene"; false for a scene it does not know.
    public static bool Build(string name)
    {
        if (name == "Main") BuildMenu();
        else if (name.StartsWith("Track") && name.EndsWith("Scene")) BuildTrack();
        else return false;
        return true;
    }

    private static void BuildMenu()
    {
        Add(new GameObject("Main"), typeof(MainScript), typeof(InfoScript));
        for (int level = 1; level <= 3; level++)
            Add(Child(new GameObject(level.ToString()), "Level " + level + " tile"), typeof(TextMesh), typeof(LevelTileScript));
        Add(new GameObject("TC tile"), typeof(TextMesh), typeof(TCTileScript));
        ((LoadingScript)Add(new GameObject("Loader"), typeof(LoadingScript))).level = 1;
        ((test1)Add(new GameObject("Test"), typeof(test1))).icon = new Texture { name = "Icon" };
    }

    private static void BuildTrack()
    {
        Add(new GameObject("Main"), typeof(CarMain));
        Add(new GameObject("PauseManager"), typeof(PauseManager), typeof(GameCenterListener));

        GameObject car = new GameObject("Car");
        Add(car, typeof(Rigidbody), typeof(Collider), typeof(CarControl), typeof(CarSettings), typeof(HUD), typeof(AutoSteer), typeof(CarScoreCalc));
        GameObject payload = new GameObject("Payload");
        Add(payload, typeof(Rigidbody), typeof(PayloadScript));
        GameObject jets = Child(car, "Jets");
        Child(jets, "Flame");

        GameObject inGameGUI = new GameObject("InGameGUI");
        InGameMenu menu = (InGameMenu)Add(inGameGUI, typeof(ScoreKeeper), typeof(FuelScript), typeof(HiScores), typeof(LevelBanner), typeof(InGameMenu));
        menu.theCar = car;
        menu.theCarTray = Child(car, "Tray");
        menu.payload = payload;
        menu.theJets = jets;
        menu.CarResetImage = new Texture { name = "CarReset" };

        // Waypoints round a square of 60 units, listed out of order: AutoSteer orders them by name.
        GameObject waypoints = new GameObject("Waypoints");
        waypoints.tag = "waypointContainer";
        Add(waypoints, typeof(DrawWaypointGizmos_Script));
        float[,] corners = { { 0, 60 }, { 60, 60 }, { 60, 0 }, { 0, 0 } };
        for (int i = 3; i >= 0; i--)
            Child(waypoints, i.ToString()).transform.position = new Vector3(corners[i, 0], 0, corners[i, 1]);
        GameObject flare = new GameObject("Flare");
        flare.active = false;
        AutoSteer steer = (AutoSteer)car.GetComponent(typeof(AutoSteer));
        steer.waypointContainer = waypoints;
        steer.waypointFlarePrefab = flare;

        Terrain.activeTerrain = (Terrain)Add(new GameObject("Terrain"), typeof(Terrain));
        Terrain.activeTerrain.heightAt = (x, z) => x / 10;

        GameObject gate = new GameObject("JumpGate");
        gate.transform.position = new Vector3(0, 0, 30);
        ((StartOfJump)Add(gate, typeof(StartOfJump))).car = car;

        Add(new GameObject("FuelCan"), typeof(FuelCan));
        Add(new GameObject("CarResetPickup"), typeof(CarReset));
        Add(new GameObject("Ghost"), typeof(LoadShadowScript));

        // The editor draws the gizmos when the scene opens.
        ((DrawWaypointGizmos_Script)waypoints.GetComponent(typeof(DrawWaypointGizmos_Script))).OnDrawGizmos();
    }

    // Adds the components in order and gives back the last.
    private static Component Add(GameObject go, params Type[] types)
    {
        Component last = null;
        foreach (Type type in types) last = go.AddComponent(type);
        return last;
    }

    private static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = parent.transform;
        return child;
    }
}
