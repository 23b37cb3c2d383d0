/*
 * Connects a native plot reactor to eight managed plotting events. Every event's add accessor
 * calls IncrementHandlerCount, and every remove accessor calls DecrementHandlerCount. On the first
 * add, IncrementHandlerCount creates a native reactor object, hands it this manager, and registers
 * it with the native plot reactor manager. The Fire methods forward to the On methods, which
 * invoke the stored delegate when one is set. The handler count and the reactor pointer are shared
 * by all eight events, so adds and removes on different events move the same counter.
 */
namespace Seltevel.PlottingServices
{
  using System;
  using Teigha.Runtime;

  public partial class PlotReactorManager
  {
    /// <summary>
    /// The first add builds the 48-byte native reactor and registers it with the native reactor
    /// manager; later adds only raise the count.
    /// </summary>
    private unsafe void IncrementHandlerCount()
    {
      // Allocation happens only when the count is zero. For example, count 0 allocates 48 bytes,
      // while count 3 leaves allocated null, so no native object is built.
      CPlReactorImpl* allocated = this.m_handlerCount == 0 ? (CPlReactorImpl*) Module1.@new(48UL) : null;
      bool constructed = false;
      CPlReactorImpl* reactor;
      try {
        if (allocated != null) {
          // The native constructor runs in place on the raw block and receives this manager.
          reactor = Module1.pwk(allocated, this);
          constructed = true;
        } else {
          // Adds after the first reach this branch, so reactor stays null and nothing new is
          // constructed.
          reactor = null;
          constructed = true;
        }
      }
      finally {
        // Frees the raw allocation only when the native constructor threw.
        if (!constructed)
          Module1.delete((void*) allocated, 48UL);
      }
      // Storing only at count zero keeps later adds, whose reactor is null, from overwriting the
      // pointer saved by the first add.
      if (this.m_handlerCount == 0)
        this.pPlSRct = reactor;
      // Registers once, on the 0 to 1 transition; later adds only raise the count.
      if (this.m_handlerCount == 0)
        Module1.tmm(Module1.acplPlotReactorMgrPtr(), (AcPlPlotReactor*) this.pPlSRct);
      // Count of all subscriptions across the eight events, balanced by DecrementHandlerCount on
      // every remove.
      ++this.m_handlerCount;
      // Holds the manager alive until the native registration above has returned.
      GC.KeepAlive(this);
    }

    public event BeginDocumentEventHandler BeginDocument
    {
      add
      {
        // Counted before the delegate is combined, so the reactor is live once the handler is
        // attached.
        this.IncrementHandlerCount();
        // Combining with a null field yields value itself. Adding the same handler twice stores it
        // twice and raises the count by two.
        this.beginDocument = (BeginDocumentEventHandler) Delegate.Combine(this.beginDocument, value);
      }
      remove
      {
        // Count drops on every remove, even when the delegate was not subscribed, so unmatched
        // removes unbalance it.
        this.beginDocument = (BeginDocumentEventHandler) Delegate.Remove(this.beginDocument, value);
        // Delegate.Remove drops only the last matching occurrence. If value is absent, the field
        // is unchanged but the count still drops.
        this.DecrementHandlerCount();
      }
    }

    public event BeginPageEventHandler BeginPage
    {
      add
      {
        this.IncrementHandlerCount();
        this.beginPage = (BeginPageEventHandler) Delegate.Combine(this.beginPage, value);
      }
      remove
      {
        this.beginPage = (BeginPageEventHandler) Delegate.Remove(this.beginPage, value);
        this.DecrementHandlerCount();
      }
    }

    public event BeginPlotEventHandler BeginPlot
    {
      add
      {
        this.IncrementHandlerCount();
        this.beginPlot = (BeginPlotEventHandler) Delegate.Combine(this.beginPlot, value);
      }
      remove
      {
        this.beginPlot = (BeginPlotEventHandler) Delegate.Remove(this.beginPlot, value);
        this.DecrementHandlerCount();
      }
    }

    public event EndDocumentEventHandler EndDocument
    {
      add
      {
        this.IncrementHandlerCount();
        this.endDocument = (EndDocumentEventHandler) Delegate.Combine(this.endDocument, value);
      }
      remove
      {
        this.endDocument = (EndDocumentEventHandler) Delegate.Remove(this.endDocument, value);
        this.DecrementHandlerCount();
      }
    }

    public event EndPageEventHandler EndPage
    {
      add
      {
        this.IncrementHandlerCount();
        this.endPage = (EndPageEventHandler) Delegate.Combine(this.endPage, value);
      }
      remove
      {
        this.endPage = (EndPageEventHandler) Delegate.Remove(this.endPage, value);
        this.DecrementHandlerCount();
      }
    }

