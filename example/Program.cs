/*
 * Runs the game scripts from console input. A UI object carries UiManager1 with its button and
 * toggle widgets, an enemy object carries enemyManager, and both receive Start when the scene is
 * built. Each input line then drives one frame, after which the time scale, volume, enemy height
 * and names of active widgets are printed.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;

public class PlayScene
{
    public GameObject ui = new GameObject("UI"), enemy = new GameObject("Enemy");
    public UiManager1 manager;
    List<GameObject> widgets = new();

    public PlayScene()
    {
        manager = ui.AddComponent<UiManager1>();
        manager.gameoverbuttons = new[] { Widget<Button>("ReStart", false), Widget<Button>("Menu", false) };
        manager.EscapeButtons = new[] { Widget<Button>("Resume", false), Widget<Button>("Exit", false) };
        manager.togglepause = new[] { Widget<Toggle>("Pause", true) };
        enemy.AddComponent<enemyManager>();
        Send("Start");
    }

    T Widget<T>(string name, bool shown) where T : MonoBehaviour, new()
    {
        GameObject widget = new GameObject(name);
        widget.SetActive(shown);
        widgets.Add(widget);
        return widget.AddComponent<T>();
    }

    public void Frame(string line)
    {
        Time.unscaledDeltaTime = 0.5f;
        // Ad loads queued while a frame is handled complete here, at the start of the next frame,
        // before any message runs.
        AdNetwork.FinishLoads();
        Input.heldKey = line == "Escape" ? KeyCode.Escape : null;
        // Any other non-empty line names a method to call on both objects ahead of Update.
        if (line != "" && line != "Escape")
            Send(line);
        Send("Update");
    }

    void Send(string message)
    {
        ui.SendMessage(message);
        enemy.SendMessage(message);
    }

    static void Main()
    {
        PlayScene scene = new PlayScene();
        for (string line; !Application.hasQuit && (line = Console.ReadLine()) != null;)
        {
            scene.Frame(line);
            Console.WriteLine($"timeScale {Time.timeScale}, volume {AudioListener.volume}, enemy y {scene.enemy.transform.localPosition.y}, shown: {string.Join(" ", scene.widgets.Where(w => w.activeSelf).Select(w => w.name))}");
        }
    }
}
