using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using HarmonyLib;
using TerrainForge.Example;
using UnityEngine;
using Xunit;

namespace TerrainForge.Tests
{
    /// <summary>One short test a job of JOBS.md, typed into the example host as a player would.</summary>
    public class JobTests
    {
        private static int Count(string text, string part) => Regex.Matches(text, Regex.Escape(part)).Count;

        [Fact]
        public void Job01_LoadWritesEverySettingAndReadsItBack()
        {
            using (var game = new Session("[Brush]\nRadius = 12\n"))
            {
                Assert.Contains("TerrainForge loaded. Radius=12 Operation=Flatten UnlockDeltaLimit=True RequiredTool=TerrainForgeTool", game.Output);
                Assert.NotNull(Harmony.GetPatchInfo(AccessTools.Method(typeof(Player), "TakeInput")));
                Assert.NotNull(Harmony.GetPatchInfo(AccessTools.Method(typeof(Player), "TryPlacePiece")));
                int bound = typeof(TerrainForgePlugin).GetFields().Count(f => f.FieldType.Name.StartsWith("ConfigEntry"));
                Assert.Equal(bound, File.ReadAllLines(Session.ConfigFile).Count(l => Regex.IsMatch(l, @"^\w+ = ")) );
                Assert.Equal("12", game.Setting("Radius"));
            }
            Assert.Empty(Harmony.GetPatchInfo(AccessTools.Method(typeof(Player), "TakeInput")).Owners);
        }

        [Fact]
        public void Job02_RodIsRegisteredGivenAndEquipped()
        {
            using (var game = new Session())
            {
                string start = game.Do("hold 2");
                Assert.Contains("[game] equipped TerrainForge Rod", start);
                Assert.Contains("TerrainForgeTool: custom icon applied.", game.Output);
                Assert.Contains("TerrainForgeTool: tint 4FC3F7: mats=1", game.Output);
                Assert.NotNull(ZNetScene.instance.GetPrefab("TerrainForgeTool"));
                Assert.Equal("Hammer", ObjectDB.instance.GetItemPrefab("Hammer").GetComponent<ItemDrop>().m_itemData.m_shared.m_name);
                Assert.Equal(1, Count(start, "TerrainForge ready"));
                Assert.Contains("Herramienta anadida", game.Do("frame F8\nframe"));
                Assert.Contains("Herramienta anadida", game.Do("frame F5\nframe\nclick CONTROLS\nframe\nclick Get the tool\nframe\nframe F5\nframe"));
            }
            using (var again = new Session(fresh: false))
                Assert.DoesNotContain("TerrainForge ready", again.Do("hold 2"));
        }

        [Fact]
        public void Job03_FlattenLevelsTheRadiusToTheAimedHeight()
        {
            using (var game = new Session())
            {
                game.Do("hold 2");
                float outside = game.Height(0f, 25f);
                Assert.NotEqual(32f, game.Height(3f, 13f), 1);
                game.Do("hold 10 Mouse1");
                Assert.Equal(32f, game.Height(3f, 13f), 2);
                Assert.Equal(outside, game.Height(0f, 25f), 3);
                game.Do("frame F5\nframe\ntype 1 35\nframe\nclick Fix\nframe\nframe F5\nframe\nhold 10 Mouse1");
                Assert.Equal(35f, game.Height(0f, 10f), 2);
                game.Do("wheel 1\nframe LeftAlt\nwheel 1\nframe LeftAlt");
                Assert.Contains("Altura fija: 35.2 m", game.Screen());
                game.Do("frame G\nframe\ngoto 10 0\naim 10 10\nhold 4 Mouse1 LeftShift");
                Assert.Equal(ExampleHost.Ground(10f, 0f), game.Height(10f, 10f), 2);
            }
        }

        [Fact]
        public void Job04_RaiseAndLowerMoveByRaiseLowerMeters()
        {
            using (var game = new Session("[Brush]\nDefaultOperation = Raise\nRaiseLowerMeters = 3\nFalloffMode = Flat\n"))
            {
                game.Do("hold 2\ngoto 0 10\naim 0 10\nframe\nframe Mouse1\nframe");
                Assert.Equal(35f, game.Height(0f, 10f), 2);
                game.Do("frame Comma\nframe\nhold 2 Mouse1");
                Assert.Equal(32f, game.Height(0f, 10f), 2);
            }
        }

