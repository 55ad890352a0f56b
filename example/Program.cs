// The start: plays the scene's part.
using UnityEngine;
using UnityEngine.UI;

// Builds the scene, then advances it in tenths of a second and prints, after each step, the
// camera's follow target, the arrow's direction, both sniff buttons' active flags and whether the
// fail panel can be found. The steps move IntroStage forward through the shared GameManager, then
// pass the dog a SniffTarget trigger and an OuterCol collision. Load must come first because it
// clears the engine's object list and creates every object that the later lookups find.
var camera = Scene.Load();
void Step(string step, float seconds)
{
    Scene.Run(seconds);
    System.Console.WriteLine($"{step}: follows {camera.gameObject.GetComponent<SmoothFollow>().target.gameObject.name}, arrow {GameObject.Find("Arrow").transform.forward}, sniff {camera.Sniff1.activeSelf}/{camera.Sniff2.activeSelf}, panel {GameObject.Find("LevelFailPanel") != null}");
}
Step("stage 1", 1);
GameManager.Instance.IntroStage = 2;
Step("stage 2", 1);
GameManager.Instance.IntroStage = 3;
Step("stage 3", 6);
// The frame loop never raises trigger or collision messages, so the dog's handlers are called by
// hand.
camera.Dog.GetComponent<DogCols>().OnTriggerEnter(Scene.Tagged("SniffTarget"));
Step("SniffTarget", 1);
camera.Dog.GetComponent<DogCols>().OnCollisionEnter(new Collision { collider = Scene.Tagged("OuterCol") });
// Zero seconds runs no frames (0 × 10 = 0 loop passes), so this prints the state right after the
// collision call.
Step("OuterCol", 0);

public static class Scene
{
    public static CameraSettingScript Load()
    {
        Engine.Load();
        var mainCamera = new GameObject("Main Camera");
        mainCamera.AddComponent<Camera>();
        mainCamera.AddComponent<SmoothFollow>();
        var script = mainCamera.AddComponent<CameraSettingScript>();
        // Every public field gets a new GameObject named after it, so SetValue throws if any of
        // these fields is not GameObject-typed.
        foreach (var field in typeof(CameraSettingScript).GetFields()) field.SetValue(script, new GameObject(field.Name));
        var panel = new GameObject("LevelFailPanel");
        // The panel starts inactive, and Find skips inactive objects, so Find returns null for it
        // until something activates it.
        panel.SetActive(false);
        script.Enemy2.transform.position = System.Numerics.Vector3.UnitX * 10;
        // The Images give the scripts an enabled flag to switch on each joystick.
        script.Joystick1.AddComponent<Image>();
        script.Joystick2.AddComponent<Image>();
        var dogCols = script.Dog.AddComponent<DogCols>();
        dogCols.Sniffbtn = script.Sniff1;
        dogCols.Sniffbtn2 = script.Sniff2;
        new GameObject("Canvas").AddComponent<GameStates>().LevelFailPanel = panel;
        new GameObject("Arrow").AddComponent<ArrowFollowingScript>().Target = script.Enemy2.transform;
        return script;
    }
    public static void Run(float seconds)
    {
        // Each frame is 0.1 s, so Run(1) gives 10 frames and Run(0.1f) gives one. A fraction
        // rounds up: 0.15 s gives 1.5, which lets frames 0 and 1 run.
        for (var frame = 0; frame < seconds * 10; frame++) Engine.Frame(0.1f);
    }
    public static Collider Tagged(string tag) => new GameObject(tag) { tag = tag }.AddComponent<Collider>();
}
