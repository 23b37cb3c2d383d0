/*
 * Saves and restores the bounds of dialogs, both Windows Forms forms and WPF windows, through a
 * user configuration section for each dialog. The public handlers are attached to load and close
 * events; ShowModelessDialog attaches the form pair when persist is true. Each handler casts the
 * sender and ignores anything of another type. Load reads a stored "Bounds" value and applies it,
 * and close writes the current bounds back. Every path opens its own section and closes it in a
 * finally block.
 */
namespace Seltevel.ApplicationServices
{

  internal class DialogPersistence
 {
    public static void FormLoadHandler(
      System.Object sender,
      System.EventArgs e
      )
    {
      System.Windows.Forms.Form form = sender as System.Windows.Forms.Form;
      if (form != null)
        OnLoadForm(form);
    }

    public static void FormCloseHandler(
      System.Object sender,
      System.EventArgs e
      )
    {
      System.Windows.Forms.Form form = sender as System.Windows.Forms.Form;
      if (form != null)
        OnCloseForm(form);
    }

    public static void WindowLoadHandler(
      System.Object sender,
      System.EventArgs e
      )
    {
      System.Windows.Window form = sender as System.Windows.Window;
      if (form != null)
        OnLoadWindow(form);
    }

    public static void WindowCloseHandler(
      System.Object sender,
      System.EventArgs e
      )
    {
      System.Windows.Window form = sender as System.Windows.Window;
      if (form != null)
        OnCloseWindow(form);
    }

    private static void OnLoadForm(System.Windows.Forms.Form form)
    {
      // Only forms left at the Windows default location get stored bounds; a form with any other
      // start position keeps the position it was given.
      if (form.StartPosition == System.Windows.Forms.FormStartPosition.WindowsDefaultLocation)
      {
        // Use configuration section for this dialog
        IConfigurationSection dialogSection = Application.UserConfigurationManager.OpenDialogSection(form);

        try
        {
          System.Drawing.Rectangle defaultBounds = new System.Drawing.Rectangle();
          System.Drawing.Rectangle bounds = new System.Drawing.Rectangle();

          // Read bounds from section
          defaultBounds = form.Bounds;
          bounds = defaultBounds;
          // The form's current bounds are offered as the default, and a null result leaves bounds
          // equal to them, so a dialog with nothing usable stored keeps its own placement.
          object loadedBounds = dialogSection.ReadProperty("Bounds", defaultBounds);
          if (loadedBounds != null)
            bounds = (System.Drawing.Rectangle)loadedBounds;

          // Fixed-border forms take only the stored location, so their designed size is kept;
          // sizable forms take the whole stored rectangle.
          if (form.FormBorderStyle != System.Windows.Forms.FormBorderStyle.Sizable &&
              form.FormBorderStyle != System.Windows.Forms.FormBorderStyle.SizableToolWindow)
          {
            // If the form is not sizable, location should not be modified.
            form.Location = bounds.Location;
          }
          else
          {
            // Size the form to the last stored values
            form.Bounds = bounds;
          }
        }

        finally
        {
          dialogSection.Close();
        }
      }
    }

    private static void OnCloseForm(System.Windows.Forms.Form form)
    {
      IConfigurationSection dialogSection = Application.UserConfigurationManager.OpenDialogSection(form);

      try
      {
        // Store bounds to section
        System.Drawing.Rectangle bounds = form.Bounds;

        // Bounds is written as a System.Drawing.Rectangle, the type OnLoadForm casts the stored
        // value back to.
        dialogSection.WriteProperty("Bounds", bounds);
      }

      finally
      {
        // Close the configuration section for dialogs
        dialogSection.Close();
      }
    }

    private static void OnLoadWindow(System.Windows.Window form)
    {
      IConfigurationSection dialogSection = Application.UserConfigurationManager.OpenDialogSection(form);
      try
      {
        System.Windows.Rect defaultBounds = System.Windows.Rect.Empty;
        System.Windows.Rect bounds = System.Windows.Rect.Empty;
        
        // Read bounds from section
        object loadedBounds = dialogSection.ReadProperty("Bounds", defaultBounds);
        // A null or empty stored rectangle leaves the window as it is; the early return still
        // passes through the finally block that closes the section.
        if ((loadedBounds == null) || (((System.Windows.Rect)loadedBounds).IsEmpty))
          return;
        bounds = (System.Windows.Rect)loadedBounds;

        // Size the form to the last stored values
        if (form.ResizeMode == System.Windows.ResizeMode.CanResize || form.ResizeMode == System.Windows.ResizeMode.CanResizeWithGrip)
        {
          // Only windows with CanResize or CanResizeWithGrip take the stored size; the others keep
          // their own size and take only the position.
          form.Width = bounds.Width;
          form.Height = bounds.Height;
        }
        form.Left = bounds.Left;
        form.Top = bounds.Top;

        // Make sure dialog is all on the display.
        double virtualScreenLeft = System.Windows.SystemParameters.VirtualScreenLeft;
        double virtualScreenTop = System.Windows.SystemParameters.VirtualScreenTop;
        double virtualScreenWidth = System.Windows.SystemParameters.VirtualScreenWidth;
        double virtualScreenHeight = System.Windows.SystemParameters.VirtualScreenHeight;

        // Check & align to display bounds
        if (form.Left < virtualScreenLeft)
          form.Left = virtualScreenLeft;
        if (form.Top < virtualScreenTop)
          form.Top = virtualScreenTop;
        // The right and bottom edges are compared with the virtual screen's width and height, and
        // a window that overflows is moved to end one unit inside. Example: width 400 at left 1700
        // on a 1920-wide screen gives 2100 > 1920, so left becomes 1519. These checks run after
        // the left and top checks, so a window wider than the screen ends up with a negative left.
        if ((form.Width + form.Left) > virtualScreenWidth)
          form.Left = (virtualScreenWidth - (form.Width + 1));
        if ((form.Height + form.Top) > virtualScreenHeight)
          form.Top = (virtualScreenHeight - (form.Height + 1));
      }
      finally
      {
        dialogSection.Close();
      }
    }

    private static void OnCloseWindow(System.Windows.Window form)
    {
      IConfigurationSection dialogSection = Application.UserConfigurationManager.OpenDialogSection(form);
      try
      {
        // Store bounds to section
        System.Windows.Rect bounds = new System.Windows.Rect(form.Left, form.Top, form.Width, form.Height);
        // Stored as a Rect of Left, Top, Width and Height, the same type OnLoadWindow casts back.
        dialogSection.WriteProperty("Bounds", bounds);
      }
      finally
      {
        dialogSection.Close();
      }
    }
  }
}