        [Fact]
        public void Job05_SmoothEvensOutTheRipples()
        {
            using (var game = new Session("[Brush]\nDefaultOperation = Smooth\nRadius = 12\n"))
            {
                game.Do("hold 2");
                float ripple = game.Height(3f, 10f) - game.Height(0f, 10f);
                game.Do("hold 40 Mouse1");
                Assert.InRange(game.Height(3f, 10f) - game.Height(0f, 10f), 0f, ripple * 0.8f);
            }
        }

        [Fact]
        public void Job06_PaintCyclesAndClearsSnow()
        {
            using (var game = new Session("[Brush]\nDefaultOperation = Paint\n[Input]\nOpSnowKey = N\n"))
            {
                game.Do("hold 2\nhold 2 Mouse1");
                Assert.Equal("RGBA(1.000, 0.000, 0.000, 0.000)", game.Paint(0f, 10f));
                game.Do("frame Slash\nframe\nhold 2 Mouse1");
                Assert.Equal("RGBA(0.000, 1.000, 0.000, 0.000)", game.Paint(0f, 10f));
                game.Do("frame N\nframe\nhold 2 Mouse1");
                Assert.Equal("RGBA(1.000, 1.000, 1.000, 0.000)", game.Paint(0f, 10f));
                game.Do("hold 3 Mouse1 LeftShift\nframe");
                Assert.Equal("RGBA(0.000, 0.000, 0.000, 0.000)", game.Paint(0f, 10f));
                Assert.Equal("RGBA(0.000, 0.000, 0.000, 0.000)", game.Paint(7f, 10f));
            }
        }

        [Fact]
        public void Job07_RestoreReturnsTheOriginal()
        {
            using (var game = new Session("[Brush]\nDefaultOperation = Restore\nUseFixedHeight = true\nFixedHeight = 40\n"))
            {
                game.Do("hold 2\ngoto 0 10\naim 0 10");
                float before = game.Height(2f, 12f);
                game.Do("frame F5\nframe\nclick Flatten\nframe\nframe F5\nframe\nhold 4 Mouse1");
                Assert.Equal(40f, game.Height(2f, 12f), 2);
                game.Do("frame F5\nframe\nclick Restore\nframe\nframe F5\nframe\nhold 4 Mouse1");
                Assert.Equal(before, game.Height(2f, 12f), 3);
            }
        }

        [Fact]
        public void Job08_ShoreLevelsTowardTheWater()
        {
            using (var game = new Session("[Brush]\nDefaultOperation = Shore\nShoreOffset = 1\n"))
            {
                game.Do("hold 2\ngoto -60 0\naim -60 8\nhold 2\nhold 6 Mouse1");
                Assert.Equal(31f, game.Height(-60f, 8f), 2);
            }
        }

        [Fact]
        public void Job09_ShapesTakeTheirPoints()
        {
            using (var game = new Session("[Brush]\nShape = Line\nUseFixedHeight = true\nFixedHeight = 36\n"))
            {
                game.Do("hold 2\naim 0 5\nframe\nframe Mouse1\nframe");
                Assert.Contains("Line: point A marked", game.Output);
                game.Do("aim 0 20\nframe\nframe Mouse1\nhold 3");
                Assert.Contains("Line applied. (15 m)", game.Output);
                Assert.Equal(36f, game.Height(0f, 12f), 2);
                string small = game.Do("frame Period\nframe\naim 5 5\nframe\nframe Mouse1\naim 5.4 5.4\nframe\nframe Mouse1\nframe");
                Assert.Contains("Rectangle: too small (1×1 m minimum).", small);
            }
        }

