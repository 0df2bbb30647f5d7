/*
 * Builds a fresh level each time Level is called, after emptying the scene, and points the static
 * fields at the new objects, so anything kept from an earlier call refers to dropped objects. The
 * assistants share one active Game object, so each Awake runs as it is added. SessionAssistant
 * comes first because every chip takes its plain material from it. Chip, Special, Bomb and Layer
 * swap pieces into the 5 by 5 board, while Hidden keeps counters, pages and pop-ups inactive until
 * their fields are filled.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part: builds in code what a Unity scene of a level holds, the assistants, a 5 by 5
/// board of plain chips, the goal counters, the pages and the pop-ups. Art and sounds are blank
/// placeholders.
/// </summary>
public static class Scene
{
    public static Slot[,] board;
    public static Text blockText;
    public static Text jellyText;
    public static Text[] bins;
    public static Text[] titles;
    public static Text[] helpTexts;
    public static GameObject dailyBonus;
    public static GameObject jellyPopup;
    public static GameObject[] prompts;

    public static void Level(FieldTarget target, int blue = 0, int green = 0, int yellow = 0)
    {
        PlayerLoop.Clear();
        GameObject game = new GameObject("Game");
        // Awake has already run when chipMaterials is set; index 0 is the plain material every
        // chip starts with.
        game.AddComponent<SessionAssistant>().chipMaterials = new[] { new Material { name = "Chip" }, new Material { name = "Glow" } };
        LevelProfile level = game.AddComponent<LevelProfile>();
        level.target = target;
        level.blueSpecial = blue;
        level.greenSpecial = green;
        level.yellowSpecial = yellow;
        game.AddComponent<ControlAssistant>();
        game.AddComponent<FieldAssistant>();
        game.AddComponent<AnimationAssistant>();
        game.AddComponent<ChangeSpriteGlow>();
        game.AddComponent<SpecialChipGenerator>();
        game.AddComponent<UIServer>();
        // Added before AudioAssistant, whose Shot plays through this object's AudioSource.
        game.AddComponent<AudioSource>();
        game.AddComponent<AudioAssistant>().clips = new[] { "CreateCrossBomb", "CrossBombCrush", "ChipCrush" }.Select(n => new AudioClip { name = n }).ToArray();
        SpecialBinUIController binUI = game.AddComponent<SpecialBinUIController>();
        // The order is blue, green, yellow, the order Program reads the bins in.
        bins = Texts(3);
        binUI.blueText = bins[0];
        binUI.greenText = bins[1];
        binUI.yellowText = bins[2];

        board = new Slot[5, 5];
        for (int x = 0; x < 5; x++)
        {
            for (int y = 0; y < 5; y++)
            {
                GameObject cell = new GameObject("Slot " + x + " " + y);
                // Positions are in cell units, so a neighbour is 1 away and a diagonal about 1.41,
                // as Explode measures them.
                cell.transform.position = new Vector3(x, y, 0);
                Slot slot = board[x, y] = cell.AddComponent<Slot>();
                slot.x = x;
                slot.y = y;
                // Must be added before Chip runs, since GetChip reads the slot's SlotForChip.
                cell.AddComponent<SlotForChip>().slot = slot;
                Chip(slot, "Chip");
            }
        }

        GameObject counters = Hidden("Counters");
        counters.AddComponent<TargetBlock>().blockText = blockText = Texts(1)[0];
        counters.AddComponent<TargetJelly>().jellyText = jellyText = Texts(1)[0];
        // Activating now runs the counters' Awake and OnEnable with their texts already set.
        counters.SetActive(true);

        GameObject bomb = Page("BoosterBomb"), cut = Page("BoosterCut"), change = Page("BoosterSwitch"), help = Page("HelpPage");
        titles = Texts(3);
        bomb.AddComponent<BoosterBomb>().allTextElements = new[] { titles[0] };
        cut.AddComponent<BoosterCut>().allTextElements = new[] { titles[1] };
        change.AddComponent<BoosterSwitch>().allTextElements = new[] { titles[2] };
        help.AddComponent<HelpPage>().allTextElements = helpTexts = Texts(22);
        // The order fixes the indices callers use: 0 Field, 1 SettingsPanel, 2 to 4 the boosters,
        // 5 HelpPage.
        UIServer.main.pages = new[] { Page("Field"), Page("SettingsPanel"), bomb, cut, change, help };
        // Activates Field alone; the other pages stay inactive until first shown, when their Awake
        // runs.
        UIServer.main.ShowPage("Field");

        dailyBonus = Hidden("DailyBonus");
        DailyBounus popup = dailyBonus.AddComponent<DailyBounus>();
        popup.boosters = new[] { "Cut", "Switch", "Bomb" }.Select(n => new Sprite { name = n }).ToArray();
        popup.boosterImage = new GameObject("BoosterImage");
        popup.boosterImage.AddComponent<Image>();
        popup.boosterCount = Texts(1)[0];
        popup.bonusText = Texts(1)[0];
        jellyPopup = Hidden("JellyPopup");
        jellyPopup.AddComponent<JellyEffect>();

        prompts = new[] { "Great", "Super", "Good" }.Select(n => new GameObject(n)).ToArray();
        foreach (GameObject prompt in prompts)
            prompt.AddComponent<Animation>().clip = new AnimationClip { length = 0.5f };
        // This object is active, so its Awake and OnEnable run before appreciationPrompts is set.
        new GameObject("Prompts").AddComponent<PromptGenerator>().appreciationPrompts = prompts;
    }

    // Puts a new chip of that name in the slot, in place of the one it held.
    public static Chip Chip(Slot slot, string name)
    {
        // Removed at once, so the slot holds one chip and scene searches no longer find the old
        // one; an empty slot gives null, which tests false.
        if (slot.GetChip())
            Object.DestroyImmediate(slot.GetChip().gameObject);
        GameObject gameObject = new GameObject(name);
        gameObject.transform.position = slot.transform.position;
        gameObject.AddComponent<SpriteRenderer>().material = SessionAssistant.main.chipMaterials[0];
        Chip chip = gameObject.AddComponent<Chip>();
        chip.parentSlot = slot.GetComponent<SlotForChip>();
        // Links both ways; ParentRemove clears both ends.
        chip.parentSlot.chip = chip;
        return chip;
    }

    public static SpecialChip Special(Slot slot, string colour)
    {
        GameObject gameObject = Chip(slot, "Special_" + colour).gameObject;
        gameObject.AddComponent<SetSortingLayer>();
        return gameObject.AddComponent<SpecialChip>();
    }

    public static void Bomb(Slot slot)
    {
        // Added to an active object: Awake and OnEnable run now, Start in the next frame.
        Chip(slot, "CrossBomb").gameObject.AddComponent<CrossbombDeadDrop>();
    }

    // A block or jelly layer on an object under the slot.
    public static void Layer<T>(Slot slot) where T : Component, new()
    {
        GameObject layer = new GameObject(typeof(T).Name);
        // Parenting lets the slot's GetComponentInChildren find the layer.
        layer.transform.parent = slot.transform;
        layer.AddComponent<T>();
    }

    static Text[] Texts(int count)
    {
        return Enumerable.Range(0, count).Select(i => new GameObject("Text").AddComponent<Text>()).ToArray();
    }

    // An object whose fields are filled before its Awake and OnEnable run.
    static GameObject Hidden(string name)
    {
        GameObject gameObject = new GameObject(name);
        // Only a RectTransform exists yet, so deactivating sends no message; components added
        // later wait for SetActive(true).
        gameObject.SetActive(false);
        return gameObject;
    }

    static GameObject Page(string name)
    {
        GameObject page = Hidden(name);
        // Added before the page's own script, with the page's name as its file name.
        page.AddComponent<Localization>().fileName = name;
        return page;
    }
}
