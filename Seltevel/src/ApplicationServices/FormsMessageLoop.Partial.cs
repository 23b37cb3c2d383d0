namespace Seltevel.ApplicationServices
{

internal partial class FormsMessageLoop
{
    /// <summary>
    /// Gives a modeless Winform the first look at its keyboard messages (Tab, arrows, accelerators),
    /// as its own message loop would; a message it takes is not dispatched again by the host.
    /// </summary>
    internal static unsafe void OnPreTranslateMessageForWinforms(System.Object sender, PreTranslateMessageEventArgs e)
    {
      System.Windows.Interop.MSG msg = e.Message;
      System.Windows.Forms.Control target = System.Windows.Forms.Control.FromChildHandle(msg.hwnd);
      if (target == null)
        return;
      System.Windows.Forms.Form form = target.FindForm();
      if (form == null || !isModelessWinform((HWND__*)form.Handle.ToPointer()))
        return;
      System.Windows.Forms.Message message = System.Windows.Forms.Message.Create(msg.hwnd, msg.message, msg.wParam, msg.lParam);
      if (target.PreProcessControlMessage(ref message) == System.Windows.Forms.PreProcessControlState.MessageProcessed)
        e.Handled = true;
    }
}

}