    public event EndPlotEventHandler EndPlot
    {
      add
      {
        this.IncrementHandlerCount();
        this.endPlot = (EndPlotEventHandler) Delegate.Combine(this.endPlot, value);
      }
      remove
      {
        this.endPlot = (EndPlotEventHandler) Delegate.Remove(this.endPlot, value);
        this.DecrementHandlerCount();
      }
    }

    public event PageCancelledEventHandler PageCancelled
    {
      add
      {
        this.IncrementHandlerCount();
        this.pageCancelled = (PageCancelledEventHandler) Delegate.Combine(this.pageCancelled, value);
      }
      remove
      {
        this.pageCancelled = (PageCancelledEventHandler) Delegate.Remove(this.pageCancelled, value);
        this.DecrementHandlerCount();
      }
    }

    public event PlotCancelledEventHandler PlotCancelled
    {
      add
      {
        this.IncrementHandlerCount();
        this.plotCancelled = (PlotCancelledEventHandler) Delegate.Combine(this.plotCancelled, value);
      }
      remove
      {
        this.plotCancelled = (PlotCancelledEventHandler) Delegate.Remove(this.plotCancelled, value);
        this.DecrementHandlerCount();
      }
    }

    internal void OnBeginDocumentEvent(BeginDocumentEventArgs e)
    {
      // Events are raised only when a handler is attached; the manager is the sender.
      if (this.beginDocument != null)
        this.beginDocument(this, e);
    }

    internal void OnBeginPageEvent(BeginPageEventArgs e)
    {
      if (this.beginPage != null)
        this.beginPage(this, e);
    }

    internal void OnBeginPlotEvent(BeginPlotEventArgs e)
    {
      if (this.beginPlot != null)
        this.beginPlot(this, e);
    }

    internal void OnEndDocumentEvent(EndDocumentEventArgs e)
    {
      if (this.endDocument != null)
        this.endDocument(this, e);
    }

    internal void OnEndPageEvent(EndPageEventArgs e)
    {
      if (this.endPage != null)
        this.endPage(this, e);
    }

    internal void OnEndPlotEvent(EndPlotEventArgs e)
    {
      if (this.endPlot != null)
        this.endPlot(this, e);
    }

    /// <summary>
    /// Both cancellation events carry plain EventArgs with no extra data.
    /// </summary>
    internal void OnPageCancelledEvent(EventArgs e)
    {
      if (this.pageCancelled != null)
        this.pageCancelled(this, e);
    }

    internal void OnPlotCancelledEvent(EventArgs e)
    {
      if (this.plotCancelled != null)
        this.plotCancelled(this, e);
    }

    /// <summary>
    /// Entry points for the native reactor; each forwards to its On method unchanged.
    /// </summary>
    internal void FireBeginDocument(BeginDocumentEventArgs e) => this.OnBeginDocumentEvent(e);

    internal void FireBeginPage(BeginPageEventArgs e) => this.OnBeginPageEvent(e);

    internal void FireBeginPlot(BeginPlotEventArgs e) => this.OnBeginPlotEvent(e);

    internal void FireEndDocument(EndDocumentEventArgs e) => this.OnEndDocumentEvent(e);

    internal void FireEndPage(EndPageEventArgs e) => this.OnEndPageEvent(e);

    internal void FireEndPlot(EndPlotEventArgs e) => this.OnEndPlotEvent(e);

    internal void FirePageCancelled(EventArgs e) => this.OnPageCancelledEvent(e);

    internal void FirePlotCancelled(EventArgs e) => this.OnPlotCancelledEvent(e);

    /// <summary>
    /// Starts with no handlers, a zero count and no native reactor.
    /// </summary>
    public unsafe PlotReactorManager()
    {
      // Every delegate starts null, so each On method skips the call until a handler is added.
      this.plotCancelled = null;
      this.pageCancelled = null;
      this.endPlot = null;
      this.endPage = null;
      this.endDocument = null;
      this.beginPlot = null;
      this.beginPage = null;
      this.beginDocument = null;
      // A zero count is what makes the next add allocate and register a native reactor.
      this.m_handlerCount = 0;
      // A null pointer means no native reactor exists yet.
      this.pPlSRct = null;
    }

    private PlotCancelledEventHandler plotCancelled;

    private PageCancelledEventHandler pageCancelled;

    private EndPlotEventHandler endPlot;

    private EndPageEventHandler endPage;

    private EndDocumentEventHandler endDocument;

    private BeginPlotEventHandler beginPlot;

    private BeginPageEventHandler beginPage;

    private BeginDocumentEventHandler beginDocument;

    /// <summary>
    /// Total of live subscriptions over all eight events. For example, two BeginPage handlers and
    /// one EndPlot handler give 3.
    /// </summary>
    private int m_handlerCount;

    /// <summary>
    /// Native reactor built on the 0 to 1 transition of m_handlerCount and registered with the
    /// native reactor manager.
    /// </summary>
    private unsafe CPlReactorImpl* pPlSRct;
  }
}
