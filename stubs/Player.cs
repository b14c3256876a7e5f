// Stand-in for the Unity player, UI, scene loading and TextMeshPro; the start.
using System;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Player
{
    public static void Main()
    {
        SceneManager.LoadScene("Game");
        for (var move = ""; move != null; move = Console.ReadLine())
        {
            Console.WriteLine(Move(move));
        }
    }

    public static string Move(string move)
    {
        GameObject.Find(move)?.components.ForEach(c => c.SendMessage("OnMouseDown"));
        Time.Tick(float.TryParse(move, out var seconds) ? seconds : 0);
        return string.Join(" | ",
            GameObject.scene.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<TextMeshProUGUI>()?.text ?? o.name));
    }

    public static void Load(string name)
    {
        var manager = new GameObject("GameManager").AddComponent<GameManager>();
        manager.SFXboom = manager.SFXgameover = manager.BGmusic = manager.SFXrandom = manager.gameObject.AddComponent<AudioSource>();
        manager.ScoreText = Hidden<TextMeshProUGUI>("Score");
        manager.gameovertext = Hidden<TextMeshProUGUI>("Game Over");
        manager.restartButton = Hidden<Button>("Restart");
        manager.restartButton.onClick.AddListener(manager.restartgame);
        manager.TitleScreen = new GameObject("Title");
        for (var level = 1; level <= 3; level++)
        {
            var button = new GameObject("Level " + level) { parent = manager.TitleScreen };
            button.AddComponent<Button>();
            button.AddComponent<DifficultyScript>().Difficulty = level;
        }
        var explosion = Hidden<ParticleSystem>("Explosion");
        explosion.gameObject.AddComponent<DestroyAfterDelay>();
        manager.targets = new[] { "Good 1", "Good 2", "Good 3", "Bad 1", "Bad 2" }.Select(tag =>
            Hidden(tag, new Target { ExplosionParticle = explosion, PointVaue = 5 }).gameObject).ToList();
        manager.targets.ForEach(target => target.AddComponent<Rigidbody>());
    }

    static T Hidden<T>(string name, T component = null) where T : Component, new() =>
        new GameObject(name) { tag = name, activeSelf = false }.AddComponent(component);
}

namespace UnityEngine.UI
{
    public class Button : Component
    {
        public ClickEvent onClick = new();
        /// <summary>
        /// Here only a sent OnMouseDown fires the listeners, while Unity buttons are clicked
        /// through the UI event system.
        /// </summary>
        void OnMouseDown() => onClick.listeners?.Invoke();

        public class ClickEvent
        {
            public Action listeners;
            public void AddListener(Action listener) => listeners += listener;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public record struct Scene(string name);

    public static class SceneManager
    {
        static Scene active;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(string name)
        {
            // The scene is cleared and rebuilt at once, whereas Unity finishes a LoadScene in the
            // next frame.
            GameObject.scene.Clear();
            active = new(name);
            Player.Load(name);
        }
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : Component
    {
        public string text;
    }
}
