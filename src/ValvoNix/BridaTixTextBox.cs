/*
 * A Label paints its own text, with a black shadow, on a dark grey background and swaps itself for
 * a hidden TextBox editor when clicked or focused. The moulding constructor removes a given Label
 * from its parent and takes over its layout and text settings. It then adds a companion TextBox
 * beside itself, placed slightly higher, drawn taller and initially hidden. A mouse press or focus
 * hides the label, copies its text into the editor and focuses the editor, whose focus gain raises
 * TextDidBeginEditing. Three custom events use synchronized add and remove accessors over private
 * delegate fields and are raised through protected virtual On methods. Numeric settings are kept
 * in plain fields, which the bound_ methods can overwrite.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValvoNix
{
  public partial class BridaTixTextBox : System.Windows.Forms.Label
  {
    /// <summary>
    /// Takes moldFrom's place in its parent. A Label with no parent throws at the Controls access,
    /// and the finally block then disposes this partly built control.
    /// </summary>
    public BridaTixTextBox(System.Windows.Forms.Label moldFrom)
    {
      bool dtorShouldDisposeItsContents = false;

      try
      {
        // the new control replaces the given Label in its parent control's Controls array
        // and takes over its location, size, anchor, name, text, alignment, state and font.
        Control theParent = moldFrom.Parent;

        theParent.Controls.Remove(moldFrom);
        theParent.Controls.Add(this);
        
        Location = moldFrom.Location;
        Size = (Size)moldFrom.Size;
        Anchor = moldFrom.Anchor;
        Name = moldFrom.Name;
        Text = moldFrom.Text;
        TextAlign = moldFrom.TextAlign;
        Enabled = moldFrom.Enabled;
        AutoSize = moldFrom.AutoSize;
        Font = moldFrom.Font;
        
        // add a hidden editor textbox over the text area and add it to the parent view.
        System.Windows.Forms.TextBox tempEditor = new System.Windows.Forms.TextBox();
        _editor = tempEditor;
        theParent.Controls.Add(tempEditor);
        
        // The editor sits 3 pixels higher and 7 pixels taller than the label: a label at (10,20)
        // sized 100x20 gets an editor at (10,17) sized 100x27.
        Point tempPoint = Location;
        _editor.Location = new Point(tempPoint.X, tempPoint.Y - 3);
        Size tempSize = Size;
        _editor.Size = new Size(tempSize.Width, tempSize.Height + 7);
        _editor.Anchor = Anchor;
        // A label named amount gives an editor named amount:Editor.
        _editor.Name = Name + ":" + "Editor";
        _editor.Text = Text;
        _editor.Enabled = Enabled;
        _editor.AutoSize = AutoSize;
        _editor.Font = Font;
        _editor.Visible = false;
        tempEditor.LostFocus += new System.EventHandler(Editor_LostFocus);
        tempEditor.GotFocus += new System.EventHandler(Editor_GotFocus);

        InitializeCustomComponent();

        // Set only as the last step, so any exception above leaves it false and the finally block
        // disposes the base control.
        dtorShouldDisposeItsContents = true;
      }
      finally
      {
        if(!dtorShouldDisposeItsContents)
        {
          base.Dispose(true);
        }
      }
    }

    /// <summary>
    /// Creates no editor, so _editor stays null with this constructor.
    /// </summary>
    public BridaTixTextBox()
    {
      bool dtorShouldDisposeItsContents = false;

      try
      {
        InitializeCustomComponent();
        dtorShouldDisposeItsContents = true;
      }
      finally
    {
      if(!dtorShouldDisposeItsContents)
      {
        base.Dispose(true);
      }
    }

    }

    public bool NumbersOnly
    {
      // MarshalAs U1 only affects how the bool is marshalled for interop, as one byte; managed
      // callers see a plain property.
      [return: 
       System.Runtime.InteropServices.MarshalAs(
         System.Runtime.InteropServices.UnmanagedType.U1)]      
      get
      {
        return _numbersOnly;
      }
      [param: 
       System.Runtime.InteropServices.MarshalAs(
         System.Runtime.InteropServices.UnmanagedType.U1)]      
      set
      {
        _numbersOnly = value;
      }
    }

    public bool Limits
    {
      [return: 
       System.Runtime.InteropServices.MarshalAs(
         System.Runtime.InteropServices.UnmanagedType.U1)]      
      get
      {
        return _hasLimits;
      }
      [param: 
       System.Runtime.InteropServices.MarshalAs(
         System.Runtime.InteropServices.UnmanagedType.U1)]      
      set
      {
        _hasLimits = value;
      }
    }

    public double Maximum
    {
      get
      {
        return _maximum;
      }
      set
      {
        _maximum = value;
      }
    }

    public double Minimum
    {
      get
      {
        return _minimum;
      }
      set
      {
        _minimum = value;
      }
    }

    private System.EventHandler onTextDidBeginEditingHandler;

    /// <summary>
    /// Explicit accessors over onTextDidBeginEditingHandler; Synchronized locks on the instance, so
    /// concurrent add and remove calls do not lose subscribers.
    /// </summary>
    public event System.EventHandler TextDidBeginEditing
    {
      [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]      
      add
      {
        onTextDidBeginEditingHandler = 
          (System.EventHandler)System.Delegate.Combine(
            onTextDidBeginEditingHandler, value);
      }
      [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]      
      remove
      {
        onTextDidBeginEditingHandler = 
          (System.EventHandler)System.Delegate.Remove(
            onTextDidBeginEditingHandler, value);
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    protected void raise_TextDidBeginEditing(object sender, System.EventArgs e)
    {
      // Copying the field to a local means a remove on another thread between the null check and
      // the call cannot leave a null delegate to invoke.
      System.EventHandler handler = this.onTextDidBeginEditingHandler;
      if (handler != null)
      {
        handler(sender, e);
      }
    }

    private System.EventHandler onTextDidEndEditingHandler;

    /// <summary>
    /// Uses the same synchronized accessor pattern as TextDidBeginEditing.
    /// </summary>
    public event System.EventHandler TextDidEndEditing
    {
      [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]      
      add
      {
        onTextDidEndEditingHandler = 
          (System.EventHandler)System.Delegate.Combine(
            onTextDidEndEditingHandler, value);
      }
      [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]      
      remove
      {
        onTextDidEndEditingHandler = 
          (System.EventHandler)System.Delegate.Remove(
            onTextDidEndEditingHandler, value);
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    protected void raise_TextDidEndEditing(object sender, System.EventArgs e)
    {
      System.EventHandler handler = this.onTextDidEndEditingHandler;
      if (handler != null)
      {
        handler(sender, e);
      }
    }

    private System.EventHandler onTextDidChangeHandler;

    /// <summary>
    /// Uses the same synchronized accessor pattern as TextDidBeginEditing.
    /// </summary>
    public event System.EventHandler TextDidChange
    {
      [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]      
      add
      {
        onTextDidChangeHandler = 
          (System.EventHandler)System.Delegate.Combine(
            onTextDidChangeHandler, value);
      }
      [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]      
      remove
      {
        onTextDidChangeHandler = 
          (System.EventHandler)System.Delegate.Remove(
            onTextDidChangeHandler, value);
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    protected void raise_TextDidChange(object sender, System.EventArgs e)
    {
      System.EventHandler handler = this.onTextDidChangeHandler;
      if (handler != null)
      {
        handler(sender, e);
      }
    }

    /// <summary>
    /// Only marks the edit as aborted while the editor is shown; at any other time the call changes
    /// nothing.
    /// </summary>
    public void  abortEditing()
    {
      if(_editor.Visible)
      {
        _aborting = true;
      }
    }

    private void disposeComponents()
    {
      if(components != null)
      {
        components.Dispose();
      }
    }

    /// <summary>
    /// Subclasses can override this hook; the base version raises the event with this control as
    /// sender.
    /// </summary>
    protected virtual void OnTextDidBeginEditing(System.EventArgs e)
    {
      raise_TextDidBeginEditing(this, e);
    }

    protected virtual void OnTextDidEndEditing(System.EventArgs e)
    {
      raise_TextDidEndEditing(this, e);
    }

    protected virtual void OnTextDidChange(System.EventArgs e)
    {
      raise_TextDidChange(this, e);
    }

    private void InitializeComponent()
    {
    }

    private void InitializeCustomComponent()
    {
      SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
      // Editing starts out not aborted; both constructors pass through here.
      _aborting = false;
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      OnPaintBackground(e);

      StringFormat drawFormat;
      int opacity;
      RectangleF textRectangleUsed;
      Color textColorOff;
      RectangleF shadowRectangleUsed;

      Color shadowColor;
      Rectangle shadowableClientRectangle;

      // While the left button is held with the pointer inside the control, the text is drawn in
      // grey 218 instead of white 255, giving a pressed look.
      if(!(Control.MouseButtons == MouseButtons.Left && ClientRectangle.Contains(PointToClient(Control.MousePosition))))
      {
        opacity = 255;
      }
      else
      {
        opacity = 218;
      }

      // The shadow is the same text drawn in black one pixel right and down, painted first so the
      // real text covers all but its edge.
      shadowableClientRectangle = ClientRectangle;
      shadowableClientRectangle.X = (int)(shadowableClientRectangle.X + 1.0f);
      shadowableClientRectangle.Y = (int)(shadowableClientRectangle.Y + 1.0f);

      shadowColor = Color.FromArgb(0, 0, 0);
      drawFormat = new StringFormat();
      // Both passes draw the text left-aligned and vertically centred.
      drawFormat.Alignment = StringAlignment.Near;
      drawFormat.LineAlignment = StringAlignment.Center;
      shadowRectangleUsed = (RectangleF)shadowableClientRectangle;

      using (SolidBrush shadowBrush = new SolidBrush(shadowColor))
        e.Graphics.DrawString(Text, Font, shadowBrush, shadowRectangleUsed,
            drawFormat);

      textColorOff = Color.FromArgb(opacity, opacity, opacity);
      textRectangleUsed = (RectangleF)ClientRectangle;

      using (SolidBrush textBrush = new SolidBrush(textColorOff))
        e.Graphics.DrawString(Text, Font, textBrush, textRectangleUsed, drawFormat);
      drawFormat.Dispose();
    }

    /// <summary>
    /// Always fills with a fixed dark grey (78,78,78), ignoring BackColor, and does not call the
    /// base.
    /// </summary>
    protected override void OnPaintBackground(PaintEventArgs e)
    {
      Rectangle clipRectangle;
      Color backgroundColor = Color.FromArgb(78, 78, 78);

      clipRectangle = ClientRectangle;
      using (SolidBrush backgroundBrush = new SolidBrush(backgroundColor))
        e.Graphics.FillRectangle(backgroundBrush, clipRectangle);
    }

    /// <summary>
    /// Hides this control, loads the current Text into the editor, shows it, forces its repaint and
    /// gives it focus. That focus raises TextDidBeginEditing through Editor_GotFocus.
    /// </summary>
    protected override void OnMouseDown(MouseEventArgs e)
    {
      base.Visible = false;
      _editor.Text = Text;
      _editor.Visible = true;
      _editor.Update();
      _editor.Focus();
    }

    protected override void OnGotFocus(System.EventArgs e)
    {
      //when tabbed to, hide this label and hand focus over to the editor
      base.Visible = false;
      _editor.Text = Text;
      _editor.Visible = true;
      _editor.Update();
      _editor.Focus();
    }

    protected override void OnLostFocus(System.EventArgs e)
    {
    }

    /// <summary>
    /// Fires when the editor, not this label, gets focus; OnTextDidBeginEditing passes this control
    /// as sender.
    /// </summary>
    private void Editor_GotFocus(Object sender, System.EventArgs e)
    {
      OnTextDidBeginEditing(e);
    }

    /// <summary>
    /// Overwrites the same field the Maximum setter writes and leaves Limits untouched;
    /// bound_MinimumChanged does the same for the minimum.
    /// </summary>
    public void  bound_MaximumChanged(System.Object sender, double newMaximum)
    {
      _maximum = newMaximum;
    }

    public void  bound_MinimumChanged(System.Object sender, double newMinimum)
    {
      _minimum = newMinimum;
    }

    /// <summary>
    /// Follows the same dispose pattern as the panes view: components first when disposing, base
    /// always.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if(disposing)
      {
        try
        {
          disposeComponents();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }

    private System.ComponentModel.Container components;
    /// <summary>
    /// abortEditing sets it while editing, and InitializeCustomComponent clears it.
    /// </summary>
    private bool _aborting;
    private bool _numbersOnly;
    private bool _hasLimits;
    private double _maximum;
    private double _minimum;
    /// <summary>
    /// Only the moulding constructor creates it, and it is added to the parent's controls beside
    /// this label rather than as a child of it.
    /// </summary>
    private System.Windows.Forms.TextBox _editor;
  }
}
