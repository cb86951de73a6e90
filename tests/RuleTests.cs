/*
 * Checks the plug-in's editing rules by driving the example host through Session scripts and
 * comparing its reports against the unedited ground from ExampleHost.Ground. Each test opens a
 * Session with its own config text. It types commands such as goto, aim, frame, hold and click,
 * then reads heights, paint colours, screen text, console output or saved config values. Disposing
 * each Session ends that run before the next starts.
 */
using System.IO;
using BepInEx;
using TerrainForge.Example;
using Xunit;

namespace TerrainForge.Tests
{
    /// <summary>The rules the jobs rest on: falloff, limits, smoothing, history, shapes, paint, stamps, files, presets.</summary>
    public class RuleTests
    {
        /// <summary>One Raise of 2 m aimed straight down at (0, 10); returns the rise at distance d along x.</summary>
        private static float RiseAt(string brush, float d)
        {
            // The brush text is appended after Radius = 8, so every case shares the same 8 m raise
            // and differs only in falloff and softness.
            using (var game = new Session("[Brush]\nDefaultOperation = Raise\nRadius = 8\n" + brush))
            {
                // The brush is moved and aimed at the same point (0, 10), so the stroke centre
                // sits straight below and distance d along x is the distance from the centre.
                game.Do("hold 2\ngoto 0 10\naim 0 10\nframe\nframe Mouse1\nframe");
                // Subtracting the base ground cancels the terrain's own slope, leaving only what
                // the stroke added.
                return game.Height(d, 10f) - ExampleHost.Ground(d, 10f);
            }
        }

        [Fact]
        public void FalloffAndSoftnessShapeTheStrength()
        {
            // At d = 4 the point is half the 8 m radius out; Flat keeps the full 2 m there.
            Assert.Equal(2f, RiseAt("FalloffMode = Flat\nSoftness = 0\n", 4f), 2);
            // Linear and Smooth both give half strength at the midpoint: 2 × 0.5 = 1.
            Assert.Equal(1f, RiseAt("FalloffMode = Linear\nSoftness = 0\n", 4f), 2);
            Assert.Equal(1f, RiseAt("FalloffMode = Smooth\nSoftness = 0\n", 4f), 2);
            // Pointy with power 3 gives 2 × 0.5³ = 0.25 at the midpoint.
            Assert.Equal(0.25f, RiseAt("FalloffMode = Pointy\nFalloffPower = 3\nSoftness = 0\n", 4f), 2);
            // Softness 100: full strength to 4 m, half at 6 m, nothing past 8 m.
            Assert.Equal(2f, RiseAt("FalloffMode = Flat\nSoftness = 100\n", 4f), 2);
            Assert.Equal(1f, RiseAt("FalloffMode = Flat\nSoftness = 100\n", 6f), 2);
            Assert.Equal(0f, RiseAt("FalloffMode = Flat\nSoftness = 100\n", 9f), 2);
        }

        /// <summary>
        /// The expectations put the base ground at (0, 10) at 32: a target of 50 is capped at 32 +
        /// 12 = 44, and a target of 10 is held at 32 − 12 = 20. The bounds are measured from the
        /// base ground, not from the current surface.
        /// </summary>
        [Fact]
        public void MaxUpAndMaxDownBoundTheEditAroundTheBaseGround()
        {
            using (var game = new Session("[Brush]\nUseFixedHeight = true\nFixedHeight = 50\n[Limits]\nMaxUpDelta = 12\n"))
            {
                game.Do("hold 2\nhold 4 Mouse1");
                Assert.Equal(44f, game.Height(0f, 10f), 2);
            }
            using (var game = new Session("[Brush]\nUseFixedHeight = true\nFixedHeight = 10\n[Limits]\nMaxDownDelta = 12\n"))
            {
                game.Do("hold 2\ngoto 0 10\naim 0 10\nhold 4 Mouse1");
                Assert.Equal(20f, game.Height(0f, 10f), 2);
            }
        }

        [Fact]
        public void SmoothBumpsOnlyLowersAndDipsOnlyRaises()
        {
            // Both modes get the same 12 m brush held for 20 frames. Any change outside the mode's
            // direction fails the run.
            foreach (string mode in new[] { "Bumps", "Dips" })
                using (var game = new Session("[Brush]\nDefaultOperation = Smooth\nRadius = 12\nSmoothMode = " + mode + "\n"))
                {
                    game.Do("hold 2\ngoto 0 10\naim 0 10\nhold 20 Mouse1\nframe");
                    // Samples every metre from −6 to 6 along z = 10. The 0.0001 margin absorbs
                    // float rounding.
                    for (float x = -6f; x <= 6f; x += 1f)
                    {
                        float change = game.Height(x, 10f) - ExampleHost.Ground(x, 10f);
                        if (mode == "Bumps") Assert.True(change <= 0.0001f, "bump raised at " + x);
                        else Assert.True(change >= -0.0001f, "dip lowered at " + x);
                    }
                }
        }