        [Fact]
        public void Job10_RampJoinsTheHeightsOfAAndB()
        {
            using (var game = new Session("[Brush]\nDefaultOperation = Ramp\nRadius = 3\n"))
            {
                game.Do("hold 2\ngoto -10 0\naim -10 6\nframe\nframe Mouse1\naim -10 20\nframe\nframe Mouse1\nhold 3");
                Assert.Contains("Ramp created from A to B.", game.Output);
                float a = game.Height(-10f, 6f), b = game.Height(-10f, 20f);
                Assert.Equal((a + b) / 2f, game.Height(-10f, 13f), 1);
                game.Do("frame H\nframe");
                Assert.Equal("FixedAngle", game.Setting("RampMode"));
                game.Do("frame LeftAlt Equals\nframe");
                Assert.Equal("32.5", game.Setting("SlopeAngle"));
                Assert.Contains("Ramp: points A and B are too close.", game.Do("frame Mouse1\nframe\nframe Mouse1\nframe"));
            }
        }

        [Fact]
        public void Job11_EditsPastEightMetresNeedTheUnlock()
        {
            const string flatten = "[Brush]\nUseFixedHeight = true\nFixedHeight = 50\n";
            using (var game = new Session(flatten + "[Input]\nOpPaintKey = P\n"))
            {
                game.Do("hold 2\nhold 6 Mouse1");
                Assert.Equal(50f, game.Height(0f, 10f), 2);
                // Painting while locked keeps the stored 50 m: unlocked, the next stroke shows it again.
                const string toggle = "frame F5\nframe\nclick OPTIONS\nframe\nclick Bypass the +-8 m limit\nframe\nframe F5\nframe\n";
                game.Do("goto 0 10\naim 0 10\n" + toggle + "frame P\nframe\nhold 2 Mouse1\n" + toggle + "hold 2 Mouse1");
                Assert.Equal(50f, game.Height(0f, 10f), 2);
            }
            using (var game = new Session(flatten + "[Limits]\nUnlockDeltaLimit = false\n"))
            {
                game.Do("hold 2\nhold 6 Mouse1");
                Assert.Equal(40f, game.Height(0f, 10f), 2);
            }
            using (var game = new Session(flatten + "[Server]\nDeltaCap = 5\nRadiusCap = 4\n"))
            {
                game.Do("hold 2\nhold 6 Mouse1");
                Assert.Equal(37f, game.Height(0f, 10f), 2);
                Assert.Contains("label: 4 m  ·  capped", game.Screen());
            }
        }

        [Fact]
        public void Job12_ServerAndWardRefuseTheEdit()
        {
            using (var game = new Session("[Server]\nAllowTerrainEdits = false\n[Brush]\nUseFixedHeight = true\nFixedHeight = 36\n"))
            {
                game.Do("hold 2\nhold 4 Mouse1");
                Assert.Contains("SERVER: BLOCKED", game.Screen());
                Assert.Equal(32f, game.Height(0f, 10f), 2);
            }
            using (var game = new Session("[Server]\nAdminOnlyEdits = true\n", true, "--client"))
            {
                game.Do("hold 2\nframe LeftControl Z");
                Assert.Contains("SERVER: BLOCKED", game.Screen());
            }
            using (var game = new Session("[Brush]\nUseFixedHeight = true\nFixedHeight = 36\n"))
            {
                game.Do("hold 2\ngoto 50 0\naim 57 0\nhold 2\nhold 4 Mouse1");
                Assert.Contains("WARD: NO ACCESS", game.Screen());
                Assert.NotEqual(36f, game.Height(57f, 0f), 1);
            }
        }

        [Fact]
        public void Job13_BigStrokesAreAppliedOverFrames()
        {
            using (var game = new Session("[Brush]\nRadius = 60\nUseFixedHeight = true\nFixedHeight = 35\n[Performance]\nChunkCompsPerFrame = 1\n"))
            {
                game.Do("hold 2\ngoto -40 0\naim -40 10\nframe\nframe Mouse1");
                Assert.Contains("Applying…", game.Screen());
                game.Do("hold 3");
                Assert.NotEqual(35f, game.Height(0f, 10f), 1);
                game.Do("hold 9");
                Assert.Equal(35f, game.Height(0f, 10f), 2);
            }
        }

