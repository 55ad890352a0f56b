// One test a job, through the start's Scene.
using System.Numerics;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;

/// <summary>
/// Each test rebuilds the scene with Load, runs frames with Run and calls the dog's trigger and
/// collision handlers directly. It checks results through the field objects that Load created.
/// GameManager.Instance is static and Load does not touch it, so an IntroStage set by one test
/// carries over to tests run after it in the same process.
/// </summary>
public class JobTests
{
    [Fact]
    public void ArrowFollowsItsTarget()
    {
        var camera = Load();
        Run(0.1f);
        camera.Enemy2.transform.position = Vector3.UnitY;
        Run(0.1f);
        // The arrow starts at the origin, so facing (0,1,0) normalizes to UnitY.
        Assert.Equal(Vector3.UnitY, GameObject.Find("Arrow").transform.forward);
    }
    [Fact]
    public void IntroCameraHandsOverOnce()
    {
        var camera = Load();
        var follow = camera.gameObject.GetComponent<SmoothFollow>();
        // Ten frames of 0.1 s each.
        Run(1);
        Assert.Equal((camera.Enemy1.transform, 5f, 2f, false), (follow.target, follow.distance, follow.height, camera.Joystick1.GetComponent<Image>().enabled));
        GameManager.Instance.IntroStage = 2;
        Run(1);
        Assert.Equal((camera.Enemy2.transform, false), (follow.target, camera.HandBag.activeSelf));
        GameManager.Instance.IntroStage = 3;
        Run(6);
        Assert.Equal((camera.Dog.transform, false, false, true, false), (follow.target, camera.Objective.activeSelf, camera.gameObject.GetComponent<Camera>().enabled, camera.Sniff1.activeSelf, camera.Sniff2.activeSelf));
        camera.Dog.GetComponent<DogCols>().OnTriggerEnter(Tagged("SniffTarget"));
        Run(1);
        Assert.False(camera.Sniff1.activeSelf);
    }
    [Fact]
    public void SniffButtonsSwap()
    {
        var camera = Load();
        Run(0.1f);
        var dogCols = camera.Dog.GetComponent<DogCols>();
        // A tag other than SniffTarget is a negative case, checked before the matching tag.
        dogCols.OnTriggerEnter(Tagged("Tree"));
        Assert.False(camera.Sniff2.activeSelf);
        dogCols.OnTriggerEnter(Tagged("SniffTarget"));
        Assert.True(camera.Sniff2.activeSelf);
        dogCols.OnTriggerExit(Tagged("SniffTarget"));
        Assert.Equal((true, false), (camera.Sniff1.activeSelf, camera.Sniff2.activeSelf));
    }
    [Fact]
    public void LevelFails()
    {
        var dogCols = Load().Dog.GetComponent<DogCols>();
        dogCols.OnCollisionEnter(new Collision { collider = Tagged("Wall") });
        // The panel starts inactive and Find skips inactive objects, so null here means the panel
        // has not been shown.
        Assert.Null(GameObject.Find("LevelFailPanel"));
        dogCols.OnCollisionEnter(new Collision { collider = Tagged("OuterCol") });
        Assert.NotNull(GameObject.Find("LevelFailPanel"));
    }
}
