// The host's part, as Unity's scenes and UI would do it: the game's two scenes and the buttons of their menus.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
    // the loaded scene's buttons: the menu each stands on and the method wired to it
    public static Dictionary<string, (GameObject menu, Action click)> buttons = new Dictionary<string, (GameObject, Action)>();

    public static void Register()
    {
        Engine.scenes["Overworld"] = Overworld;
        Engine.scenes["Fight"] = Fight;
    }

    // clicks the named button; one on a hidden menu can't be clicked
    public static bool Click(string word)
    {
        if (!buttons.TryGetValue(word, out var button))
        {
            return false;
        }
        if (button.menu.activeSelf)
        {
            button.click();
        }
        return true;
    }

    private static GameObject Make(string name, float x, float y, float z, bool active = true)
    {
        var obj = new GameObject(name);
        obj.transform.position = new Vector3(x, y, z);
        obj.SetActive(active);
        return obj;
    }

    private static void Box(GameObject obj, float width, float height, bool isTrigger)
    {
        var box = obj.AddComponent<BoxCollider>();
        box.size = new Vector3(width, height, 1);
        box.isTrigger = isTrigger;
    }

    // the Player stands on the ground with the Enemy 4 units in front of it
    private static void Overworld()
    {
        buttons.Clear();
        var player = Make("Player", 0, 1, 0);
        player.AddComponent<MovePlayer>();
        Make("Camera", 0, 9, -3).AddComponent<FollowPlayer>().player = player;
        var enemy = Make("Enemy", 0, 1, 4);
        Box(enemy, 2, 2, true);
        enemy.AddComponent<FightTrigger>().interactText = Make("Prompt", 0, 3, 4, false);
        var pauseMenu = Make("PauseMenu", 0, 0, 0, false);
        var game = Make("Game", 0, 0, 0);
        game.AddComponent<OverworldController>().pauseMenu = pauseMenu;
        var closeGame = game.AddComponent<CloseGame>();
        closeGame.pauseMenu = pauseMenu;
        buttons["Yes"] = (pauseMenu, closeGame.YesButton);
        buttons["No"] = (pauseMenu, closeGame.NoButton);
        Make("Fan", 5, 0, 5).AddComponent<GistLevelDesignerSample.Fan>();
    }

    // arrows rise from y = -1.5 through the Ok, Good and Perfect zones to the miss line at y = 11
    private static void Fight()
    {
        buttons.Clear();
        var arrows = Make("Arrows", 0, 0, 0).AddComponent<ArrowController>();
        arrows.leftPrefab = Prefab<LeftController>("Left");
        arrows.downPrefab = Prefab<DownController>("Down");
        arrows.upPrefab = Prefab<UpController>("Up");
        arrows.rightPrefab = Prefab<RightController>("Right");
        foreach (var (grade, y) in new[] { ("Ok", 3f), ("Good", 6f), ("Perfect", 9f) })
        {
            var zone = Make(grade, 0, y, 0);
            zone.tag = grade;
            Box(zone, 12, 2, true);
        }
        var pauseMenu = Make("PauseMenu", 0, 0, 0, false);
        var intro = Make("Intro", 0, 0, 0);
        var fight = Make("Fight", 0, 0, 0);
        fight.AddComponent<FightController>().pauseMenu = pauseMenu;
        var button = fight.AddComponent<Button>();
        button.pauseMenu = pauseMenu;
        button.intro = intro;
        buttons["Yes"] = (pauseMenu, button.YesButton);
        buttons["No"] = (pauseMenu, button.NoButton);
        buttons["Ok"] = (intro, button.OkButton);
    }

    // a prefab is kept out of the scene: only its clones run
    private static GameObject Prefab<T>(string name) where T : Component, new()
    {
        var prefab = Make(name, 0, 0, 0);
        Engine.scene.Remove(prefab);
        Box(prefab, 1, 1, false);
        prefab.AddComponent<MoveUp>();
        prefab.AddComponent<T>();
        return prefab;
    }
}
