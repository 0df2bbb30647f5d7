// The start: plays each job of the game scripts in a level that Scene builds, clicking as a player
// would, and prints what each job shows.
using System;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

// Cross bomb and block goal counter: a bomb among plain chips, a special chip, blocks, jelly and a
// glowing chip.
Scene.Level(FieldTarget.Block);
// Holds this first level's board only; each Scene.Level call drops every object, so later levels
// read Scene.board again.
Slot[,] board = Scene.board;
// Layer hangs a Block object under the slot, where the crush finds it through
// GetComponentInChildren.
Scene.Layer<Block>(board[1, 2]);
Scene.Layer<Block>(board[3, 3]);
Scene.Layer<Block>(board[0, 4]);
Scene.Layer<Jelly>(board[2, 1]);
// Replaces the plain chip right above the centre (2,2) with a blue special chip.
Chip special = Scene.Special(board[2, 3], "Blue").chip;
// Any material but the first makes a chip glow.
board[4, 4].GetChip().GetComponent<SpriteRenderer>().material = SessionAssistant.main.chipMaterials[1];
// One frame, as step / step rounds to 1, so every behaviour has had Start before the counter is
// read.
PlayerLoop.Run(PlayerLoop.step);
Console.WriteLine("Block goal: " + Scene.blockText.text);
Scene.Bomb(board[2, 2]);
// 1.1 s rounds to 66 frames of 1/60 s each.
PlayerLoop.Run(1.1f);
// Only active objects still in the scene are counted, so a chip given to Destroy drops out at the
// end of its frame.
Console.WriteLine($"Cross bomb: chips left {Object.FindObjectsOfType<Chip>().Length} of 25, score {SessionAssistant.main.score}, special chip in its slot {board[2, 3].GetChip() == special} with push {special.impulse.magnitude:0.0}");
Console.WriteLine($"  blocks left {Object.FindObjectsOfType<Block>().Length}, jelly left {Object.FindObjectsOfType<Jelly>().Length}, glowing chips {Object.FindObjectsOfType<SpriteRenderer>().Count(r => r.material != SessionAssistant.main.chipMaterials[0])}");
Console.WriteLine("Block goal: " + Scene.blockText.text);
// Only a block still at (0,4) is crushed; with none left there, the counter is not refreshed.
FieldAssistant.main.BlockCrush(0, 4, false);
Console.WriteLine($"Block goal: {Scene.blockText.text}, touch off {ControlAssistant.main.isTouchOff}");

Scene.Level(FieldTarget.Jelly);
for (int x = 0; x < 3; x++)
    Scene.Layer<Jelly>(Scene.board[x, 0]);
PlayerLoop.Run(PlayerLoop.step);
Console.Write("Jelly goal: " + Scene.jellyText.text);
for (int x = 0; x < 3; x++)
{
    // The jelly is removed at once and the counter refreshed, so the next read needs no frame.
    FieldAssistant.main.JellyCrush(x, 0);
    Console.Write(", " + Scene.jellyText.text);
}
Console.WriteLine($", touch off {ControlAssistant.main.isTouchOff}");

// Special chips and their schedule.
Scene.Level(FieldTarget.Special, blue: 1, green: 1);
SpecialChipGenerator generator = SpecialChipGenerator.main;
generator.specialChipCreationMinLimit = 10;
generator.chipCreationInterval = 8;
// Both the generator's total and the session's remaining count become 2, one for each blue and
// green target.
generator.totalSpecialChip = SessionAssistant.main.specialChipRemaining = 2;
generator.specialChipGenerationValue = generator.GetSpecialChipGenerationPoint();
generator.specialBlueChip = generator.specialGreenChip = 1;
Console.WriteLine("Special chip schedule: points " + string.Join(", ", generator.specialChipGenerationValue));
// Nothing in the loop body lowers specialChipRemaining, so the loop ends only if the generator's
// calls do.
for (generator.totalChipCreated = 0; SessionAssistant.main.specialChipRemaining > 0; generator.totalChipCreated++)
{
    if (generator.canGenerateSpecialChip(LevelProfile.main.target))
        Console.WriteLine($"  chip {generator.totalChipCreated}: a special chip, {generator.GetRandomSpecialChip()}");
}
Console.WriteLine("  then: " + generator.GetRandomSpecialChip());
foreach (Slot slot in new[] { Scene.board[1, 2], Scene.board[3, 2] })
{
    // Slot (1,2) gives Blue and (3,2) Green, one of each as the level asks.
    string colour = slot.x == 1 ? "Blue" : "Green";
    // A special chip's DestroyChip hands it to DestroyChipFunction rather than removing it from
    // its slot.
    Scene.Special(slot, colour).chip.DestroyChip();
    PlayerLoop.Run(3);
    Console.WriteLine($"Special chips: {colour} collected, bins {string.Join(" ", Scene.bins.Select(t => t.text))}, level complete {SessionAssistant.main.reachedTheTarget}, touch off {ControlAssistant.main.isTouchOff}");
}