        [Fact]
        public void Job14_UndoAndRedoAreExact()
        {
            using (var game = new Session("[Brush]\nDefaultOperation = Raise\n"))
            {
                game.Do("hold 2");
                float before = game.Height(1f, 11f);
                game.Do("frame Mouse1\nframe");
                float raised = game.Height(1f, 11f);
                Assert.Contains("undo 1     redo 0", game.Screen());
                game.Do("frame LeftControl Z\nframe");
                Assert.Equal(before, game.Height(1f, 11f));
                Assert.Contains("undo 0     redo 1", game.Screen());
                game.Do("frame F5\nframe\nclick SAVED\nframe\nclick Redo\nframe\nframe F5\nframe");
                Assert.Equal(raised, game.Height(1f, 11f));
            }
            using (var game = new Session("[Brush]\nDefaultOperation = Raise\n[History]\nUndoDepth = 0\n"))
            {
                game.Do("hold 2\nframe Mouse1\nframe\nframe LeftControl Z\nframe");
                Assert.Contains("Nothing to undo", game.Screen());
            }
        }

        [Fact]
        public void Job15_RadiusKeysWheelAndAdjustMode()
        {
            using (var game = new Session("[Brush]\nRadiusMax = 10\n"))
            {
                game.Do("hold 2\nframe Equals\nframe");
                Assert.Contains("label: 9 m", game.Screen());
                game.Do("wheel 1\nframe LeftShift");
                Assert.Contains("label: 9.1 m", game.Screen());
                game.Do("frame LeftShift Equals\nframe");
                Assert.Contains("label: 9.2 m", game.Screen());
                game.Do("wheel 1\nframe LeftControl");
                Assert.Contains("label: 10 m", game.Screen());
                game.Do("frame V\nwheel -1\nframe");
                Assert.Contains("Adjust mode: wheel changes radius (zoom frozen)", game.Screen());
                Assert.Contains("label: 9 m", game.Screen());
                Assert.Equal(0f, ZInput.GetMouseScrollWheel());
            }
        }

        [Fact]
        public void Job16_PickingOperationShapeAndPaint()
        {
            using (var game = new Session("[Input]\nOpLowerKey = L\n"))
            {
                game.Do("hold 2\nframe Comma\nframe\nframe Period\nframe\nframe Slash\nframe");
                Assert.Equal("Raise", game.Setting("DefaultOperation"));
                Assert.Equal("Square", game.Setting("Shape"));
                Assert.Equal("Cultivated", game.Setting("Paint"));
                Assert.Contains("Falloff: Lower", game.Do("frame L\nframe\nscreen"));
                game.Do("frame F5\nframe\nclick Smooth\nframe\nclick Polygon\nframe\nframe F5\nframe");
                Assert.Equal("Smooth", game.Setting("DefaultOperation"));
                Assert.Equal("Poly", game.Setting("Shape"));
            }
        }

        [Fact]
        public void Job17_CopyTakesTheMarkedAreaToTheClipboard()
        {
            using (var game = new Session("[Brush]\nDefaultOperation = Raise\n"))
            {
                game.Do("hold 2\nframe LeftControl LeftShift C");
                Assert.Contains("Stamp empty: nothing to copy", game.Screen());
                game.Do("frame\nhold 4 Mouse1\nframe LeftControl LeftShift C\nframe");
                Assert.Contains("[hud] [TerrainForge] Stamp 1 (Circle, 1 tiles)", game.Output);
                game.Do("frame Comma\nframe\nframe Comma\nframe\nframe Comma\nframe\nframe Comma\nframe\nframe Comma\nframe\nframe Comma\nframe\nframe Comma\nframe");
                Assert.Equal("CopyPaste", game.Setting("DefaultOperation"));
                game.Do("frame Period\nframe\nframe Period\nframe\nframe Period\nframe\naim 0 4\nframe\nframe Mouse1\nframe\naim 5 14\nframe\nframe Mouse1\nframe");
                Assert.Contains("Stamp 2 (Rectangle, 1 tiles)", game.Output);
                Assert.Contains("Clipboard: 2/10", game.Do("frame F5\nframe\nclick COPY/PASTE\nframe\nframe\nscreen\nframe F5\nframe"));
            }
        }

