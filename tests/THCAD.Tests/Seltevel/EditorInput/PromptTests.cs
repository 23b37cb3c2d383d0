/*
 * Drives each kind of Editor prompt from the UI thread through EditorSession.Ask, answering with
 * typed lines, one line for each prompt that is read. Each test checks the result status and
 * value. Some tests also check the prompt events raised or the transcript of prompts and messages.
 * Tests that compare the transcript exactly take TranscriptCount before the call and read
 * TranscriptSince afterwards, so output from earlier tests in the shared session is left out.
 * Entity picks first open a new drawing, so the hit entities are known.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Seltevel.EditorInput;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Thcad;
using Xunit;
using static THCAD.Tests.Seltevel.EditorInput.EditorSession;

namespace THCAD.Tests.Seltevel.EditorInput
{
    /// <summary>
    /// The Editor's prompts as a plug-in calls them, answered by lines typed into thcad, and the
    /// rules of their options.
    /// </summary>
    [Collection("thcad")]
    public class PromptTests
    {
        /// <summary>
        /// Both cases type the same line, "hello world". Without AllowSpaces the result stops at
        /// the first space ("hello"); with it, the whole line is returned.
        /// </summary>
        [Theory]
        [InlineData(false, "hello")]
        [InlineData(true, "hello world")]
        public void GetStringTakesTheLineUpToASpaceUnlessSpacesAreAllowed(bool allowSpaces, string expected)
        {
            var events = new List<string>();
            PromptResult r = Ask(ed =>
            {
                // PromptingForString receives the options' message as given ("Name", with no
                // colon). PromptedForString receives the final string.
                PromptStringOptionsEventHandler prompting = (s, e) => events.Add("prompting " + e.Options.Message);
                PromptStringResultEventHandler prompted = (s, e) => events.Add("prompted " + e.Result.StringResult);
                ed.PromptingForString += prompting;
                ed.PromptedForString += prompted;
                // The finally block detaches both handlers so they do not fire for prompts in
                // later tests.
                try
                {
                    return ed.GetString(new PromptStringOptions("Name") { AllowSpaces = allowSpaces });
                }
                finally
                {
                    ed.PromptingForString -= prompting;
                    ed.PromptedForString -= prompted;
                }
            }, "hello world");
            Assert.Equal(PromptStatus.OK, r.Status);
            Assert.Equal(expected, r.StringResult);
            // Exactly one prompting and one prompted event are expected, in that order, and the
            // prompted text matches the trimmed or untrimmed result.
            Assert.Equal(new[] { "prompting Name", "prompted " + expected }, events);
        }

        [Fact]
        public void GetIntegerRefusesTextAndValuesOutsideTheLimitsAndAsksAgain()
        {
            int before = TranscriptCount;
            // "abc" is not an integer, "400" is above UpperLimit 100, and "12" is accepted. Each
            // refusal writes its message and repeats the prompt, which gives three prompts and two
            // messages.
            PromptIntegerResult r = Ask(ed => ed.GetInteger(new PromptIntegerOptions("Enter count") { LowerLimit = 1, UpperLimit = 100 }),
                "abc", "400", "12");
            Assert.Equal(PromptStatus.OK, r.Status);
            Assert.Equal(12, r.Value);
            Assert.Equal(new[]
            {
                "Enter count: ", "Requires an integer value.",
                "Enter count: ", "Value must be between 1 and 100.",
                "Enter count: ",
            }, TranscriptSince(before));
            // After the prompt has ended, the command prompt string read on the UI thread is still
            // the last prompt shown.
            Assert.Equal("Enter count: ", HostSession.Current.Invoke(() => global::Seltevel.Internal.Utils.GetCommandPromptString()));
        }

        [Fact]
        public void GetDoubleRefusesZeroAndNegativeWhenNotAllowed()
        {
            // "0" is refused because AllowZero is false, and "-1" because AllowNegative is false.
            // Only the third line, 2.5, is returned.
            PromptDoubleResult r = Ask(ed => ed.GetDouble(new PromptDoubleOptions("Scale") { AllowZero = false, AllowNegative = false }),
                "0", "-1", "2.5");
            Assert.Equal(PromptStatus.OK, r.Status);
            Assert.Equal(2.5, r.Value);
        }

        [Fact]
        public void GetAngleTakesDegreesAndGivesRadians()
        {
            // The typed 90 is read as degrees and returned in radians: 90 · π/180 = π/2 ≈
            // 1.5707963268, compared to nine decimal places.
            PromptDoubleResult r = Ask(ed => ed.GetAngle("Rotation"), "90");
            Assert.Equal(PromptStatus.OK, r.Status);
            Assert.Equal(Math.PI / 2, r.Value, 9);
        }

        [Fact]
        public void GetPointTakesRelativeInputFromTheBasePoint()
        {
            // "@3,4" is relative to base point (1,1), giving (1+3, 1+4) = (4,5).
            PromptPointResult r = Ask(ed => ed.GetPoint(new PromptPointOptions("Next point") { UseBasePoint = true, BasePoint = new Point3d(1, 1, 0) }),
                "@3,4");
            Assert.Equal(PromptStatus.OK, r.Status);
            Assert.Equal(new Point3d(4, 5, 0), r.Value);
        }

        [Fact]
        public void GetCornerRaisesTheCornerEventsWithTheBasePoint()
        {
            var events = new List<string>();
            PromptPointResult r = Ask(ed =>
            {
                PromptPointOptionsEventHandler corner = (s, e) => events.Add("corner from " + e.Options.BasePoint);
                // This handler is attached so the test can show that GetCorner does not also raise
                // PromptingForPoint.
                PromptPointOptionsEventHandler point = (s, e) => events.Add("point");
                PromptPointResultEventHandler cornerDone = (s, e) => events.Add("corner " + e.Result.Value);
                ed.PromptingForCorner += corner;
                ed.PromptingForPoint += point;
                ed.PromptedForCorner += cornerDone;
                try
                {
                    return ed.GetCorner("Other corner", new Point3d(1, 2, 0));
                }
                finally
                {
                    ed.PromptingForCorner -= corner;
                    ed.PromptingForPoint -= point;
                    ed.PromptedForCorner -= cornerDone;
                }
            }, "5,6");
            Assert.Equal(new Point3d(5, 6, 0), r.Value);
            // The expected list has no "point" entry, and the corner event carries the base point
            // (1,2) passed to GetCorner.
            Assert.Equal(new[] { "corner from " + new Point3d(1, 2, 0), "corner " + new Point3d(5, 6, 0) }, events);
        }

        [Fact]
        public void GetKeywordsTakesAnAbbreviation()
        {
            int before = TranscriptCount;
            // The typed "al" matches "AlphaG" even though the case differs. The result is that
            // keyword, taken from the second argument, not the text typed.
            PromptResult r = Ask(ed => ed.GetKeywords(new PromptKeywordOptions("Pick one [Alpha/Beta] <Beta>", "AlphaG BetaG")), "al");
            Assert.Equal(PromptStatus.OK, r.Status);
            Assert.Equal("AlphaG", r.StringResult);
            // The message already shows its keywords and default, so the prompt only gains a
            // trailing ": ".
            Assert.Equal("Pick one [Alpha/Beta] <Beta>: ", TranscriptSince(before)[0]);
        }

        [Fact]
        public void ArbitraryInputIsTakenWhereItIsAllowedAndRefusedElsewhere()
        {
            // With AllowArbitraryInput, "medium" matches no keyword and is returned unchanged.
            PromptResult free = Ask(ed => ed.GetKeywords(new PromptKeywordOptions("Mode [Fast/Slow]", "Fast Slow") { AllowArbitraryInput = true }), "medium");
            Assert.Equal("medium", free.StringResult);
            // Without it, "medium" is refused, and the next line "s" is taken as the abbreviation
            // of "Slow".
            PromptResult strict = Ask(ed => ed.GetKeywords(new PromptKeywordOptions("Mode [Fast/Slow]", "Fast Slow")), "medium", "s");
            Assert.Equal("Slow", strict.StringResult);
        }

        [Fact]
        public void FormatPromptShowsMessageKeywordsAndDefault()
        {
            int before = TranscriptCount;
            Ask(ed =>
            {
                // The message already ends with ": ". The default is inserted before that colon as
                // " <5>", and the colon is not doubled.
                var opts = new PromptIntegerOptions("Count [More/Less]: ", "More Less") { DefaultValue = 5 };
                return ed.GetInteger(opts);
            }, "7");
            Assert.Equal("Count [More/Less] <5>: ", TranscriptSince(before)[0]);
        }

        [Fact]
        public void AnEmptyLineGivesTheDefaultNoneOrIsRefused()
        {
            // An empty line with DefaultValue set returns OK and 5.
            PromptIntegerResult withDefault = Ask(ed => ed.GetInteger(new PromptIntegerOptions("Count") { DefaultValue = 5 }), "");
            Assert.Equal(PromptStatus.OK, withDefault.Status);
            Assert.Equal(5, withDefault.Value);
            // With AllowNone, an empty line returns status None instead of a value.
            PromptIntegerResult none = Ask(ed => ed.GetInteger(new PromptIntegerOptions("Count") { AllowNone = true }), "");
            Assert.Equal(PromptStatus.None, none.Status);
            int before = TranscriptCount;
            // With neither option set, the empty line is refused with "Requires a value.", and the
            // next line "3" is taken.
            PromptIntegerResult refused = Ask(ed => ed.GetInteger(new PromptIntegerOptions("Count")), "", "3");
            Assert.Equal(3, refused.Value);
            Assert.Contains("Requires a value.", TranscriptSince(before));
        }

        [Fact]
        public void CancelEndsThePromptWithCancel()
        {
            // The typed "^C" ends the point prompt with Cancel.
            PromptPointResult r = Ask(ed => ed.GetPoint("Point"), "^C");
            Assert.Equal(PromptStatus.Cancel, r.Status);
        }

        [Fact]
        public void TheEndOfInputCancelsTheWaitingPrompt()
        {
            // Runs a separate thcad process whose input ends after "1,1", so LINE is still waiting
            // at its next-point prompt when the input runs out.
            string output = HostSession.RunProgram("/nologo", "LINE", "1,1");
            Assert.Contains("Specify next point: ", output);
            Assert.Contains("*Cancel*", output);
            Assert.DoesNotContain("LINE (", output);
        }

        [Fact]
        public void GetEntityPicksTheEntityUnderThePointAndRefusesOtherClasses()
        {
            // The drawing holds a POINT at (20,0) and a LINE from (0,0) to (10,0).
            HostSession.Current.OpenNewDrawing("entity.dwg", "POINT 20,0", "LINE 0,0 10,0");
            int before = TranscriptCount;
            PromptEntityResult r = Ask(ed =>
            {
                var opts = new PromptEntityOptions("Select a curve");
                opts.SetRejectMessage("Curves only.");
                // Passing false lets classes derived from Curve through, which is why the LINE is
                // accepted.
                opts.AddAllowedClass(typeof(Curve), false);
                return ed.GetEntity(opts);
            }, "50,50", "20,0.1", "5,0.2");
            Assert.Equal(PromptStatus.OK, r.Status);
            // PickedPoint is the typed point itself, not a point snapped onto the line.
            Assert.Equal(new Point3d(5, 0.2, 0), r.PickedPoint);
            Assert.Equal("LINE", EditorInputHost.GetEntity(r.ObjectId).Kind);
            Assert.Equal(new[] { "Select a curve: ", "Nothing found.", "Select a curve: ", "Curves only.", "Select a curve: " }, TranscriptSince(before));
        }

        [Fact]
        public void GetNestedEntityPicksAnEntityWithNoContainers()
        {
            HostSession.Current.OpenNewDrawing("nested.dwg", "CIRCLE 0,0 2");
            // "2,0" lies on the radius-2 circle centred at the origin.
            PromptNestedEntityResult r = Ask(ed => ed.GetNestedEntity("Select nested"), "2,0");
            Assert.Equal(PromptStatus.OK, r.Status);
            Assert.Equal("CIRCLE", EditorInputHost.GetEntity(r.ObjectId).Kind);
            Assert.Equal(new Point3d(2, 0, 0), r.PickedPoint);
            Assert.Empty(r.GetContainers());
        }

        [Fact]
        public void FileNamePromptsNeedAnExistingFileToOpenAndTakeANewOneToSave()
        {
            // The returned full path is what the open prompt must give back once the typed name is
            // resolved against InitialDirectory.
            string existing = HostSession.NewDrawing("open-me.dwg");
            int before = TranscriptCount;
            PromptFileNameResult open = Ask(ed => ed.GetFileNameForOpen(new PromptOpenFileOptions("Open drawing") { InitialDirectory = TestEnvironment.Root }),
                "missing.dwg", "open-me.dwg");
            Assert.Equal(PromptStatus.OK, open.Status);
            Assert.Equal(existing, open.StringResult);
            // The first transcript entry is the prompt, and the second is the refusal of the
            // missing file.
            Assert.StartsWith("File not found", TranscriptSince(before)[1]);
            // The save prompt accepts a name that does not exist yet.
            PromptFileNameResult save = Ask(ed => ed.GetFileNameForSave("Save as"), Path.Combine(TestEnvironment.Root, "new.dwg"));
            Assert.Equal(Path.Combine(TestEnvironment.Root, "new.dwg"), save.StringResult);
        }
    }
}
