/*
 * Drives a running thcad host through HostSession and checks what the application services report
 * back. Most tests type command lines with Type, block on WaitIdle until the host has processed
 * them, then use Invoke to attach handlers or run assertions on the host's side. An exception
 * thrown inside Invoke comes back wrapped in an AggregateException. Event tests append strings to
 * a local log list and compare the whole list, so order is part of every check. The tests share
 * HostSession.Current, and each test here that opens a drawing closes it again before it ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Seltevel.ApplicationServices;
using Seltevel.Internal;
using Teigha.DatabaseServices;
using Thcad;
using Xunit;
using App = Seltevel.ApplicationServices.Application;

namespace THCAD.Tests.Seltevel
{
    /// <summary>
    /// The application services as thcad.exe starts them: plug-ins, documents, events, system
    /// variables, configuration, status checks and utilities.
    /// </summary>
    [Collection("thcad")]
    public class ApplicationServicesTests
    {
        /// <summary>
        /// RunProgram starts a separate session with the given command-line arguments and script
        /// lines and returns its console output. The drawing named on the command line is open from
        /// the start, so Initialize sees 1 drawing. Instances are disposed in reverse order of
        /// creation: plugin.dwg at CLOSE, then given.dwg at QUIT, before Terminate.
        /// </summary>
        [Fact]
        public void PlugInIsInitialisedGetsOneInstancePerDrawingAndIsTerminatedAtQuit()
        {
            string given = HostSession.NewDrawing("given.dwg");
            string output = HostSession.RunProgram("/nologo /p \"Platform.arg\" \"" + given + "\"",
                "NETLOAD \"" + typeof(TestPlugin).Assembly.Location + "\"", "OPEN " + HostSession.NewDrawing("plugin.dwg"), "CLOSE", "QUIT");
            // Splitting on '\n' leaves '\r' and indentation on each line, so Trim runs before
            // StartsWith and before the exact comparison of the list.
            string[] plugIn = output.Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith("plug-in: ")).ToArray();
            Assert.Equal(new[]
            {
                "plug-in: Initialize, 1 drawing(s)",
                "plug-in: created for given.dwg",
                "plug-in: created for plugin.dwg",
                "plug-in: disposed for plugin.dwg",
                "plug-in: disposed for given.dwg",
                "plug-in: Terminate",
            }, plugIn);
        }

        /// <summary>
        /// CLOSE first leaves no drawing open. NETLOAD then fails on a missing file and on a plain
        /// text file. The session must still accept the valid NETLOAD, so the plug-in's Initialize
        /// reports 0 drawings and no "created for" lines appear.
        /// </summary>
        [Fact]
        public void ABadNetLoadWithNoDrawingOpenIsRefusedAndThcadGoesOn()
        {
            string text = Path.Combine(TestEnvironment.Root, "notes.txt");
            File.WriteAllText(text, "not an assembly");
            string output = HostSession.RunProgram("/nologo", "CLOSE", "NETLOAD missing.dll", "NETLOAD \"" + text + "\"",
                "NETLOAD \"" + typeof(TestPlugin).Assembly.Location + "\"", "QUIT");
            string[] plugIn = output.Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith("plug-in: ")).ToArray();
            Assert.Equal(new[] { "plug-in: Initialize, 0 drawing(s)", "plug-in: Terminate" }, plugIn);
        }

        [Fact]
        public void DocumentManagerListsOpensLocksAndFindsTheActiveDrawing()
        {
            HostSession host = HostSession.Current;
            string drawing = HostSession.NewDrawing("manager.dwg");
            // The shared session may already hold documents, so the count is taken first and later
            // checks are relative to it.
            int before = host.Invoke(() => App.DocumentManager.Count);
            host.Type("OPEN " + drawing);
            host.WaitIdle();
            host.Invoke(() =>
            {
                DocumentCollection dm = App.DocumentManager;
                Document d = dm.MdiActiveDocument;
                Assert.Equal(before + 1, dm.Count);
                Assert.Equal(drawing, d.Name);
                Assert.True(d.IsNamedDrawing);
                Assert.Contains(d, dm.Cast<Document>());
                // The first document in the collection is expected to be an unnamed drawing,
                // unlike the one just opened.
                Assert.False(dm.Cast<Document>().First().IsNamedDrawing);
                // The value stored through d is read back through MdiActiveDocument, so both must
                // reach the same document's UserData.
                d.UserData["key"] = 42;
                Assert.Equal(42, dm.MdiActiveDocument.UserData["key"]);
                Assert.NotNull(d.Database.TransactionManager);

                var modes = new List<string>();
                // Each change is logged as previous>current. Inside the using block only the lock
                // taken on entry has been seen. Disposing the lock adds the unlock transition.
                dm.DocumentLockModeChanged += (s, e) => modes.Add(e.MyPreviousMode + ">" + e.MyCurrentMode);
                using (d.LockDocument())
                    Assert.Equal(new[] { "NotLocked>Write" }, modes);
                Assert.Equal(new[] { "NotLocked>Write", "Write>NotLocked" }, modes);
                // Opening a path that does not exist must throw; any exception type passes.
                Assert.ThrowsAny<Exception>(() => dm.Open(Path.Combine(TestEnvironment.Root, "missing.dwg")));
            });
            // Closing the drawing must bring the count back to its starting value.
            host.Type("CLOSE");
            host.WaitIdle();
            Assert.Equal(before, host.Invoke(() => App.DocumentManager.Count));
        }

        [Fact]
        public void OpenAndCloseRaiseTheCollectionAndDocumentEventsInOrder()
        {
            HostSession host = HostSession.Current;
            string drawing = HostSession.NewDrawing("events.dwg");
            var log = new List<string>();
            // Log builds a handler that records the event name and the document's file name. It
            // writes "-" when the event carries no document, as the expected list shows for
            // CreateStarted.
            DocumentCollectionEventHandler Log(string name) => (s, e) => log.Add(name + " " + (e.Document == null ? "-" : Path.GetFileName(e.Document.Name)));
            host.Invoke(() =>
            {
                DocumentCollection dm = App.DocumentManager;
                dm.DocumentCreateStarted += Log("CreateStarted");
                dm.DocumentCreated += Log("Created");
                dm.DocumentToBeDeactivated += Log("ToBeDeactivated");
                dm.DocumentToBeActivated += Log("ToBeActivated");
                dm.DocumentActivated += Log("Activated");
                dm.DocumentBecameCurrent += Log("BecameCurrent");
                dm.DocumentToBeDestroyed += Log("ToBeDestroyed");
                // DocumentDestroyed reports the file name from its own arguments rather than
                // through a Document.
                dm.DocumentDestroyed += (s, e) => log.Add("Destroyed " + Path.GetFileName(e.FileName));
                // Per-document handlers are attached as each document is created. OPEN's own
                // CommandWillStart is therefore not logged, and the first command seen is CLOSE in
                // events.dwg.
                dm.DocumentCreated += (s, e) =>
                {
                    e.Document.BeginDocumentClose += (o, a) => log.Add("BeginClose");
                    e.Document.CloseWillStart += (o, a) => log.Add("CloseWillStart");
                    e.Document.CommandWillStart += (o, a) => log.Add("CommandWillStart " + a.GlobalCommandName);
                };
            });
            // first is the drawing active before OPEN. It is deactivated when events.dwg opens and
            // becomes current again after CLOSE, which ends the expected sequence.
            string first = host.Invoke(() => Path.GetFileName(App.DocumentManager.MdiActiveDocument.Name));
            host.Type("OPEN " + drawing, "CLOSE");
            host.WaitIdle();
            Assert.Equal(new[]
            {
                "CreateStarted -", "Created events.dwg", "ToBeDeactivated " + first, "ToBeActivated events.dwg",
                "Activated events.dwg", "BecameCurrent events.dwg",
                "CommandWillStart CLOSE", "BeginClose", "CloseWillStart", "ToBeDestroyed events.dwg", "Destroyed events.dwg",
                "ToBeActivated " + first, "Activated " + first, "BecameCurrent " + first,
            }, log);
        }

        [Fact]
        public void VetoedCloseRaisesCloseAbortedAndKeepsTheDrawingOpen()
        {
            HostSession host = HostSession.Current;
            host.Type("OPEN " + HostSession.NewDrawing("veto.dwg"));
            host.WaitIdle();
            var log = new List<string>();
            // The veto is kept in a variable so the same delegate can be removed later.
            DocumentBeginCloseEventHandler veto = (s, e) => e.Veto();
            Document d = host.Invoke(() =>
            {
                Document doc = App.DocumentManager.MdiActiveDocument;
                doc.BeginDocumentClose += veto;
                doc.CloseAborted += (s, e) => log.Add("CloseAborted");
                doc.CloseWillStart += (s, e) => log.Add("CloseWillStart");
                return doc;
            });
            host.Type("CLOSE");
            host.WaitIdle();
            // A vetoed close raises CloseAborted but not CloseWillStart, and the same Document
            // object stays active.
            Assert.Equal(new[] { "CloseAborted" }, log);
            Assert.Same(d, host.Invoke(() => App.DocumentManager.MdiActiveDocument));

            // With the veto removed, the second CLOSE goes ahead and adds only CloseWillStart to
            // the log.
            host.Invoke(() => d.BeginDocumentClose -= veto);
            host.Type("CLOSE");
            host.WaitIdle();
            Assert.Equal(new[] { "CloseAborted", "CloseWillStart" }, log);
        }

        /// <summary>
        /// Each case gives the single expected log entry and the lines to type. POINT with a
        /// coordinate completes. LINE followed by "^C" is cancelled at its prompt. NETLOAD of a
        /// missing file fails. An unknown name raises UnknownCommand.
        /// </summary>
        [Theory]
        [InlineData("CommandEnded POINT", "POINT 1,1")]
        [InlineData("CommandCancelled LINE", "LINE", "^C")]
        [InlineData("CommandFailed NETLOAD", "NETLOAD missing.dll")]
        [InlineData("UnknownCommand NOSUCH", "NOSUCH")]
        public void ACommandEndsIsCancelledAtAPromptFailsOrIsUnknown(string expected, params string[] lines)
        {
            HostSession host = HostSession.Current;
            var log = new List<string>();
            CommandEventHandler Log(string name) => (s, e) => log.Add(name + " " + e.GlobalCommandName);
            Document d = host.Invoke(() => App.DocumentManager.MdiActiveDocument);
            CommandEventHandler ended = Log("CommandEnded"), cancelled = Log("CommandCancelled"), failed = Log("CommandFailed");
            UnknownCommandEventHandler unknown = (s, e) => log.Add("UnknownCommand " + e.GlobalCommandName);
            // Handlers go on the active document before typing and come off after WaitIdle, so
            // they cannot log during other tests.
            host.Invoke(() => { d.CommandEnded += ended; d.CommandCancelled += cancelled; d.CommandFailed += failed; d.UnknownCommand += unknown; });
            host.Type(lines);
            host.WaitIdle();
            host.Invoke(() => { d.CommandEnded -= ended; d.CommandCancelled -= cancelled; d.CommandFailed -= failed; d.UnknownCommand -= unknown; });
            // Exactly one entry is expected, so for each case none of the other three events may
            // fire.
            Assert.Equal(new[] { expected }, log);
        }

        [Fact]
        public void LispLinesLayoutSwitchesAndAFailedOpenRaiseTheirEventsInOrder()
        {
            HostSession host = HostSession.Current;
            var log = new List<string>();
            Document d = host.Invoke(() => App.DocumentManager.MdiActiveDocument);
            // The first Lisp line has ")(" inside a quoted string and is expected to end normally.
            // The second has two opening parentheses and one closing one, and is expected to be
            // cancelled.
            LispWillStartEventHandler willStart = (s, e) => log.Add("LispWillStart " + e.FirstLine);
            EventHandler ended = (s, e) => log.Add("LispEnded"), cancelled = (s, e) => log.Add("LispCancelled");
            LayoutSwitchingEventHandler switching = (s, e) => log.Add("LayoutSwitching " + e.OldLayout + ">" + e.NewLayout);
            LayoutSwitchedEventHandler switched = (s, e) => log.Add("LayoutSwitched " + e.NewLayout);
            DocumentCollectionEventHandler started = (s, e) => log.Add("CreateStarted"), canceled = (s, e) => log.Add("CreationCanceled");
            host.Invoke(() =>
            {
                d.LispWillStart += willStart; d.LispEnded += ended; d.LispCancelled += cancelled;
                d.LayoutSwitching += switching; d.LayoutSwitched += switched;
                App.DocumentManager.DocumentCreateStarted += started; App.DocumentManager.DocumentCreationCanceled += canceled;
            });
            // LAYOUT switches to Layout1 and back to Model, logging old>new before each switch.
            // OPEN of a missing file must start creation and then cancel it.
            host.Type("(setq s \")(\")", "(+ 1 (* 2 3)", "LAYOUT Layout1", "LAYOUT Model", "OPEN " + Path.Combine(TestEnvironment.Root, "missing.dwg"));
            host.WaitIdle();
            host.Invoke(() =>
            {
                d.LispWillStart -= willStart; d.LispEnded -= ended; d.LispCancelled -= cancelled;
                d.LayoutSwitching -= switching; d.LayoutSwitched -= switched;
                App.DocumentManager.DocumentCreateStarted -= started; App.DocumentManager.DocumentCreationCanceled -= canceled;
            });
            Assert.Equal(new[]
            {
                "LispWillStart (setq s \")(\")", "LispEnded", "LispWillStart (+ 1 (* 2 3)", "LispCancelled",
                "LayoutSwitching Model>Layout1", "LayoutSwitched Layout1", "LayoutSwitching Layout1>Model", "LayoutSwitched Model",
                "CreateStarted", "CreationCanceled",
            }, log);
        }

        [Fact]
        public void DocumentDisposeIsRefusedWhileTheDocumentIsOpen()
        {
            HostSession host = HostSession.Current;
            host.Type("OPEN " + HostSession.NewDrawing("dispose.dwg"));
            host.WaitIdle();
            // Disposing the still-open active document throws on the host's side. Invoke wraps the
            // exception, so the inner one is checked for its type and message.
            var error = Assert.Throws<AggregateException>(() => host.Invoke(() => App.DocumentManager.MdiActiveDocument.Dispose()));
            Assert.IsType<SystemException>(error.InnerException);
            Assert.Contains("not allowed until the document is closed", error.InnerException.Message);
            host.Type("CLOSE");
            host.WaitIdle();
            // Document names are joined with "|" so one DoesNotContain check covers every open
            // document after CLOSE.
            Assert.DoesNotContain("dispose.dwg", host.Invoke(() => string.Join("|", App.DocumentManager.Cast<Document>().Select(x => x.Name))));
        }

        [Fact]
        public void SetVarRaisesChangingAndChangedAndGetSystemVariableReadsIt()
        {
            HostSession host = HostSession.Current;
            var log = new List<string>();
            // Each handler reads the variable at the moment it fires: Changing must still see the
            // old prompt, and Changed the new one.
            global::Seltevel.ApplicationServices.SystemVariableChangingEventHandler changing = (s, e) => log.Add("Changing " + e.Name + " " + App.GetSystemVariable(e.Name));
            global::Seltevel.ApplicationServices.SystemVariableChangedEventHandler changed = (s, e) => log.Add("Changed " + e.Name + " " + App.GetSystemVariable(e.Name));
            // before is read through GetCommandPromptString, so the test expects LASTPROMPT and
            // that string to agree.
            string before = host.Invoke(() => Utils.GetCommandPromptString());
            host.Invoke(() => { App.SystemVariableChanging += changing; App.SystemVariableChanged += changed; });
            host.Type("SETVAR LASTPROMPT Select objects:");
            host.WaitIdle();
            host.Invoke(() => { App.SystemVariableChanging -= changing; App.SystemVariableChanged -= changed; });
            Assert.Equal(new[] { "Changing LASTPROMPT " + before, "Changed LASTPROMPT Select objects:" }, log);
            Assert.Equal("Select objects:", host.Invoke(() => Utils.GetCommandPromptString()));
            // LASTPROMPT is set to "Command:" again so that later tests do not see the test
            // prompt.
            host.Type("SETVAR LASTPROMPT Command:");
            host.WaitIdle();
            // An unknown variable name throws; the message carries code 3 and its name,
            // eInvalidInput.
            var error = Assert.Throws<AggregateException>(() => host.Invoke(() => App.GetSystemVariable("NOSUCHVAR")));
            Assert.Equal("CYVIVIK Error: 3 eInvalidInput", error.InnerException.Message);
        }

        [Fact]
        public void ConfigurationSubsectionsJoinTheirPathsWithSlashes()
        {
            HostSession host = HostSession.Current;
            host.Invoke(() =>
            {
                UserConfigurationManager config = App.UserConfigurationManager;
                // The subsection is written with a trailing slash under the current profile. It is
                // read back from the global section at Profiles/<CPROFILE>/Dialogs/Tools, with no
                // trailing slash. Leaving the using block disposes the written section.
                using (IConfigurationSection tools = config.OpenCurrentProfile().CreateSubsection("Dialogs/Tools/"))
                    tools.WriteProperty("Width", 300);
                string profile = (string)App.GetSystemVariable("CPROFILE");
                IConfigurationSection read = config.OpenGlobalSection().OpenSubsection("Profiles/" + profile + "/Dialogs/Tools");
                Assert.Equal(300, read.ReadProperty("Width", 0));
                // ReadProperty returns the stored 300 for Width and the given default, "none", for
                // the absent Height.
                Assert.Equal("none", read.ReadProperty("Height", "none"));
                // Opening a subsection that was never created returns null instead of creating it.
                Assert.Null(config.OpenCurrentProfile().OpenSubsection("Missing"));
            });
        }

        [Fact]
        public void ACreatedSubsectionOpensBeforeAnythingIsWrittenToIt()
        {
            HostSession.Current.Invoke(() =>
            {
                UserConfigurationManager config = App.UserConfigurationManager;
                IConfigurationSection profile = config.OpenCurrentProfile();
                // The subsection is created and closed with nothing written to it. It must still
                // open both from the same profile object and from a freshly opened profile.
                profile.CreateSubsection("Created").Close();
                Assert.NotNull(profile.OpenSubsection("Created"));
                Assert.NotNull(config.OpenCurrentProfile().OpenSubsection("Created"));
            });
        }

        [Fact]
        public void CheckErrStatThrowsWithTheCodeAndItsText()
        {
            // The message format is "CYVIVIK Error: <code> <name>", with code 4 for eNoDocument.
            // eOk must return without throwing.
            Assert.Equal("CYVIVIK Error: 4 eNoDocument",
                Assert.Throws<Exception>(() => global::Seltevel.Runtime.Interop.CheckErrStat(Acad.ErrorStatus.eNoDocument)).Message);
            global::Seltevel.Runtime.Interop.CheckErrStat(Acad.ErrorStatus.eOk);
        }

        [Fact]
        public void PromptStatusChecksThrowButLetCancelThroughAsFalse()
        {
            // CheckPromptStat throws on eCancel with code -5002. CheckPromptStatCancel returns
            // false for eCancel and true for eNone, and throws for eRejected.
            Assert.Equal("CYVIVIK Error: -5002 eCancel",
                Assert.Throws<Exception>(() => global::Seltevel.Runtime.Interop.CheckPromptStat(Acad.PromptStatus.eCancel)).Message);
            Assert.False(global::Seltevel.Runtime.CyvivikInterop.CheckPromptStatCancel(Acad.PromptStatus.eCancel));
            Assert.True(global::Seltevel.Runtime.CyvivikInterop.CheckPromptStatCancel(Acad.PromptStatus.eNone));
            Assert.Throws<Exception>(() => global::Seltevel.Runtime.CyvivikInterop.CheckPromptStatCancel(Acad.PromptStatus.eRejected));
        }

        [Fact]
        public void UtilitiesReachTheHost()
        {
            HostSession host = HostSession.Current;
            // Two POINT commands make sure the entity walk below has entities to visit.
            host.Type("POINT 1,1", "POINT 2,2");
            host.WaitIdle();
            host.Invoke(() =>
            {
                // Calls with true and then false both succeed; a second false in a row must return
                // false.
                Assert.True(Utils.SetUndoMark(true));
                Assert.True(Utils.SetUndoMark(false));
                Assert.False(Utils.SetUndoMark(false));

                global::Teigha.Geometry.Point2d extents = Utils.GetTextExtents(ObjectId.Null, "abcd", 2.0);
                // The expected width is characters × height × 0.6, so 4 × 2.0 × 0.6 = 4.8, and the
                // height equals the given 2.0. Both are compared to 6 decimal places.
                Assert.Equal(4 * 2.0 * 0.6, extents.X, 6);
                Assert.Equal(2.0, extents.Y, 6);

                // With an empty id array, passing 0 must leave a regen pending, and passing 1 must
                // clear it.
                LayerUtilities.RegenLayers(new ObjectId[0], 0);
                Assert.NotEqual(0, LayerUtilities.RegenPending());
                LayerUtilities.RegenLayers(new ObjectId[0], 1);
                Assert.Equal(0, LayerUtilities.RegenPending());

                var walked = new List<ObjectId>();
                Assert.NotEmpty(NativeObjects.Get<NativeDocument>(NativeDocument.Current).Entities);
                // EntNext(ObjectId.Null) yields the first entity and each later call the next,
                // until a null id ends the loop. The walk must match the native document's entity
                // list in order.
                for (ObjectId id = Utils.EntNext(ObjectId.Null); !id.IsNull; id = Utils.EntNext(id))
                    walked.Add(id);
                Assert.Equal(NativeObjects.Get<NativeDocument>(NativeDocument.Current).Entities, walked);

                int viewChanges = 0;
                // ZoomObjects(false) must raise ViewChanged exactly once on the active document.
                App.DocumentManager.MdiActiveDocument.ViewChanged += (s, e) => viewChanges++;
                Utils.ZoomObjects(false);
                Assert.Equal(1, viewChanges);
            });
        }
    }
}