        [Fact]
        public void Job18_PasteRotatesAndIsUndoable()
        {
            using (var game = new Session("[Brush]\nDefaultOperation = Raise\nShape = Square\nRadius = 3\nFalloffMode = Flat\nSoftness = 0\n"))
            {
                // A mound 10 m along x and 6 m along z, copied around its middle.
                game.Do("hold 2\ngoto 0 20\naim 0 20\nframe\nframe Mouse1\nframe\ngoto 4 20\naim 4 20\nframe\nframe Mouse1\nframe\ngoto 2 20\naim 2 20\nframe Equals\nframe\nframe Equals\nframe\nframe LeftControl LeftShift C\nframe");
                Assert.Equal(2f, game.Height(6f, 20f) - ExampleHost.Ground(6f, 20f), 2);
                game.Do("goto 30 20\naim 30 20\nframe\nframe LeftControl LeftShift V\nframe");
                Assert.Contains("mesh stampFoot", game.Screen());
                game.Do("frame E\nframe\nframe E\nframe\nframe E\nframe\nframe E\nframe\nframe E\nframe\nframe E\nframe\nframe LeftControl LeftShift V\nhold 2");
                Assert.Contains("Stamp pasted: Stamp 1", game.Output);
                Assert.Equal(2f, game.Height(30f, 24f) - ExampleHost.Ground(30f, 24f), 2);
                Assert.Equal(0f, game.Height(34f, 20f) - ExampleHost.Ground(34f, 20f), 2);
                game.Do("frame LeftControl Z\nframe");
                Assert.Equal(ExampleHost.Ground(30f, 24f), game.Height(30f, 24f), 2);
            }
        }

        [Fact]
        public void Job19_StampLibrarySavesListsLoadsAndDeletes()
        {
            const string open = "frame F5\nframe\nclick COPY/PASTE\nframe\n";
            using (var game = new Session("[Brush]\nDefaultOperation = Raise\n"))
            {
                game.Do("hold 2\n" + open + "type 2 nothere\nframe\nclick Load to clipboard\nframe\nframe F5\nframe");
                Assert.Contains("Invalid file or incompatible version.", game.Output);
                game.Do("hold 2 Mouse1\nframe LeftControl LeftShift C\nframe\n" + open + "type 1 hill\nframe\nclick Save stamp\nframe\ntype 1 a/b\nframe\nclick Save stamp\nframe");
                Assert.Contains("Snapshot saved: hill (1 tiles).", game.Output);
                Assert.Contains("Invalid name.", game.Output);
            }
            using (var game = new Session(fresh: false))
            {
                string screen = game.Do("hold 2\n" + open + "frame\nscreen");
                Assert.Contains("label: hill", screen);
                Assert.Contains("Clipboard: 0/10", screen);
                game.Do("click Load to clipboard #2\nframe\nframe");
                Assert.Contains("Snapshot loaded: hill.", game.Output);
                Assert.Contains("Clipboard: 1/10", game.Screen());
                Assert.DoesNotContain("label: hill", game.Do("click X\nframe\nframe\nscreen"));
            }
        }

        [Fact]
        public void Job20_SnapshotsSaveAndRestoreTheEdits()
        {
            const string open = "frame F5\nframe\nclick SAVED\nframe\n";
            using (var game = new Session("[Brush]\nUseFixedHeight = true\nFixedHeight = 38\n"))
            {
                game.Do("hold 2\n" + open + "click Save profile\nframe");
                Assert.Contains("Nothing to save: no edits in history.", game.Output);
                game.Do("frame F5\nframe\nhold 4 Mouse1\n" + open + "type 1 base\nframe\nclick Save profile\nframe");
                Assert.Contains("Snapshot saved: base (1 tiles).", game.Output);
                game.Do("click Load\nframe\nframe F5\nframe\nframe LeftControl Z\nframe\nframe LeftControl Z\nframe");
                Assert.Equal(38f, game.Height(0f, 10f), 2);
            }
            using (var game = new Session(fresh: false))
            {
                Assert.NotEqual(38f, game.Height(0f, 10f), 1);
                game.Do("hold 2\n" + open + "click Load\nframe\nframe F5\nframe");
                Assert.Contains("Snapshot loaded: base.", game.Output);
                Assert.Equal(38f, game.Height(0f, 10f), 2);
                game.Do(open + "frame\nclick Save profile\nframe\nframe F5\nframe");
                Assert.Matches(@"Snapshot saved: Snapshot-\d{8}-\d{4} \(1 tiles\)", game.Output);
            }
        }

