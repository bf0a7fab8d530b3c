namespace DortaLin
{
  using System.Drawing;
  using System.Windows.Forms;

  public class NavViewWin :  Panel
  {
    #region Constructors

      //============================================================
      /// <summary>
      ///     This is the constructor which takes an existing Window.
      ///     This object takes control over the existing Window.
      /// </summary>
      public  NavViewWin(  Panel panel  )
      {
        // No need to explicitly clean this object, since all of our objects are members.
      // Thus, when this object is destroyed, they are cleaned up as well.
#pragma warning disable 168, 219
        bool bOkay = false;
#pragma warning restore 168, 219

        try {
    
          // Double buffering makes this panel paint without flicker.
          DoubleBuffered = true;

          //============================================================
          // Remove the panel from its parent and put this object in its place.
      
          Point pt = panel.Location;
          Location = pt;
      
          Size sz = panel.Size;
          Size = sz;
          Anchor = panel.Anchor;
      
          // A panel with no parent throws here, and the finally block then disposes this object.
          Control ctrlParent = panel.Parent;
              // The removed panel is not disposed, so the caller still owns it. Its child controls
              // stay with it.
              ctrlParent.Controls.Remove(  panel  );

          // Add places this panel at the end of the parent's collection, so its z-order can differ
          // from the panel it replaces.
          ctrlParent.Controls.Add(  this  );

          bOkay = true;

        } finally {
          // The object is disposed only when construction fails part way.
          if (!bOkay)
            Dispose(true);
        }
      }

      public NavViewWin() {
        bool success = false;
        try {
          DoubleBuffered = true;
          success = true;
        } finally {
          if (!success) {
            Dispose(true);
          }
        }
      }

    #endregion

    #region Destructor

      private void ReleaseResources() {
      }

      protected override void Dispose( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing )
      {
        if (disposing) {
          try {
          } finally {
            base.Dispose(true);
          }
        } else {
          base.Dispose(false);
        }
      }

    #endregion
  }
}
