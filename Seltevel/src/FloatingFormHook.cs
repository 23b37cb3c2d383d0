/*
 * Hooks a form's Load and Closed events for the hook's lifetime and unhooks them on Dispose;
 * m_enabled is set back to true on load, on close and on cleanup.
 */
using System;

/// <summary>
/// Internal class for modeless dialog hooks.
/// </summary>
internal class FloatingFormHook : IDisposable
{
    private System.Windows.Forms.Form m_form;
    private bool m_enabled;

    public FloatingFormHook(System.Windows.Forms.Form form)
    {
        m_form = form;
        m_enabled = true;
        form.Load += new System.EventHandler(OnFormLoad);
        m_form.Closed += new System.EventHandler(OnFormClosed);
    }

    private void Cleanup()
    {
        // Removing a freshly made delegate works because delegate equality compares target and
        // method, so it matches the one added in the constructor.
        m_form.Load -= new System.EventHandler(OnFormLoad);
        m_form.Closed -= new System.EventHandler(OnFormClosed);

        if (!m_enabled)
        {
            m_enabled = true;
        }
    }

    public void OnFormClosed(object sender, System.EventArgs e)
    {
        if (!m_enabled)
        {
            m_enabled = true;
        }
    }

    public void OnFormLoad(object sender, System.EventArgs e)
    {
        m_enabled = true;
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            Cleanup();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