        [Fact]
        public void Job21_BrushPresetsSaveListLoadDeleteAndCycle()
        {
            using (var game = new Session("[Input]\nCycleProfileKey = P\n"))
            {
                const string open = "frame F5\nframe\nclick SAVED\nframe\n";
                game.Do("hold 2\n" + open + "click Save profile #2\nframe\ntype 2 wide\nframe\nclick Save profile #2\nframe");
                Assert.StartsWith("wide|8|", game.Setting("Slots"));
                Assert.Contains("label: Flatten · Circle · r8", game.Screen());
                game.Do("frame F5\nframe\nframe Equals\nframe\nframe Comma\nframe\n" + open + "type 2 next\nframe\nclick Save profile #2\nframe\nclick Load\nframe");
                Assert.Equal("8", game.Setting("Radius"));
                Assert.Equal("Flatten", game.Setting("DefaultOperation"));
                game.Do("frame F5\nframe\nframe P\nframe");
                Assert.Contains("Perfil: next", game.Output);
                Assert.Equal("9", game.Setting("Radius"));
                game.Do(open + "click X\nframe\nframe F5\nframe");
                Assert.StartsWith("next|", game.Setting("Slots"));
            }
        }

        [Fact]
        public void Job22_SettingsWindowTabsAndOptions()
        {
            using (var game = new Session())
            {
                string screen = game.Do("hold 2\nframe F5\nframe\nscreen");
                foreach (string tab in new[] { "BRUSH", "CONTROLS", "SAVED", "OPTIONS", "GUIDE", "COPY/PASTE" })
                    Assert.Contains("toggle: " + tab, screen);
                game.Do("click OPTIONS\nframe\nclick No build cost\nframe\nslider 1 25\nframe");
                Assert.Equal("25", game.Setting("RadiusCap"));
                game.Do("click ✕\nframe\nframe");
                Assert.Equal("true", game.Setting("NoBuildCost"));
                Assert.DoesNotContain("toggle: OPTIONS", game.Screen());
                game.Do("frame Escape\nframe\nclick TerrainForge\nframe\nframe");
                Assert.Contains("toggle: OPTIONS", game.Screen());
            }
        }

        [Fact]
        public void Job23_KeyRebindingCapturesCancelsAndResets()
        {
            using (var game = new Session())
            {
                const string keys = "frame F5\nframe\nclick CONTROLS\nframe\n";
                game.Do("hold 2\n" + keys + "click Mouse1\nframe\nframe LeftControl Mouse0\nframe");
                Assert.Equal("Mouse0 + LeftControl", game.Setting("ApplyKey"));
                game.Do("click Comma\nframe\nframe Escape\nframe");
                Assert.Equal("Comma", game.Setting("CycleOperationKey"));
                Assert.DoesNotContain("button: Comma", game.Do("type 1 radial\nframe\nframe\nscreen"));
                game.Do("type 1 \nframe\nclick Reset keybinds\nframe");
                Assert.Equal("Mouse1", game.Setting("ApplyKey"));
            }
        }

        [Fact]
        public void Job24_RadialMenuAppliesTheChoice()
        {
            using (var game = new Session())
            {
                // 141 px up and right of the centre lies on the ring's second segment.
                game.Do("hold 2\nhold 2 Q\nmouse 1060 640\nframe Q\nframe");
                Assert.Equal("Raise", game.Setting("DefaultOperation"));
                // Texture rows start at the bottom, so Raise's upward triangle is wide low down.
                var raise = (Texture2D)typeof(TerrainForgePlugin).Assembly.GetType("TerrainForge.TerrainUiIcons").GetMethod("Op").Invoke(null, new object[] { TerrainOperation.Raise });
                Assert.Equal(raise.GetPixel(22, 22), raise.GetPixel(14, 14));
                game.Do("mouse 960 540\nhold 2 Q\nwheel 1\nframe Q\nframe Q Escape\nframe");
                Assert.Equal("Raise", game.Setting("DefaultOperation"));
                game.Do("hold 2 Mouse1\nhold 2 Q\nframe Q Tab\nwheel -1\nframe Q\nwheel -1\nframe Q\nframe Q Mouse0\nframe");
                Assert.Contains("Undone: Raise", game.Screen());
            }
        }

