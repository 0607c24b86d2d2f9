/*
 * Checks that target pictures and target controls draw shots with the appearances they are given.
 * Helpers load the air rifle target (code 1) from shipped data, build two test shots, and sample
 * pixels with a per-channel colour tolerance. The first test renders a SingleTarget7 straight to a
 * bitmap. The control tests show each control on a form and register shot configuration groups in
 * ConfigService through RegisteredGroups. They then check that the control picks up those groups,
 * repaints when a group changes, and raises ScrollBarsChanged when Dx is set.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Bravorio.Legacy.Common;
using Bravorio.Legacy.Common.Dictionary;
using Bravorio.Legacy.Common.Rank.Spectator.Contracts.ConfigPart;
using Bravorio.Legacy.Common.Target;
using Bravorio.Legacy.Common.Target.Contracts.ConfigPart;
using Bravorio.Legacy.CommonServices.ConfigServiceModule;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts;
using Xunit;

namespace Bravorio.Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another, so no two of these tests show
    /// forms or change ConfigService.Instance at the same time.
    /// </summary>
    [Collection("Windows Forms")]
    public class TargetPictureTests
    {
        private static Target7 AirRifleTarget()
        {
            // Target 1 of the shipped target file is used; the dictionary is discarded. The
            // control tests assert that shots with TargetCode 1 select this target.
            return TargetTests.ShippedTargets(out Dictionary7 dictionary).GetTarget(1);
        }

        private static bool IsNear(Color actual, Color expected)
        {
            // Each channel may differ by at most 39, which tolerates anti-aliased and blended
            // pixels. For example, (230, 20, 10) against Red (255, 0, 0) differs by 25, 20 and 10,
            // so it counts as near.
            return Math.Abs(actual.R - expected.R) < 40 && Math.Abs(actual.G - expected.G) < 40 && Math.Abs(actual.B - expected.B) < 40;
        }

        private static int Darkest(Bitmap picture, Rectangle area)
        {
            // Only the red channel is read, which is enough for black, white and grey. Right and
            // Bottom are exclusive, and an empty area returns 255.
            int darkest = 255;
            for (int x = area.Left; x < area.Right; x++)
                for (int y = area.Top; y < area.Bottom; y++)
                    darkest = Math.Min(darkest, picture.GetPixel(x, y).R);
            return darkest;
        }

        /// <summary>
        /// Returns on the first matching pixel; an empty area gives false.
        /// </summary>
        private static bool AnyNear(Bitmap picture, Rectangle area, Color expected)
        {
            for (int x = area.Left; x < area.Right; x++)
                for (int y = area.Top; y < area.Bottom; y++)
                    if (IsNear(picture.GetPixel(x, y), expected))
                        return true;
            return false;
        }

        /// <summary>A match shot 5 mm left and down, then the last shot 10 mm right and 5 mm up.</summary>
        private static IShot7[] TwoShots(double lastScore)
        {
            // With the target centre at pixel (200, 200) and one unit (1/10 mm) per pixel, -5 mm
            // becomes -50 units. The first shot therefore lands at (150, 250), because picture y
            // grows downward. The last shot, at +10 mm and +5 mm, lands at (300, 150).
            return new IShot7[]
            {
                new TestShot(1, 9, -5, -5) { TargetCode = 1 },
                new TestShot(2, lastScore, 10, 5) { TargetCode = 1 },
            };
        }

        private static IShotAppearance Circles(Color fill)
        {
            // Fill and border share one colour, so a sampled pixel anywhere on the disc matches.
            // DrawLineBetweenShots makes the connecting line available for the line check.
            return new ShotApperance { ShotSymbol = ShotSymbol.Circle, FillColor = fill, BorderColor = fill, DrawLineBetweenShots = true };
        }

        [Fact]
        public void TargetPictureShowsShotsLastShotColourByScoreLineStatusAndBorderText()
        {
            var target = new SingleTarget7 { Target7 = AirRifleTarget(), Zoom = 1 };
            target.AppereanceCompetitionShots = Circles(Color.Lime);
            // The four cases below show which colour each last shot gets: 10.9 with the inner-ten
            // flag gives Red, 10.4 gives Yellow, 9.5 gives Blue and 8.0 gives Orange.
            target.AppereanceLastShot = new LastShotApperance(Circles(Color.Lime), Color.Red, Color.Yellow, Color.Blue, Color.Orange);

            // 1 unit (1/10 mm) a pixel: the first shot is at (150, 250) under the start of the line, the last shot at (300, 150)
            foreach (var last in new[] { Tuple.Create(10.4, false, Color.Yellow), Tuple.Create(9.5, false, Color.Blue), Tuple.Create(8.0, false, Color.Orange), Tuple.Create(10.9, true, Color.Red) })
            {
                // The shot group is rebuilt for each case, so only the last shot's score and
                // inner-ten flag change between pictures.
                var shots = TwoShots(last.Item1);
                ((TestShot)shots[1]).IsInnerTen = last.Item2;
                target.Shots = new ShotGroup(shots);
                Bitmap picture = target.GetTargetPicture(new SizeF(400, 400), 96);
                Assert.Equal(new Size(400, 400), picture.Size);
                // The pixel is 5 pixels left of and below the first shot's centre (150, 250), on
                // the side away from the line. The line leaves towards (300, 150) and takes the
                // last shot's colour.
                Assert.True(IsNear(picture.GetPixel(145, 255), Color.Lime), "first " + last);
                Assert.True(IsNear(picture.GetPixel(300, 150), last.Item3), last.ToString());
                // This 7 by 7 box lies on the segment from (150, 250) to (300, 150). At x = 262
                // the line is at y = 250 - 112 * 100 / 150, about 175.3.
                Assert.True(AnyNear(picture, new Rectangle(259, 172, 7, 7), last.Item3), "line " + last);
            }

            // Without a status colour, (136, 136) is near black. After StatusColor is set to red,
            // the test expects the same pixel to have a red channel above 50 and a green channel
            // below 20.
            Assert.True(IsNear(target.GetTargetPicture(new SizeF(400, 400), 96).GetPixel(136, 136), Color.Black));
            target.StatusColor = Color.Red;
            Color status = target.GetTargetPicture(new SizeF(400, 400), 96).GetPixel(136, 136);
            Assert.True(status.R > 50 && status.G < 20, status.ToString());

            // Setting Transparent brings back the plain picture, which is the baseline for the
            // border text comparison.
            target.StatusColor = Color.Transparent;
            Bitmap plain = target.GetTargetPicture(new SizeF(400, 400), 96);
            target.BorderTexts.TextTop.Text = "DOE John";
            Bitmap withText = target.GetTargetPicture(new SizeF(400, 400), 96);
            // the text's strip lies light over the target: its ring lines and numbers there are no longer black
            Rectangle strip = new Rectangle(120, 0, 160, 20);
            // The strip covers x 120 to 279 and y 0 to 19. Before the text is set, something in it
            // is nearly black (red below 40); after the text is set, nothing in it goes below 60.
            Assert.True(Darkest(plain, strip) < 40 && Darkest(withText, strip) > 60);
            Assert.True(AnyNear(withText, new Rectangle(0, 10, 60, 15), Color.Black));
            // the sighter triangle in the top right corner
            target.SighterTriangle = true;
            Assert.True(IsNear(target.GetTargetPicture(new SizeF(400, 400), 96).GetPixel(390, 100), Color.Gray));
        }

        /// <summary>Registers the groups the target controls look up and removes them again.</summary>
        private sealed class RegisteredGroups : IDisposable
        {
            /// <summary>
            /// The four groups get order numbers 1 to 4 and join one category in the constructor.
            /// Dispose removes the same four, so controls created later in other tests see no
            /// registered groups.
            /// </summary>
            private readonly IConfigCategory mCategory = ConfigService.Instance.GetOrRegisterCategory("TargetPictureTests", "Targets", 99, null);
            public readonly ShotConfigGroup Competition = new ShotConfigGroup("CompetitionShots", "Competition", null, 1);
            public readonly ShotConfigGroup Sighters = new ShotConfigGroup("SightingShots", "Sighters", null, 2);
            public readonly LastShotConfigGroup Last = new LastShotConfigGroup("LastShot", "Last shot", null, 3);
            public readonly FiveTargetEventConfigGroup FiveTargets = new FiveTargetEventConfigGroup("FiveTargetEvent", "Five targets", null, 4);

            public RegisteredGroups()
            {
                AirRifleTarget();
                // Circle symbols give filled discs that the pixel checks can hit.
                Competition.ShotSymbol = ShotSymbol.Circle;
                Last.ShotSymbol = ShotSymbol.Circle;
                foreach (IConfigGroup group in Groups)
                    mCategory.AddGroup(group);
            }

            private IConfigGroup[] Groups
            {
                // A new array is built on every call, always in the same order, so the constructor
                // adds exactly the groups that Dispose removes.
                get { return new IConfigGroup[] { Competition, Sighters, Last, FiveTargets }; }
            }

            /// <summary>Gives the competition shots a new fill colour as the settings dialog's OK does.</summary>
            public void ChangeCompetitionColour(Color fill)
            {
                // The copy is edited, HasChanged is set on the group's editor control, and only
                // then is the copy assigned back. The tests expect this assignment to repaint
                // every control that uses the group.
                var edited = (SimpleShotConfigGroup)Competition.CopyData();
                edited.FillColor = fill;
                edited.BorderColor = fill;
                Competition.EditorControl.HasChanged = true;
                Competition.AssignData(edited);
            }

            public void Dispose()
            {
                foreach (IConfigGroup group in Groups)
                    mCategory.RemoveGroup(group);
            }
        }

        private static Form Show(Control control)
        {
            // The 420 by 420 client area holds the 400 by 400 control. Show followed by DoEvents
            // lets the control be created and painted before any pixel is read. The caller
            // disposes the form through using.
            var form = new Form { ClientSize = new Size(420, 420) };
            control.Bounds = new Rectangle(0, 0, 400, 400);
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static Bitmap Picture(Control control)
        {
            var picture = new Bitmap(control.Width, control.Height);
            // The bitmap has the control's size, so bitmap coordinates equal control coordinates.
            control.DrawToBitmap(picture, new Rectangle(Point.Empty, control.Size));
            return picture;
        }

        /// <summary>Paints counted while <paramref name="action"/> runs.</summary>
        private static int PaintsDuring(Control control, Action action)
        {
            int paints = 0;
            // The handler counts Paint events. DoEvents after the action processes the repaints
            // that the action queued, so they are counted before the handler is removed.
            PaintEventHandler count = (s, e) => paints++;
            control.Paint += count;
            action();
            Application.DoEvents();
            control.Paint -= count;
            return paints;
        }

        [Fact]
        public void TargetControlTakesRegisteredGroupsOrDefaultsAndRedrawsOnChange()
        {
            AirRifleTarget();
            // This control is created and shown before any group is registered, so it is expected
            // to fall back to its own ShotConfigGroup. The control built after RegisteredGroups
            // must hold the registered instances themselves.
            var unregistered = new SingleTarget7Control();
            using (Show(unregistered))
            using (var groups = new RegisteredGroups())
            {
                // Hiding the three scroll bars leaves the whole 400 by 400 control to the target,
                // which the pixel areas below assume.
                var control = new SingleTarget7Control { XScrollBarVisible = false, YScrollBarVisible = false, ZoomScrollBarVisible = false };
                using (Show(control))
                {
                    Assert.IsType<ShotConfigGroup>(unregistered.SingleTarget7.AppereanceCompetitionShots);
                    Assert.NotSame(groups.Competition, unregistered.SingleTarget7.AppereanceCompetitionShots);
                    Assert.Same(groups.Competition, control.SingleTarget7.AppereanceCompetitionShots);
                    Assert.Same(groups.Last, control.SingleTarget7.AppereanceLastShot);

                    control.ShotGroup = new ShotGroup(TwoShots(10));
                    Assert.Equal(1, control.Target7.TargetCode);
                    Assert.True(PaintsDuring(control, () => groups.ChangeCompetitionColour(Color.Magenta)) > 0);
                    // The area x 100 to 199, y 200 to 299 contains the first shot at (150, 250),
                    // which should now be magenta.
                    Assert.True(AnyNear(Picture(control), new Rectangle(100, 200, 100, 100), Color.Magenta));
                    int moved = 0;
                    control.ScrollBarsChanged += (s, e) => moved++;
                    // One change of Dx must raise ScrollBarsChanged exactly once.
                    control.Dx = 100;
                    Assert.Equal(1, moved);
                }
            }
        }

        [Fact]
        public void ReportControlFollowsLaterChangesOfItsGroups()
        {
            using (var groups = new RegisteredGroups())
            {
                var control = new SingleTarget7ReportControl { XScrollBarVisible = false, YScrollBarVisible = false, ZoomScrollBarVisible = false };
                using (Show(control))
                {
                    Assert.Same(groups.Competition, control.SingleTarget7.AppereanceCompetitionShots);
                    control.ShotGroup = new ShotGroup(TwoShots(10));
                    Assert.True(PaintsDuring(control, () => groups.ChangeCompetitionColour(Color.Magenta)) > 0);
                    Assert.True(AnyNear(Picture(control), new Rectangle(100, 200, 100, 100), Color.Magenta));
                    int moved = 0;
                    control.ScrollBarsChanged += (s, e) => moved++;
                    control.Dx = 100;
                    Assert.Equal(1, moved);
                }
            }
            // The groups are already removed here, so a new report control falls back to its
            // default group.
            var unregistered = new SingleTarget7ReportControl();
            Assert.IsType<ShotConfigGroup>(unregistered.SingleTarget7.AppereanceCompetitionShots);
        }

        [Fact]
        public void FiveTargetControlDrawsEachShotInItsZone()
        {
            using (var groups = new RegisteredGroups())
            {
                var control = new SingleFiveTarget7Control { XScrollBarVisible = false, YScrollBarVisible = false, ZoomScrollBarVisible = false };
                using (Show(control))
                {
                    // The five-target control picks up the registered five-target group as well as
                    // the competition shot group.
                    Assert.Same(groups.FiveTargets, control.SingleFiveTarget.FiveTargetEventConfigGroup);
                    Assert.Same(groups.Competition, control.SingleFiveTarget.AppereanceCompetitionShots);

                    // shots on the second and fourth of the five targets (zones 80 pixels wide)
                    var shots = new IShot7[]
                    {
                        new TestShot(1, 9, 0, 0) { TargetCode = 1, LogicalTargetIndex = 1 },
                        new TestShot(2, 10, 0, 0) { TargetCode = 1, LogicalTargetIndex = 3 },
                    };
                    // With zones 80 pixels wide, zone i is centred at x = 80 * i + 40. Index 1 is
                    // therefore at x 120 and index 3 at x 280, both at y 200. Zone 0, centred at x
                    // 40, stays empty.
                    control.ShotGroup = new ShotGroup(shots);
                    Assert.Equal(1, control.Target.TargetCode);
                    Assert.True(PaintsDuring(control, () => groups.ChangeCompetitionColour(Color.Magenta)) > 0);
                    Bitmap picture = Picture(control);
                    Assert.True(AnyNear(picture, new Rectangle(115, 195, 10, 10), Color.Magenta));
                    Assert.False(AnyNear(picture, new Rectangle(35, 195, 10, 10), Color.Magenta));
                    // The score-10 shot is the last shot, so it is drawn in the last-shot group's
                    // colour for ten or better.
                    Assert.True(AnyNear(picture, new Rectangle(275, 195, 10, 10), groups.Last.ColorTenOrBetter));

                    // hit/miss mode: the 9 misses a score level of 10, the 10 hits and fills the 10 mm (1/100 mm) zone
                    groups.FiveTargets.EnableHitMissMode = true;
                    // A radius of 1000 hundredths of a millimetre is 10 mm. Pixel (293, 200) is 13
                    // pixels right of the fourth zone's centre (280, 200) and must lie inside the
                    // filled hit zone.
                    groups.FiveTargets.HitZoneRadius = 1000;
                    Bitmap hitMiss = control.GetTargetPicture(new Size(400, 400), 96);
                    Assert.True(IsNear(hitMiss.GetPixel(293, 200), groups.Last.ColorTenOrBetter));
                    control.SighterTriangle = true;
                    Assert.True(IsNear(control.GetTargetPicture(new Size(400, 400), 96).GetPixel(390, 100), Color.Gray));
                    int moved = 0;
                    control.ScrollBarsChanged += (s, e) => moved++;
                    control.Dx = 100;
                    Assert.Equal(1, moved);
                }
            }
        }
    }
}