// Pages and pop-ups.
Scene.Level(FieldTarget.Block);
PlayerLoop.Run(0.5f);
for (int i = 0; i < 3; i++)
{
    GameObject page = UIServer.main.pages[i + 2];
    // Only the named page stays active and every other page, Field too, is hidden; a page's first
    // showing also runs its Awake.
    UIServer.main.ShowPage(page.name);
    Console.Write($"Booster prompt {page.name}: \"{Scene.titles[i].text}\"");
    page.SendMessage("CancelButton");
    Console.WriteLine($"; Cancel: Field shown {UIServer.main.pages[0].activeSelf}, prompt shown {page.activeSelf}");
}
UIServer.main.ShowPage("HelpPage");
Console.WriteLine("Help page:\n  " + string.Join("\n  ", Scene.helpTexts.Select(t => t.text)));
UIServer.main.pages[5].SendMessage("BackButton");
Console.WriteLine($"  Back: SettingsPanel shown {UIServer.main.pages[1].activeSelf}, help shown {UIServer.main.pages[5].activeSelf}");

// Set first: the pop-up was built inactive, so its Awake and OnEnable run only at SetActive(true)
// below.
SessionAssistant.main.dailyBonusType = "Free Switch";
SessionAssistant.main.bonusText = "A free Switch today";
SessionAssistant.main.differentboosterCount = 2;
Scene.dailyBonus.SetActive(true);
DailyBounus bonus = Scene.dailyBonus.GetComponent<DailyBounus>();
Console.Write($"Daily bonus: {bonus.boosterImage.GetComponent<UnityEngine.UI.Image>().sprite.name} \"{bonus.bonusText.text}\" x{bonus.boosterCount.text}");
bonus.OkBttnClick();
Console.WriteLine($"; OK: shown {Scene.dailyBonus.activeSelf}");

// A time scale of 0 makes deltaTime 0 and stops Time.time, so Update still runs each frame but no
// Invoke or WaitForSeconds comes due.
UIServer.main.SetPause(true);
Scene.jellyPopup.SetActive(true);
Console.Write($"Jelly pop-up: time scale {Time.timeScale}, scale");
for (int i = 0; i < 4; i++)
{
    PlayerLoop.Run(0.25f);
    Vector3 scale = Scene.jellyPopup.transform.localScale;
    Console.Write($" ({scale.x:0.000}, {scale.y:0.000})");
}
Console.WriteLine();

// Appreciation prompt: a cross bomb among eight plain chips scores 400.
Scene.Bomb(Scene.board[2, 2]);
PlayerLoop.Run(1.1f);
Console.Write($"Appreciation prompt: score {SessionAssistant.main.score}");
PlayerLoop.Run(0.5f);
Console.WriteLine($", next tick shows {string.Join(", ", Scene.prompts.Where(p => p.activeSelf).Select(p => p.name))}");
// 30 frames, the length Scene gives each prompt's clip.
PlayerLoop.Run(0.5f);
Console.WriteLine($"  after its clip: shown {Scene.prompts.Count(p => p.activeSelf)}");

Console.WriteLine("Leaderboard id: " + TestingAchievementLeaderboard.leaderboard_high_score);