        [Fact]
        public void Job25_HudShowsTheBrush()
        {
            using (var game = new Session())
            {
                string screen = game.Do("hold 2\nscreen");
                Assert.Contains("label: FLATTEN", screen);
                Assert.Contains("label: 8 m", screen);
                Assert.Contains("label: Shape  Circle", screen);
                Assert.Contains("label: aimed  32.0 m", screen);
                Assert.Contains("label: undo 0     redo 0", screen);
            }
        }

        [Fact]
        public void Job26_PreviewAndHeatmaps()
        {
            using (var game = new Session())
            {
                string screen = game.Do("hold 2\nscreen");
                Assert.Contains("line edge points=65", screen);
                Assert.Contains("line level points=65", screen);
                Assert.Contains("mesh patch", screen);
                screen = game.Do("frame H\nframe J\nscreen");
                Assert.Equal(256, Count(screen, "line slopeHeatmapCell points=9"));
                // Each cell takes its own colour: green where the slope is under 15 degrees, and
                // the height bands from low to high.
                LineRenderer[] cells = EngineHost.Active<LineRenderer>().ToArray();
                Assert.Contains(cells, l => l.name == "slopeHeatmapCell" && l.startColor.r == 0.2f && l.startColor.g == 0.8f);
                Assert.True(cells.Where(l => l.name == "heightHeatmapCell").Select(l => l.startColor).Distinct().Count() > 2);
                Assert.Contains("line rect points=5", game.Do("frame Period\nframe\nframe Period\nframe\nframe Period\nframe\nframe Mouse1\naim 5 15\nframe\nframe\nscreen"));
            }
        }

        [Fact]
        public void Job27_FreeCameraFliesAboveTheGround()
        {
            using (var game = new Session())
            {
                game.Do("hold 2\nframe F\nframe");
                Assert.Contains("FREE CAMERA MODE", game.Screen());
                game.Do("hold 60 W\nframe Mouse0\nframe");
                Vector3 cam = Camera.main.transform.position;
                Assert.True(cam.y >= ZoneSystem.instance.GetGroundHeight(cam) + 1.2f);
                Assert.DoesNotContain("[game] screenshot", game.Output);
                Assert.DoesNotContain("locked on", game.Output);
                game.Do("frame F\nframe\nframe F\nframe\nframe F\nframe");
                Assert.DoesNotContain("FREE CAMERA MODE", game.Screen());
            }
        }

        [Fact]
        public void Job28_VanillaToolOptions()
        {
            const string place = "hold 2\naim 0 6\nframe Alpha1\nframe\nframe Mouse0\nframe\nframe Alpha2\nframe\nframe Mouse0\nframe\n";
            using (var game = new Session())
            {
                string output = game.Do(place);
                Assert.Contains("cannot place Workbench: missing requirements", output);
                Assert.Contains("placed Level ground at (0.00, 32.00, 6.00) terrain radius 3", output);
            }
            using (var game = new Session("[VanillaTools]\nNoBuildCost = true\nScaleVanillaToolRadius = true\nAllowInProtectedZones = true\nBlockVanillaTerrainTools = true\n"))
            {
                string output = game.Do(place);
                Assert.Contains("placed Workbench", output);
                Assert.Contains("placed Level ground at (0.00, 32.00, 6.00) terrain radius 20", output);
                GameObject hoe = ObjectDB.instance.GetItemPrefab("Hoe");
                Assert.Equal(3f, hoe.GetComponent<ItemDrop>().m_itemData.m_shared.m_buildPieces.m_pieces[0].GetComponent<TerrainOp>().m_settings.GetRadius());
                Assert.Contains("placed Workbench at (60.00", game.Do("goto 60 -8\naim 60 -2\nframe Alpha1\nframe\nframe Mouse0\nframe"));
                // The rod is still equipped beside the Hoe, as the fail-open check allows.
                Player.m_localPlayer.GetInventory().GetItem("TerrainForgeTool", -1, true).m_equipped = true;
                Assert.DoesNotContain("placed", game.Do("frame Alpha2\nframe\nframe Mouse0\nframe"));
            }
        }

