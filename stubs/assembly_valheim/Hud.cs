// Stand-in for the game's screens: HUD messages, the pause menu, the inventory, the console and
// text input, and the language setting.
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

public class MessageHud : MonoBehaviour
{
    public enum MessageType { TopLeft = 1, Center = 2 }
    public static MessageHud instance;

    private void Awake() => instance = this;

    public void ShowMessage(MessageType type, string text, int amount = 0, Sprite icon = null) => System.Console.WriteLine("[hud] " + text);
}

/// <summary>The pause menu: Escape shows and hides its entries.</summary>
public class Menu : MonoBehaviour
{
    public static Menu instance;
    public GameObject m_root;
    public Transform menuEntriesParent;
    public Button m_settingsButton;

    private void Awake() => instance = this;

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && m_root != null) m_root.SetActive(!m_root.activeSelf);
    }

    public static bool IsVisible() => instance != null && instance.m_root != null && instance.m_root.activeInHierarchy;

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void UpdateNavigation() { }
}

/// <summary>The inventory window: I shows and hides it.</summary>
public class InventoryGui : MonoBehaviour
{
    private static bool s_visible;

    private void Awake() => s_visible = false;

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.I)) s_visible = !s_visible;
    }

    public static bool IsVisible() => s_visible;
}

public class Console : MonoBehaviour
{
    public static bool IsVisible() => false;
}

public class TextInput : MonoBehaviour
{
    public static bool IsVisible() => false;
}

public class Localization
{
    private string m_language = "English";
    public static Localization instance { get; } = new Localization();
    public void SetLanguage(string language) => m_language = language;
    public string GetSelectedLanguage() => m_language;
    public string Localize(string text) => text;
}