        [Fact]
        public void HistoryKeepsUndoDepthFramesAndANewStrokeClearsRedo()
        {
            // Three raise strokes with a depth of 2 must leave only two undo entries.
            using (var game = new Session("[Brush]\nDefaultOperation = Raise\n[History]\nUndoDepth = 2\n"))
            {
                game.Do("hold 2\ngoto 0 10\naim 0 10\nframe Mouse1\nhold 2\nframe Mouse1\nhold 2\nframe Mouse1\nhold 2");
                Assert.Contains("undo 2     redo 0", game.Screen());
                // Three undos: two use up the history, and the third reports there is nothing
                // left. The first stroke has fallen out of the history and still shows as a 2 m
                // rise at the centre.
                game.Do("frame LeftControl Z\nframe\nframe LeftControl Z\nframe\nframe LeftControl Z");
                Assert.Contains("Nothing to undo", game.Screen());
                Assert.Equal(2f, game.Height(0f, 10f) - ExampleHost.Ground(0f, 10f), 2);
                // After the two undos, redo holds two entries; a new stroke must empty it and add
                // a single undo entry.
                game.Do("frame\nframe Mouse1\nhold 2");
                Assert.Contains("undo 1     redo 0", game.Screen());
            }
        }

        [Fact]
        public void ShapesEditOnlyTheirArea()
        {
            // Softness 0 with a 2 m radius gives hard edges, so points just inside and just
            // outside each shape can be told apart.
            const string fix = "[Brush]\nUseFixedHeight = true\nFixedHeight = 33\nSoftness = 0\nRadius = 2\n";
            using (var game = new Session(fix + "Shape = Line\n"))
            {
                // The line runs from (−4, 10) to (4, 10): z = 11.5 lies within 2 m of it, z = 13
                // lies 3 m away, and x = 7 lies 3 m past the end.
                game.Do("hold 2\naim -4 10\nframe Mouse1\naim 4 10\nframe\nframe Mouse1\nhold 2");
                Assert.Equal(33f, game.Height(0f, 11.5f), 2);
                Assert.Equal(ExampleHost.Ground(0f, 13f), game.Height(0f, 13f), 2);
                Assert.Equal(ExampleHost.Ground(7f, 10f), game.Height(7f, 10f), 2);
            }
            using (var game = new Session(fix + "Shape = Rect\n"))
            {
                // The rectangle's corners are (−4, 6) and (4, 14). The point (5, 10) is only 1 m
                // outside, less than the radius, so the area is not widened by the brush.
                game.Do("hold 2\naim -4 6\nframe Mouse1\naim 4 14\nframe\nframe Mouse1\nhold 2");
                Assert.Equal(33f, game.Height(3f, 13f), 2);
                Assert.Equal(ExampleHost.Ground(5f, 10f), game.Height(5f, 10f), 2);
            }
            using (var game = new Session(fix + "Shape = Poly\n"))
            {
                game.Do("hold 2\naim -4 6\nframe Mouse1\naim 4 6\nframe\nframe Mouse1\nframe\nframe Mouse1\nhold 2");
                // With only two points placed, nothing has been applied yet.
                Assert.Equal(ExampleHost.Ground(0f, 7f), game.Height(0f, 7f), 2);
                game.Do("aim 0 14\nframe\nframe Mouse1\nframe\nframe Mouse1\nhold 2");
                Assert.Contains("Polygon applied (3 points).", game.Output);
                // The triangle (−4, 6), (4, 6), (0, 14) holds (0, 9). At z = 12 its edge is at x =
                // 1, so (4, 12) lies outside.
                Assert.Equal(33f, game.Height(0f, 9f), 2);
                Assert.Equal(ExampleHost.Ground(4f, 12f), game.Height(4f, 12f), 2);
            }
            using (var game = new Session(fix + "Shape = Line\n"))
            {
                // The stroke is placed far from the start, and the run must report that the area
                // has no terrain.
                game.Do("hold 2\ngoto 200 200\naim 200 205\nframe Mouse1\naim 205 205\nframe\nframe Mouse1\nframe");
                Assert.Contains("Line: no terrain in the area.", game.Output);
            }
        }

        [Fact]
        public void PaintStrengthBlendsAndResetClears()
        {
            using (var game = new Session("[Brush]\nDefaultOperation = Paint\nPaintStrength = 0.5\nSoftness = 0\n"))
            {
                game.Do("hold 2\nframe Mouse1\nframe");
                // A strength of 0.5 sets the first channel halfway.
                Assert.Equal("RGBA(0.500, 0.000, 0.000, 0.000)", game.Paint(0f, 10f));
                game.Do("hold 2\nframe Mouse1\nframe");
                // A second stroke blends halfway again from 0.5: 0.5 + 0.5 × (1 − 0.5) = 0.75.
                Assert.Equal("RGBA(0.750, 0.000, 0.000, 0.000)", game.Paint(0f, 10f));
                // Five Slash presses step the paint setting to Reset, which the plug-in writes
                // back to the config file that Setting reads.
                game.Do("frame Slash\nframe\nframe Slash\nframe\nframe Slash\nframe\nframe Slash\nframe\nframe Slash\nframe\nframe Mouse1\nframe");
                Assert.Equal("Reset", game.Setting("Paint"));
                Assert.Equal("RGBA(0.000, 0.000, 0.000, 0.000)", game.Paint(0f, 10f));
            }
        }