        [Fact]
        public void Job29_WindowBlocksTheGame()
        {
            using (var game = new Session())
            {
                game.Do("hold 2\nframe F5\nframe");
                Quaternion look = Camera.main.transform.rotation;
                game.Do("hold 10 W\naim 10 10\nwheel 3\nframe");
                Assert.Equal(0f, Player.m_localPlayer.transform.position.z, 3);
                Assert.Equal(look, Camera.main.transform.rotation);
                game.Do("frame F5\nhold 10 W");
                Assert.True(Player.m_localPlayer.transform.position.z > 1f);
            }
        }

        [Fact]
        public void Job30_LanguageFollowsTheSettingAndTheGame()
        {
            using (var game = new Session(null, true, "--language", "Spanish"))
                Assert.Contains("label: APLANAR", game.Do("hold 2\nscreen"));
            using (var game = new Session("[General]\nLanguage = Polski\n[Brush]\nDefaultOperation = Shore\n"))
            {
                string screen = game.Do("hold 2\nframe F5\nframe\nscreen");
                Assert.Contains("Shore falloff", screen);
                Assert.Contains("toggle: PĘDZEL", screen);
                game.Do("click OPCJE\nframe\nclick Polski\nframe\nframe");
                Assert.Equal("Português", game.Setting("Language"));
            }
        }

        [Fact]
        public void Job31_MaterialDiagnosticLogsTheTerrain()
        {
            using (var game = new Session())
            {
                const string diag = "frame F5\nframe\nclick SAVED\nframe\nclick Material diagnostic (log)\nframe\nframe F5\nframe\n";
                game.Do("hold 2\n" + diag);
                Assert.Contains("material dump: shader=Custom/Heightmap biome=Meadows tex=2 [_DiffuseTex0=grass_d; _ClearedMaskTex=paintmask; ]", game.Output);
                Assert.Contains("No terrain under cursor", game.Do("goto 200 200\naim 205 205\nframe\n" + diag));
            }
        }

        [Fact]
        public void Job32_HitEffectPlaysAtMostEveryPointSixSeconds()
        {
            using (var game = new Session("[Brush]\nDefaultOperation = Raise\n"))
                Assert.Equal(2, Count(game.Do("hold 2\nhold 20 Mouse1"), "[game] effect vfx_hit_terrain"));
            using (var game = new Session("[General]\nPlayEffects = false\n"))
                Assert.DoesNotContain("[game] effect", game.Do("hold 2\nhold 20 Mouse1"));
        }

        [Fact]
        public void Job33_ToolRequirement()
        {
            using (var game = new Session("[Input]\nRequiredTool = Pickaxe\nStampToolMode = TerrainForgeTool\n"))
            {
                Assert.DoesNotContain("label: FLATTEN", game.Do("hold 2\nscreen"));
                Assert.Contains("label: FLATTEN", game.Do("frame Alpha3\nframe\nscreen"));
                game.Do("frame LeftControl LeftShift C");
                Assert.Contains("Stamp tool not equipped", game.Screen());
            }
            using (var game = new Session("[Input]\nRequiredTool = Any\n"))
                Assert.Contains("label: FLATTEN", game.Do("hold 2\nframe Alpha1\nframe\nscreen"));
        }

        [Fact]
        public void Job34_MasterSwitchTurnsEverythingOff()
        {
            using (var game = new Session("[General]\nEnabled = false\n"))
            {
                string output = game.Do("hold 2\nhold 2 Q\nhold 4 Mouse1\nscreen");
                Assert.DoesNotContain("[screen]", output);
                Assert.DoesNotContain("equipped TerrainForge Rod", output);
                Assert.Equal(32f, game.Height(0f, 10f), 2);
            }
        }
    }
}
