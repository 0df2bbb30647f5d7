/*
 * Each test builds a fresh level with Scene.Level and sets up layers, special chips or a cross
 * bomb on the 5 by 5 board. It then advances simulated time with PlayerLoop.Run and checks the
 * chips, the score, the goal texts and the touch lock. The generator tests set
 * SpecialChipGenerator fields by hand and read its schedule and its random picks directly.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

// The engine's scene is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class BoardTests
{
    [Fact]
    public void CrossBomb_destroys_the_plain_neighbours_and_crushes_the_layers_one_second_after_start()
    {
        Scene.Level(FieldTarget.Block);
        Slot[,] board = Scene.board;
        Scene.Layer<Block>(board[1, 2]);
        Scene.Layer<Jelly>(board[3, 3]);
        // The blue special chip sits inside the blast at [2,3], and the test expects it to keep
        // its cell and only receive an impulse.
        Chip special = Scene.Special(board[2, 3], "Blue").chip;
        // One chip outside the blast gets another material, and the last check expects every
        // renderer back on chipMaterials[0], this one included.
        board[4, 4].GetChip().GetComponent<SpriteRenderer>().material = SessionAssistant.main.chipMaterials[1];
        // Sounds show up as "Sound: name" console lines, so stdout is captured.
        StringWriter log = new StringWriter();
        Console.SetOut(log);

        Scene.Bomb(board[2, 2]);
        // At 0.9 s all 25 chips remain, and the crush comes within the next 0.2 s.
        PlayerLoop.Run(0.9f);
        Assert.Equal(25, Object.FindObjectsOfType<Chip>().Length);
        PlayerLoop.Run(0.2f);

        foreach (Slot slot in board)
        {
            // The blast empties the 3 by 3 square around [2,2], apart from the special chip's
            // cell.
            bool blasted = Math.Abs(slot.x - 2) <= 1 && Math.Abs(slot.y - 2) <= 1 && slot != board[2, 3];
            Assert.Equal(blasted, slot.GetChip() == null);
        }
        Assert.Equal(17, Object.FindObjectsOfType<Chip>().Length);
        Assert.Same(special, board[2, 3].GetChip());
        Assert.True(special.impulse.magnitude > 0);
        // Each destroyed neighbour scores 50, and the bomb's own cell scores nothing. The special
        // chip survives, so 7 of the 8 neighbours count, giving 350, and 25 minus 8 emptied cells
        // leaves 17 chips.
        Assert.Equal(7 * 50, SessionAssistant.main.score);
        Assert.Empty(Object.FindObjectsOfType<Block>());
        Assert.Empty(Object.FindObjectsOfType<Jelly>());
        Assert.Contains("Sound: CreateCrossBomb", log.ToString());
        Assert.Contains("Sound: CrossBombCrush", log.ToString());
        Assert.All(Object.FindObjectsOfType<SpriteRenderer>(), r => Assert.Same(SessionAssistant.main.chipMaterials[0], r.material));
    }

    [Fact]
    public void CrossBomb_in_a_corner_blasts_only_the_cells_on_the_board()
    {
        Scene.Level(FieldTarget.Block);
        Scene.Bomb(Scene.board[0, 0]);
        PlayerLoop.Run(1.1f);

        // Only 4 cells around [0,0] lie on the board, so 21 chips remain and the 3 neighbours give
        // 3 times 50.
        Assert.Equal(21, Object.FindObjectsOfType<Chip>().Length);
        Assert.Equal(3 * 50, SessionAssistant.main.score);
        Assert.Null(Scene.board[1, 1].GetChip());
    }

    [Theory]
    [InlineData(FieldTarget.Block)]
    [InlineData(FieldTarget.Jelly)]
    public void GoalCounter_counts_each_crushed_layer_and_locks_touch_when_none_is_left(FieldTarget target)
    {
        Scene.Level(target);
        Text text = target == FieldTarget.Block ? Scene.blockText : Scene.jellyText;
        for (int x = 0; x < 3; x++)
        {
            if (target == FieldTarget.Block)
                Scene.Layer<Block>(Scene.board[x, 0]);
            else
                Scene.Layer<Jelly>(Scene.board[x, 0]);
        }
        // One loop step lets the counter take its total from the three layers before any crush.
        PlayerLoop.Run(PlayerLoop.step);
        Assert.Equal("0/3", text.text);

        for (int x = 0; x < 3; x++)
        {
            Assert.False(ControlAssistant.main.isTouchOff);
            // Both crush calls run on every cell, but only the one matching the target counts. For
            // x = 0 the text reads 1/3, and touch locks only after the third crush.
            FieldAssistant.main.BlockCrush(x, 0, false);
            FieldAssistant.main.JellyCrush(x, 0);
            Assert.Equal(x + 1 + "/3", text.text);
        }
        Assert.True(ControlAssistant.main.isTouchOff);
    }

    [Fact]
    public void GoalCounters_capture_and_change_nothing_under_another_target()
    {
        Scene.Level(FieldTarget.Special);
        Scene.Layer<Block>(Scene.board[0, 0]);
        Scene.Layer<Jelly>(Scene.board[0, 0]);
        PlayerLoop.Run(PlayerLoop.step);
        FieldAssistant.main.BlockCrush(0, 0, false);
        FieldAssistant.main.JellyCrush(0, 0);

        Assert.Equal("0/0", Scene.blockText.text);
        Assert.Equal("0/0", Scene.jellyText.text);
        Assert.False(ControlAssistant.main.isTouchOff);
    }

    [Fact]
    public void SpecialChips_count_their_colour_fall_away_and_complete_the_level()
    {
        Scene.Level(FieldTarget.Special, blue: 1, green: 1);
        SpecialChip blue = Scene.Special(Scene.board[1, 2], "Blue");
        SpecialChip green = Scene.Special(Scene.board[3, 2], "Green");

        blue.chip.DestroyChip();
        Assert.Equal(1, SessionAssistant.main.matching);
        // Matching reads 1 while the chip is processed and is back at 0 by 0.05 s.
        PlayerLoop.Run(0.05f);
        Assert.Equal(0, SessionAssistant.main.matching);
        Assert.Null(Scene.board[1, 2].GetChip());
        Assert.Equal(1, SpecialChipGenerator.main.destroyedBlueChip);
        Assert.Equal(new[] { "1/1", "0/1", "0/0" }, Scene.bins.Select(t => t.text));
        // The removed chip falls below y = -10 and is destroyed, which a UnityEngine.Object shows
        // by comparing false. One colour alone does not reach the target.
        PlayerLoop.Run(3);
        Assert.True(blue.transform.position.y < -10);
        Assert.False(blue);
        Assert.False(SessionAssistant.main.reachedTheTarget);
        Assert.False(ControlAssistant.main.isTouchOff);

        green.chip.DestroyChip();
        PlayerLoop.Run(3);
        Assert.True(SessionAssistant.main.reachedTheTarget);
        Assert.True(ControlAssistant.main.isTouchOff);
    }

    [Fact]
    public void SpecialChip_of_an_uncounted_colour_counts_nothing_but_refreshes_the_bins()
    {
        Scene.Level(FieldTarget.Special, blue: 1);
        // Red has no quota, but the bin texts are still written.
        Scene.Special(Scene.board[1, 2], "Red").chip.DestroyChip();
        PlayerLoop.Run(0.05f);

        Assert.Equal(new[] { "0/1", "0/0", "0/0" }, Scene.bins.Select(t => t.text));
    }

    [Fact]
    public void Schedule_gives_ascending_points_that_fire_once_each_on_a_special_target_only()
    {
        Scene.Level(FieldTarget.Special);
        SpecialChipGenerator generator = SpecialChipGenerator.main;
        generator.specialChipCreationMinLimit = 10;
        generator.chipCreationInterval = 8;
        generator.totalSpecialChip = SessionAssistant.main.specialChipRemaining = 3;
        // With a minimum of 10, an interval of 8 and three chips, the first point falls between 10
        // and 17.
        generator.specialChipGenerationValue = generator.GetSpecialChipGenerationPoint();
        int[] points = generator.specialChipGenerationValue.ToArray();
        Assert.Equal(3, points.Length);
        Assert.InRange(points[0], 10, 17);
        Assert.True(points[0] < points[1] && points[1] < points[2]);

        // Where is lazy, so the lambda runs only when ToArray enumerates it, once per total from 0
        // to 59 in order. The Special check must answer true exactly at the scheduled totals.
        var fired = Enumerable.Range(0, 60).Where(total =>
        {
            generator.totalChipCreated = total;
            Assert.False(generator.canGenerateSpecialChip(FieldTarget.Block));
            return generator.canGenerateSpecialChip(FieldTarget.Special);
        });
        Assert.Equal(points, fired.ToArray());
    }

    [Fact]
    public void RandomSpecialChip_spends_the_quota_it_picks_and_gives_Null_when_none_is_left()
    {
        Scene.Level(FieldTarget.Special);
        SpecialChipGenerator generator = SpecialChipGenerator.main;
        generator.specialBlueChip = 1;
        generator.specialYellowChip = 2;

        // The pick order is random, so the picks are sorted before comparing.
        string[] picks = { generator.GetRandomSpecialChip(), generator.GetRandomSpecialChip(), generator.GetRandomSpecialChip() };
        Assert.Equal(new[] { "Blue", "Yellow", "Yellow" }, picks.OrderBy(p => p));
        // Once the quotas are spent, the answer is the string "Null", not a null reference.
        Assert.Equal("Null", generator.GetRandomSpecialChip());
    }
}