        [Fact]
        public void ClipboardKeepsTheLastTenAndCycles()
        {
            using (var game = new Session("[Brush]\nDefaultOperation = Raise\n[Input]\nCycleStampKey = N\nCycleStampBackKey = B\n"))
            {
                game.Do("hold 2\nframe Mouse1\nframe");
                // Eleven copies are made, but only the newest ten are kept, so Stamp 1 drops out.
                for (int i = 0; i < 11; i++) game.Do("frame LeftControl LeftShift C\nframe");
                // Stepping forward then back lands on the newest stamp again, at position 1.
                Assert.Contains("Stamp history: Stamp 11 (Circle, 1 tiles) [1/10]", game.Do("frame N\nframe B\nscreen"));
                // Stepping forward from the newest wraps round to the oldest kept stamp, Stamp 2,
                // at 10/10.
                Assert.Contains("Stamp history: Stamp 2 (Circle, 1 tiles) [10/10]", game.Do("frame N\nframe\nscreen"));
                Assert.Contains("Clipboard: 10/10", game.Do("frame F5\nframe\nclick COPY/PASTE\nframe\nframe\nscreen"));
            }
        }

        [Fact]
        public void SnapshotFilesRefuseBadNamesForeignFilesAndCountMissingTiles()
        {
            // A fresh Session deletes the whole config path first, so this folder starts out
            // empty.
            string folder = Path.Combine(Paths.ConfigPath, "TerrainForge", "snapshots");
            // The template types a name into the first field and saves; {0} takes the name.
            const string save = "frame F5\nframe\nclick SAVED\nframe\ntype 1 {0}\nframe\nclick Save profile\nframe\n";
            using (var game = new Session("[Brush]\nUseFixedHeight = true\nFixedHeight = 34\n"))
            {
                // A name holding a path step such as "../" is refused.
                game.Do("hold 2\nhold 4 Mouse1\n" + string.Format(save, "../up"));
                Assert.Contains("Invalid name.", game.Output);
                Directory.CreateDirectory(folder);
                // A file with the snapshot extension but unrelated contents must fail to load.
                File.WriteAllText(Path.Combine(folder, "junk.bin"), "not a snapshot");
                game.Do("click Load\nframe");
                Assert.Contains("Invalid file or incompatible version.", game.Output);
                game.Do("click X\nframe\ntype 1 home\nframe\nclick Save profile\nframe");
                Assert.Contains("Snapshot saved: home (1 tiles).", game.Output);
                // With 99 more files in the folder, the next save is refused.
                for (int i = 0; i < 99; i++) File.WriteAllText(Path.Combine(folder, "filler" + i + ".bin"), "");
                game.Do("type 1 more\nframe\nclick Save profile\nframe");
                Assert.Contains("Snapshot limit reached, delete one.", game.Output);
            }
            // Not fresh, so the saved snapshot files remain, as after a game restart.
            using (var game = new Session(fresh: false))
            {
                // The tile under (0, 10) is removed before loading, so the loaded snapshot finds
                // one of its tiles missing.
                UnityEngine.Object.Destroy(Heightmap.FindHeightmap(new UnityEngine.Vector3(0f, 0f, 10f)).gameObject);
                game.Do("hold 2\nframe F5\nframe\nclick SAVED\nframe\nclick Load #" + (1 + 99) + "\nframe");
                Assert.Contains("Loaded terrain missing in 1 tile(s): import near the place.", game.Output);
            }
        }

        [Fact]
        public void MalformedPresetEntriesAreSkipped()
        {
            // Slots are split on ';' and their fields on '|'. "short" has two fields instead of
            // fourteen. "bad" differs from "good" only in its fourth field, 99 instead of 0. Only
            // "good" may appear as a label.
            using (var game = new Session("[Presets]\nSlots = good|8|50|0|0|0|0|30|0|2|1|3|0|0.5;short|8;bad|8|50|99|0|0|0|30|0|2|1|3|0|0.5\n"))
            {
                string screen = game.Do("hold 2\nframe F5\nframe\nclick SAVED\nframe\nframe\nscreen");
                Assert.Contains("label: good", screen);
                Assert.DoesNotContain("label: short", screen);
                Assert.DoesNotContain("label: bad", screen);
            }
        }
    }
}
