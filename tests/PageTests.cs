/*
 * These tests open booster prompts and the help page through UIServer.ShowPage and close them with
 * their button messages. They also fill the daily bonus popup from SessionAssistant fields, and
 * they check the jelly popup and the appreciation prompts that a score gain raises.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PageTests
{
    /// <summary>
    /// First throws when no page has that name.
    /// </summary>
    static GameObject Page(string name) => UIServer.main.pages.First(p => p.name == name);

    [Theory]
    [InlineData(0, "BoosterBomb", "Use a Bomb?")]
    [InlineData(1, "BoosterCut", "Use a Cut?")]
    [InlineData(2, "BoosterSwitch", "Use a Switch?")]
    public void BoosterPrompt_shows_its_own_title_each_time_and_cancel_returns_to_the_field(int index, string name, string title)
    {
        Scene.Level(FieldTarget.Block);
        UIServer.main.ShowPage(name);
        Assert.Equal(title, Scene.titles[index].text);

        Page(name).SendMessage("CancelButton");
        Assert.True(Page("Field").activeSelf);
        Assert.False(Page(name).activeSelf);

        // Clearing the title and showing the page again shows that the title is written on every
        // show.
        Scene.titles[index].text = null;
        UIServer.main.ShowPage(name);
        Assert.Equal(title, Scene.titles[index].text);
    }

    [Fact]
    public void HelpPage_shows_its_strings_in_key_order_and_back_returns_to_the_settings()
    {
        Scene.Level(FieldTarget.Block);
        UIServer.main.ShowPage("HelpPage");
        string[] texts = Scene.helpTexts.Select(t => t.text).ToArray();
        // Empty entries are skipped before the 22 distinct strings are counted.
        Assert.Equal(22, texts.Distinct().Count(t => !string.IsNullOrEmpty(t)));
        Assert.Equal("Help", texts[0]);
        Assert.Equal("Blocks", texts[13]);
        Assert.Equal("Match next to the case to free the jewel inside.", texts[21]);

        Page("HelpPage").SendMessage("BackButton");
        Assert.True(Page("SettingsPanel").activeSelf);
        Assert.False(Page("HelpPage").activeSelf);
    }

    [Theory]
    [InlineData("Free Switch", "Switch")]
    [InlineData("Free Bomb", "Bomb")]
    [InlineData("Free Coins", "Earlier")]
    public void DailyBonus_shows_the_booster_of_the_bonus_its_text_and_count(string type, string sprite)
    {
        Scene.Level(FieldTarget.Block);
        DailyBounus popup = Scene.dailyBonus.GetComponent<DailyBounus>();
        Image image = popup.boosterImage.GetComponent<Image>();
        // The preset sprite stays for free coins, while a free switch or a free bomb replaces it.
        image.sprite = new Sprite { name = "Earlier" };
        SessionAssistant.main.dailyBonusType = type;
        SessionAssistant.main.bonusText = "Today: " + type;
        SessionAssistant.main.differentboosterCount = 2;

        Scene.dailyBonus.SetActive(true);
        Assert.Equal(sprite, image.sprite.name);
        Assert.Equal("Today: " + type, popup.bonusText.text);
        Assert.Equal("2", popup.boosterCount.text);

        popup.OkBttnClick();
        Assert.False(Scene.dailyBonus.activeSelf);
    }

    [Fact]
    public void JellyPopup_unpauses_the_game_and_swings_its_scale()
    {
        Scene.Level(FieldTarget.Block);
        // Pausing sets the time scale to 0, and enabling the jelly popup alone must set it back to
        // 1.
        UIServer.main.SetPause(true);
        Assert.Equal(0, Time.timeScale);
        Scene.jellyPopup.SetActive(true);
        Assert.Equal(1, Time.timeScale);

        PlayerLoop.Run(0.5f);
        // After thirty loop steps, x follows a sine and y a cosine, each between 1 and 1.1.
        double t = 30 * PlayerLoop.step;
        Vector3 scale = Scene.jellyPopup.transform.localScale;
        Assert.Equal((Math.Sin(5 * t) + 1) / 2 * 0.1 + 1, scale.x, 4);
        Assert.Equal((Math.Cos(5 * t) + 1) / 2 * 0.1 + 1, scale.y, 4);
        Assert.Equal(1, scale.z);
    }

    // The prompts tick each second from about 1 s; each clip lasts 0.5 s.
    [Theory]
    [InlineData(650, 0)]
    [InlineData(520, 1)]
    [InlineData(410, 2)]
    [InlineData(300, -1)]
    public void AppreciationPrompt_for_a_score_gain_shows_and_hides_after_its_clip(int gain, int prompt)
    {
        Scene.Level(FieldTarget.Block);
        // The gain arrives at 0.5 s and shows at the next tick: 650 shows prompt 0, 520 prompt 1,
        // 410 prompt 2, and 300 none.
        PlayerLoop.Run(0.5f);
        SessionAssistant.main.score += gain;
        PlayerLoop.Run(1);
        Assert.Equal(prompt, Array.FindIndex(Scene.prompts, p => p.activeSelf));
        PlayerLoop.Run(0.5f);
        Assert.DoesNotContain(Scene.prompts, p => p.activeSelf);
    }

    [Fact]
    public void AppreciationPrompt_shows_none_while_one_is_up_or_a_joy_ride_runs()
    {
        Scene.Level(FieldTarget.Block);
        // A 1.2 s clip keeps prompt 0 up past the next tick, so the second gain raises nothing,
        // and by 2.5 s no prompt is visible.
        Scene.prompts[0].GetComponent<Animation>().clip.length = 1.2f;
        PlayerLoop.Run(0.5f);
        SessionAssistant.main.score += 650;
        PlayerLoop.Run(1);
        SessionAssistant.main.score += 650;
        PlayerLoop.Run(1);
        Assert.DoesNotContain(Scene.prompts, p => p.activeSelf);

        SessionAssistant.main.isJoyRideStarted = true;
        SessionAssistant.main.score += 650;
        PlayerLoop.Run(1);
        Assert.DoesNotContain(Scene.prompts, p => p.activeSelf);
    }

    [Fact]
    public void CrossBomb_among_eight_plain_chips_scores_400_and_shows_prompt_2_at_the_next_tick()
    {
        Scene.Level(FieldTarget.Block);
        PlayerLoop.Run(0.5f);
        Scene.Bomb(Scene.board[2, 2]);
        // The bomb blasts after the first tick, and 8 neighbours times 50 gives 400.
        PlayerLoop.Run(1.1f);
        Assert.Equal(400, SessionAssistant.main.score);
        Assert.DoesNotContain(Scene.prompts, p => p.activeSelf);

        // Like 410, a gain of 400 falls in prompt 2's band.
        PlayerLoop.Run(0.5f);
        Assert.True(Scene.prompts[2].activeSelf);
    }
}
