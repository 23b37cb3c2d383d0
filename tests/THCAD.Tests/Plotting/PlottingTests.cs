/*
 * Checks plot and publish as a plug-in uses them in the shared host. Data classes such as DsdData,
 * DsdEntryCollection and MediaBounds are tested directly. Jobs run by typing PLOT or PUBLISH and
 * waiting with WaitIdle, while recorder classes turn each event into a string. Recorders subscribe
 * on the UI thread and keep one removal closure per handler, since unsubscribing needs the same
 * delegate instance; RemoveAll runs the closures so later tests see no leftover handlers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Seltevel.ApplicationServices;
using Seltevel.PlottingServices;
using Seltevel.Publishing;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Xunit;

namespace THCAD.Tests.Plotting
{
    /// <summary>
    /// Plot info, sheet-set data, plot events and publish events as a plug-in uses them in thcad.exe,
    /// with the jobs that thcad's PLOT and PUBLISH run.
    /// </summary>
    [Collection("thcad")]
    public class PlottingTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so this field only caches the one shared
        /// session.
        /// </summary>
        private readonly HostSession m_host = HostSession.Current;

        /// <summary>
        /// Gives the DwgName of each entry in order; a blank entry gives null.
        /// </summary>
        private static string[] Names(DsdEntryCollection entries)
        {
            return entries.Cast<DsdEntry>().Select(e => e.DwgName).ToArray();
        }

        [Fact]
        public void SheetSetDataKeepsItsSettingsAndEntries()
        {
            // A plug-in takes a copy of the sheet set the host publishes, then edits and copies it.
            m_host.OpenNewDrawing("sheets.dwg");
            string set = Path.Combine(TestEnvironment.Root, "sheets.pdf");
            DsdData data = null;
            // The handler keeps a copy of the args' data, which the test reads after the job has
            // ended and the drawing is closed.
            AboutToBeginPublishingEventHandler take = (s, e) => data = e.DsdData.Copy();
            m_host.Invoke(() => Application.Publisher.AboutToBeginPublishing += take);
            m_host.Type("PUBLISH " + set, "CLOSE");
            m_host.WaitIdle();
            m_host.Invoke(() =>
            {
                Application.Publisher.AboutToBeginPublishing -= take;
                using (data)
                using (var blank = new DsdEntry())
                {
                    Assert.Equal(set, data.DestinationName);
                    // The sheet set is named after the destination file without its extension.
                    Assert.Equal("sheets", data.SheetSetName);
                    Assert.Null(data.Password);
                    data.PlotStampOn = true;
                    data.NoOfCopies = 3;
                    data.MajorVersion = 2;
                    data.MinorVersion = 1;
                    data.SheetType = SheetType.SinglePdf;
                    Assert.NotNull(data.Dwf3dOptions);
                    // Assert.Throws needs the exact type, so the getter must throw
                    // System.Exception itself, not a subclass.
                    Assert.Throws<Exception>(() => data.PromptForDwfName);

                    using (DsdEntryCollection entries = data.GetDsdEntryCollection())
                    using (DsdEntry sheet = entries.Cast<DsdEntry>().Single(e => e.Title == "sheets").Copy())
                    {
                        Assert.Equal("Model", sheet.Layout);
                        // Traced: Clear leaves none, the two Adds return indexes 0 and 1,
                        // Insert(1) gives blank, sheet, blank, the setter gives blank, sheet,
                        // sheet, and RemoveAt(0) leaves sheet, sheet.
                        entries.Clear();
                        Assert.Equal(0, entries.Add(blank));
                        Assert.Equal(1, entries.Add(blank));
                        entries.Insert(1, sheet);
                        Assert.Equal(new[] { null, sheet.DwgName, null }, Names(entries));
                        entries[2] = sheet;
                        entries.RemoveAt(0);
                        Assert.Equal(new[] { sheet.DwgName, sheet.DwgName }, Names(entries));
                        data.SetDsdEntryCollection(entries);
                    }

                    // Checks that Copy keeps each setting made above and the two edited entries.
                    using (DsdData copy = data.Copy())
                    using (DsdEntryCollection copied = copy.GetDsdEntryCollection())
                    {
                        Assert.Equal(set, copy.DestinationName);
                        Assert.True(copy.PlotStampOn && copy.IsSheetSet && !copy.IsHomogeneous);
                        Assert.Equal(new[] { 3, 2, 1 }, new[] { copy.NoOfCopies, copy.MajorVersion, copy.MinorVersion });
                        Assert.Equal(SheetType.SinglePdf, copy.SheetType);
                        Assert.Equal(2, copied.Count);
                        Assert.Equal("sheets", copied[1].Title);
                    }
                }
            });
        }

        [Fact]
        public void DsdEntryCollectionChecksItsIndexes()
        {
            m_host.Invoke(() =>
            {
                using (var data = new DsdData())
                using (DsdEntryCollection entries = data.GetDsdEntryCollection())
                using (var a = new DsdEntry())
                {
                    entries.Add(a);
                    // Indexes from 0 to Count - 1 are valid for get, set and RemoveAt, and indexes
                    // up to Count are valid for Insert, so Insert(1) on one entry appends.
                    Assert.Throws<ArgumentOutOfRangeException>(() => entries[-1]);
                    Assert.Throws<ArgumentOutOfRangeException>(() => entries[1]);
                    Assert.Throws<ArgumentOutOfRangeException>(() => entries[1] = a);
                    Assert.Throws<ArgumentOutOfRangeException>(() => entries.RemoveAt(1));
                    Assert.Throws<ArgumentOutOfRangeException>(() => entries.Insert(2, a));
                    entries.Insert(1, a);
                    Assert.Equal(2, entries.Count);
                    // Two entries copied from index 1 need three slots, but the array has two.
                    Assert.Throws<ArgumentException>(() => entries.CopyTo(new DsdEntry[2], 1));
                }
            });
        }

        [Theory]
        [InlineData(1e-13, true)]
        [InlineData(1e-6, false)]
        public void MediaBoundsAreEqualWithinTheTolerance(double offset, bool equal)
        {
            var a = new MediaBounds(new Point2d(210, 297), new Point2d(5, 5), new Point2d(205, 292));
            var b = new MediaBounds(new Point2d(210, 297), new Point2d(5, 5 + offset), new Point2d(205, 292));
            // An offset of 1e-13 falls inside the comparison tolerance and 1e-6 falls outside it,
            // and ==, Equals and != must all agree.
            Assert.Equal(equal, a == b);
            Assert.Equal(equal, a.Equals(b));
            Assert.Equal(!equal, a != b);
        }

        /// <summary>A plug-in's plot reactor manager: it writes down each event and what its args carry.</summary>
        private sealed class PlotRecorder
        {
            /// <summary>
            /// Each recorder owns its own manager; the plot test shows that making one adds one
            /// native reactor.
            /// </summary>
            public readonly PlotReactorManager Manager = new PlotReactorManager();
            public readonly List<string> Events = new List<string>();
            private readonly List<Action> m_remove = new List<Action>();

            public PlotRecorder()
            {
                // Records the plot type, whether the progress object has a native pointer, and the
                // process plot state while the job runs.
                BeginPlotEventHandler beginPlot = (s, e) => Events.Add("BeginPlot " + e.CYVIVIK_PlotType + " " + (e.PlotProgress.UnmanagedObject != IntPtr.Zero) + " " + PlotFactory.ProcessPlotState);
                // The device name comes from the config the job validated, such as the Plotter-C
                // named in the PLOT command.
                BeginDocumentEventHandler beginDocument = (s, e) => Events.Add("BeginDocument " + e.Copies + " " + e.PlotToFile + " " + e.PlotInfo.IsValidated + " " + PlotHost.DeviceName(e.PlotInfo.ValidatedConfig));
                // The entity count is 2 for the LINE and CIRCLE drawn first, and LastPage is true
                // only on the last named sheet.
                BeginPageEventHandler beginPage = (s, e) => Events.Add("BeginPage " + e.LastPage + " " + e.PlotPageInfo.EntityCount + " " + PlotHost.LayoutName(e.PlotInfo.ValidatedSettings.UnmanagedObject));
                EndPageEventHandler endPage = (s, e) => Events.Add("EndPage " + e.Status);
                EndDocumentEventHandler endDocument = (s, e) => Events.Add("EndDocument " + e.Status);
                EndPlotEventHandler endPlot = (s, e) => Events.Add("EndPlot " + e.Status);
                PageCancelledEventHandler pageCancelled = (s, e) => Events.Add("PageCancelled");
                PlotCancelledEventHandler plotCancelled = (s, e) => Events.Add("PlotCancelled");
                Manager.BeginPlot += beginPlot;
                Manager.BeginDocument += beginDocument;
                Manager.BeginPage += beginPage;
                Manager.EndPage += endPage;
                Manager.EndDocument += endDocument;
                Manager.EndPlot += endPlot;
                Manager.PageCancelled += pageCancelled;
                Manager.PlotCancelled += plotCancelled;
                m_remove.Add(() => Manager.BeginPlot -= beginPlot);
                m_remove.Add(() => Manager.BeginDocument -= beginDocument);
                m_remove.Add(() => Manager.BeginPage -= beginPage);
                m_remove.Add(() => Manager.EndPage -= endPage);
                m_remove.Add(() => Manager.EndDocument -= endDocument);
                m_remove.Add(() => Manager.EndPlot -= endPlot);
                m_remove.Add(() => Manager.PageCancelled -= pageCancelled);
                m_remove.Add(() => Manager.PlotCancelled -= plotCancelled);
            }

            public void RemoveAll()
            {
                m_remove.ForEach(remove => remove());
            }
        }

        private unsafe int NativeReactors()
        {
            // Reads the reactor count from the native plot reactor manager's state, to tell
            // whether a managed manager is registered there.
            return PlotObjects.Get<PlotReactorMgrState>(Module1.acplPlotReactorMgrPtr()).Reactors.Count;
        }

        [Fact]
        public void PlotJobRaisesThePlotEvents()
        {
            m_host.OpenNewDrawing("plot.dwg", "LINE 0,0 10,0", "CIRCLE 5,5 2");
            int before = m_host.Invoke(() => NativeReactors());
            PlotRecorder recorder = m_host.Invoke(() => new PlotRecorder());
            // Making a PlotRecorder on the UI thread must add exactly one native reactor.
            Assert.Equal(before + 1, m_host.Invoke(() => NativeReactors()));

            // Each PLOT names two sheets and a device. The expected events show the second job,
            // the one with extra arguments, cancelled during its second page.
            m_host.Type("PLOT Sheet-1,Sheet-2 Plotter-C", "PLOT Sheet-1,Sheet-2 Plotter-D - 2");
            m_host.WaitIdle();
            Assert.Equal(new[]
            {
                "BeginPlot Plot True ForegroundPlotting", "BeginDocument 1 False True Plotter-C",
                "BeginPage False 2 Sheet-1", "EndPage NotCancelled", "BeginPage True 2 Sheet-2", "EndPage NotCancelled",
                "EndDocument NotCancelled", "EndPlot NotCancelled",
                "BeginPlot Plot True ForegroundPlotting", "BeginDocument 1 False True Plotter-D",
                "BeginPage False 2 Sheet-1", "EndPage NotCancelled", "BeginPage True 2 Sheet-2",
                "PageCancelled", "EndPage CancelledByCancelButton", "PlotCancelled",
                "EndDocument CancelledByCancelButton", "EndPlot CancelledByCancelButton",
            }, recorder.Events);
            // After both jobs, including the cancelled one, the process is no longer plotting.
            Assert.Equal(ProcessPlotState.NotPlotting, PlotFactory.ProcessPlotState);

            // Removing every handler takes the native count back to its earlier value, and a later
            // plot records nothing.
            m_host.Invoke(() => recorder.RemoveAll());
            Assert.Equal(before, m_host.Invoke(() => NativeReactors()));
            recorder.Events.Clear();
            m_host.Type("PLOT Sheet-1 Plotter-C", "CLOSE");
            m_host.WaitIdle();
            Assert.Empty(recorder.Events);
        }

        /// <summary>A plug-in's publish handlers: each writes down its event and what its args carry.</summary>
        private sealed class PublishRecorder
        {
            public readonly List<string> Events = new List<string>();
            private readonly List<Action> m_remove = new List<Action>();
            /// <summary>
            /// Public so that a test can remove only this handler, which needs this very delegate
            /// instance.
            /// </summary>
            public AboutToBeginPublishingEventHandler AboutToBegin;

            public PublishRecorder()
            {
                Publisher p = Application.Publisher;
                InitPublishOptionsDialogEventHandler init = (s, e) => Events.Add("InitPublishOptionsDialog " + e.DsdData.SheetType + " " + e.JobWillPublishInBackground);
                AboutToBeginBackgroundPublishingEventHandler background = (s, e) => Events.Add("AboutToBeginBackgroundPublishing " + Path.GetFileName(e.DsdData.DestinationName));
                AboutToBegin = (s, e) => Events.Add("AboutToBeginPublishing " + e.JobWillPublishInBackground);
                BeginPublishingSheetEventHandler publishingSheet = (s, e) => Events.Add("BeginPublishingSheet " + e.UniqueId + " " + e.DwfPassword.Layout);
                BeginSheetEventHandler beginSheet = (s, e) => Events.Add("BeginSheet " + (e.Database != null) + " " + e.PlotType);
                BeginEntityEventHandler beginEntity = (s, e) => Events.Add("BeginEntity");
                EndEntityEventHandler endEntity = (s, e) => Events.Add("EndEntity");
                EndSheetEventHandler endSheet = (s, e) => Events.Add("EndSheet");
                BeginAggregationEventHandler aggregation = (s, e) => Events.Add("BeginAggregation " + Path.GetFileName(e.DwfFileName));
                AboutToEndPublishingEventHandler aboutToEnd = (s, e) => Events.Add("AboutToEndPublishing " + e.IsMultiSheetDwf);
                AboutToMoveFileEventHandler move = (s, e) => Events.Add("AboutToMoveFile " + Path.GetFileName(e.TemporaryDwfFileName));
                EndPublishEventHandler end = (s, e) => Events.Add("EndPublish " + Path.GetFileName(e.DwfFileName));
                CancelledOrFailedPublishingEventHandler failed = (s, e) => Events.Add("CancelledOrFailedPublishing " + Path.GetFileName(e.DwfFileName));
                p.InitPublishOptionsDialog += init;
                p.AboutToBeginBackgroundPublishing += background;
                p.AboutToBeginPublishing += AboutToBegin;
                p.BeginPublishingSheet += publishingSheet;
                p.BeginSheet += beginSheet;
                p.BeginEntity += beginEntity;
                p.EndEntity += endEntity;
                p.EndSheet += endSheet;
                p.BeginAggregation += aggregation;
                p.AboutToEndPublishing += aboutToEnd;
                p.AboutToMoveFile += move;
                p.EndPublish += end;
                p.CancelledOrFailedPublishing += failed;
                m_remove.Add(() => p.InitPublishOptionsDialog -= init);
                m_remove.Add(() => p.AboutToBeginBackgroundPublishing -= background);
                m_remove.Add(() => p.AboutToBeginPublishing -= AboutToBegin);
                m_remove.Add(() => p.BeginPublishingSheet -= publishingSheet);
                m_remove.Add(() => p.BeginSheet -= beginSheet);
                m_remove.Add(() => p.BeginEntity -= beginEntity);
                m_remove.Add(() => p.EndEntity -= endEntity);
                m_remove.Add(() => p.EndSheet -= endSheet);
                m_remove.Add(() => p.BeginAggregation -= aggregation);
                m_remove.Add(() => p.AboutToEndPublishing -= aboutToEnd);
                m_remove.Add(() => p.AboutToMoveFile -= move);
                m_remove.Add(() => p.EndPublish -= end);
                m_remove.Add(() => p.CancelledOrFailedPublishing -= failed);
            }

            public void RemoveAll()
            {
                m_remove.ForEach(remove => remove());
            }
        }

        /// <summary>The events of one sheet of an open drawing with its current layout and the given number of entities.</summary>
        private static IEnumerable<string> Sheet(int number, string layout, int entities)
        {
            // For example, Sheet(1, layout, 1) yields BeginPublishingSheet 1 with that layout,
            // BeginSheet True Layout, one BeginEntity and EndEntity pair, then EndSheet.
            yield return "BeginPublishingSheet " + number + " " + layout;
            yield return "BeginSheet True Layout";
            for (int i = 0; i < entities; i++)
            {
                yield return "BeginEntity";
                yield return "EndEntity";
            }
            yield return "EndSheet";
        }

        private List<string> SheetsOfOpenDrawings()
        {
            // The native document list is read on the UI thread; sheets are numbered from 1 in its
            // order, with each drawing's layout and entity count.
            NativeDocument[] docs = m_host.Invoke(() => NativeDocument.Documents.Select(p => NativeObjects.Get<NativeDocument>(p)).ToArray());
            return docs.SelectMany((d, i) => Sheet(i + 1, d.Layout, d.Entities.Count)).ToList();
        }

        [Fact]
        public void PublishJobRaisesThePublisherEventsInOrder()
        {
            // Builds the expected sheets before publishing, from the drawings that are open at
            // that point.
            m_host.OpenNewDrawing("publish.dwg", "POINT 1,1", "LAYOUT Sheet-A");
            PublishRecorder recorder = m_host.Invoke(() => new PublishRecorder());
            string set = Path.Combine(TestEnvironment.Root, "set.pdf");
            List<string> sheets = SheetsOfOpenDrawings();
            try
            {
                m_host.Type("PUBLISH " + set + " BACKGROUND");
                m_host.WaitIdle();
                // BACKGROUND makes both JobWillPublishInBackground values True and adds the
                // background event before AboutToBeginPublishing.
                var expected = new List<string> { "InitPublishOptionsDialog MultiPdf True", "AboutToBeginBackgroundPublishing set.pdf", "AboutToBeginPublishing True" };
                expected.AddRange(sheets);
                // The file is written to set.pdf.tmp, then moved to set.pdf.
                expected.AddRange(new[] { "BeginAggregation set.pdf", "AboutToEndPublishing True", "AboutToMoveFile set.pdf.tmp", "EndPublish set.pdf" });
                Assert.Equal(expected, recorder.Events);

                recorder.Events.Clear();
                // Publishes into a folder named missing; the job must fail and end with
                // CancelledOrFailedPublishing instead of EndPublish.
                m_host.Type("PUBLISH " + Path.Combine(TestEnvironment.Root, "missing", "set.pdf"));
                m_host.WaitIdle();
                // Without BACKGROUND the job is not in the background, so index 1 holds
                // AboutToBeginPublishing with False.
                Assert.Equal("AboutToBeginPublishing False", recorder.Events[1]);
                Assert.Equal("CancelledOrFailedPublishing set.pdf", recorder.Events.Last());
                Assert.DoesNotContain(recorder.Events, e => e.StartsWith("EndPublish"));
            }
            finally
            {
                // Removes the handlers before closing, so that CLOSE and later tests raise nothing
                // into this recorder.
                m_host.Invoke(() => recorder.RemoveAll());
                m_host.Type("CLOSE");
                m_host.WaitIdle();
            }
        }

        [Fact]
        public void RemovedPublishHandlerStopsWhileTheOtherEventOfItsCodeGoesOn()
        {
            PublishRecorder recorder = m_host.Invoke(() => new PublishRecorder());
            try
            {
                // Removes only the AboutToBeginPublishing handler, using the same delegate
                // instance the recorder subscribed.
                m_host.Invoke(() => Application.Publisher.AboutToBeginPublishing -= recorder.AboutToBegin);
                m_host.Type("PUBLISH " + Path.Combine(TestEnvironment.Root, "again.pdf") + " BACKGROUND");
                m_host.WaitIdle();
                // The other events still arrive, including the background event that the same job
                // raises next to the removed one.
                Assert.Contains("AboutToBeginBackgroundPublishing again.pdf", recorder.Events);
                Assert.DoesNotContain(recorder.Events, e => e.StartsWith("AboutToBeginPublishing"));
            }
            finally
            {
                m_host.Invoke(() => recorder.RemoveAll());
            }
        }
    }
}
