/*
 * Two holders of a native host panel pointer, one for each panel type; only HostPanelHelper can
 * clear its pointer, after which hostPanel returns null.
 */
using System;

public class QtHostPanelHelper
{

    unsafe public QtHostPanelHelper(QtNTHostPanel* pWxPanel)
    {
        m_pHostPanel = pWxPanel;
    }

    unsafe public QtNTHostPanel* hostPanel() { return m_pHostPanel; }

    unsafe private QtNTHostPanel* m_pHostPanel;
}

public class HostPanelHelper
{

    unsafe public HostPanelHelper(WxNTHostPanel* pWxPanel)
    {
        m_pHostPanel = pWxPanel;
    }

    unsafe public WxNTHostPanel* hostPanel() { return m_pHostPanel; }

    unsafe public void clearData() { m_pHostPanel = null; }

    public void OnDisposed(object sender, EventArgs e)
    {
    }

    unsafe private WxNTHostPanel* m_pHostPanel;
}
